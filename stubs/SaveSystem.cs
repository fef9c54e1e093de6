// Replacement of the asset-store SaveSystem: values kept in memory (an unknown key reads 0, 0 or ""),
// written by SaveToDisk to one file under Application.persistentDataPath and read back at first use.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;
using UnityEngine;

public static class SaveSystem
{
    static Dictionary<string, string> values;

    static string FilePath => Path.Combine(Application.persistentDataPath, "save.json");

    static Dictionary<string, string> Values => values ??= File.Exists(FilePath)
        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
        : new Dictionary<string, string>();

    internal static void Forget() => values = null;

    public static void SetInt(string key, int value) => Values[key] = value.ToString(CultureInfo.InvariantCulture);
    public static void SetFloat(string key, float value) => Values[key] = value.ToString("R", CultureInfo.InvariantCulture);
    public static void SetString(string key, string value) => Values[key] = value;

    public static int GetInt(string key) => Values.TryGetValue(key, out string v) ? int.Parse(v, CultureInfo.InvariantCulture) : 0;
    public static float GetFloat(string key) => Values.TryGetValue(key, out string v) ? float.Parse(v, CultureInfo.InvariantCulture) : 0f;
    public static string GetString(string key) => Values.TryGetValue(key, out string v) ? v : "";

    public static void SaveToDisk()
    {
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
    }
}
