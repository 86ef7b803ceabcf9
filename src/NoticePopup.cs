/*
 * Open keeps the popup's type and text and writes the text through Debug.Log.
 */
using UnityEngine;

public class NoticePopup
{
    public enum TYPE
    {
        Confirm,
    }

    public TYPE type;
    public string text;

    public void Open(TYPE type, string text)
    {
        this.type = type;
        this.text = text;
        Debug.Log(text);
    }
}
