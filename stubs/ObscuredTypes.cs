// Stand-in for the Anti-Cheat Toolkit's CodeStage.AntiCheat.ObscuredTypes: the values are kept
// plain, and ObscuredPrefs is a key-value store that Save() writes to ObscuredPrefs.json in the
// working folder, read back by the next process.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public struct ObscuredInt
    {
        private int value;

        public static implicit operator ObscuredInt(int value)
        {
            return new ObscuredInt { value = value };
        }

        public static implicit operator int(ObscuredInt obscured)
        {
            return obscured.value;
        }

        public override string ToString()
        {
            return value.ToString();
        }
    }

    public struct ObscuredLong
    {
        private long value;

        public static implicit operator ObscuredLong(long value)
        {
            return new ObscuredLong { value = value };
        }

        public static implicit operator long(ObscuredLong obscured)
        {
            return obscured.value;
        }

        public override string ToString()
        {
            return value.ToString();
        }
    }

    public struct ObscuredFloat
    {
        private float value;

        public static implicit operator ObscuredFloat(float value)
        {
            return new ObscuredFloat { value = value };
        }

        public static implicit operator float(ObscuredFloat obscured)
        {
            return obscured.value;
        }

        public override string ToString()
        {
            return value.ToString();
        }
    }

    public static class ObscuredPrefs
    {
        private static readonly string path = Path.Combine(Directory.GetCurrentDirectory(), "ObscuredPrefs.json");
        private static readonly Dictionary<string, string> prefs = File.Exists(path)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path))
            : new Dictionary<string, string>();

        public static string GetString(string key)
        {
            return HasKey(key) ? prefs[key] : string.Empty;
        }

        public static void SetString(string key, string value)
        {
            prefs[key] = value;
        }

        public static int GetInt(string key)
        {
            return HasKey(key) ? int.Parse(prefs[key]) : 0;
        }

        public static void SetInt(string key, int value)
        {
            prefs[key] = value.ToString();
        }

        public static bool HasKey(string key)
        {
            return prefs.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            prefs.Remove(key);
        }

        /// <summary>
        /// Writes every key to the JSON file. Unity's PlayerPrefs, through which the real
        /// ObscuredPrefs stores, are also written when the application quits, but here any key set
        /// without a call to Save is lost when the process ends.
        /// </summary>
        public static void Save()
        {
            File.WriteAllText(path, JsonSerializer.Serialize(prefs));
        }
    }
}
