/*
 * Loads six comma-separated tables from Resources into one static dictionary and answers lookups
 * by the text of a row's leading cells. Every getter reads that dictionary, so Load must run
 * first. The typed getters take the first matching row and build a catalog object from fixed
 * columns, so a bad number or enum name fails at lookup, not at load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The game's CSV tables under Resources/. Load runs before UserData.SetList reads them.
/// </summary>
public class CSVData
{
    public enum KEY
    {
        Store,
    }

    public enum STORE_KEY
    {
        Tier1,
        Tier2,
        Tier3,
        Tier4,
        Tier5,
    }

    /// <summary>
    /// Maps a table name to its data rows, with the header left out; Load replaces each entry, so a
    /// second Load does not duplicate rows.
    /// </summary>
    private static Dictionary<string, List<string[]>> tables = new Dictionary<string, List<string[]>>();

    public static void Load()
    {
        foreach (string name in new string[] { "Costume", "Field", "Build", "Price", "Text", "Balance" })
        {
            List<string[]> rows = new List<string[]>();
            // The first line names the columns.
            foreach (string line in Resources.Load<TextAsset>(name).text.Split('\n').Skip(1))
            {
                if (line.Trim() != string.Empty)
                {
                    // Trim also drops a trailing \r from CRLF files. The split has no quoting, so
                    // no cell can hold a comma.
                    rows.Add(line.Trim().Split(','));
                }
            }
            tables[name] = rows;
        }
    }

    /// <summary>
    /// The rows of a table whose first columns are the given keys.
    /// </summary>
    public static List<string[]> GetRows(string name, params string[] keys)
    {
        // Compares the first keys.Length cells as exact strings: GetRows("Balance", "Skill1", "3")
        // gives the rows that start Skill1,3. A table name that Load did not read throws.
        return tables[name].FindAll(row => row.Take(keys.Length).SequenceEqual(keys));
    }

    public static int GetCostumeCount()
    {
        return tables["Costume"].Count;
    }

    public static CostumeBase GetCostumeData(int id)
    {
        // With no row for this ID, [0] throws ArgumentOutOfRangeException.
        string[] row = GetRows("Costume", id.ToString())[0];
        return new CostumeBase { ID = id, spriteName = row[1] };
    }

    public static FieldBase GetFieldData(int id)
    {
        string[] row = GetRows("Field", id.ToString())[0];
        return new FieldBase { ID = id, spriteName = row[1] };
    }

    public static BuildBase GetBuildData(int id)
    {
        string[] row = GetRows("Build", id.ToString())[0];
        return new BuildBase(id, bool.Parse(row[1]), int.Parse(row[2]), int.Parse(row[3]), Enum.Parse<BuildBase.PRICE_KIND>(row[4]), int.Parse(row[5]), row[6], row[7], row[8], row[9]);
    }

    public static StoreBase GetPriceData(KEY key, STORE_KEY storeKey)
    {
        string[] row = GetRows("Price", key.ToString(), storeKey.ToString())[0];
        return new StoreBase(int.Parse(row[2]), Enum.Parse<StoreBase.KIND>(row[3]), int.Parse(row[4]), Enum.Parse<StoreBase.PRICE_KIND>(row[5]), int.Parse(row[6]), row[7]);
    }
}
