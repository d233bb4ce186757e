// A small replacement for the Simple Localization asset, not its code: reads the game's
// Localization.csv (the key, then a column a language) from the build output.
using System;
using System.IO;
using System.Linq;

namespace Assets.SimpleLocalization;

public static class LocalizationManager
{
    public static string Language = "English";
    private static string[][] table;

    //The key's text in the current language, with the args formatted into it; an unknown key comes back as it is
    public static string Localize(string key, params object[] args)
    {
        table ??= File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Localization.csv")).Select(line => line.Split(',')).ToArray();
        int column = Array.IndexOf(table[0], Language);
        string[] row = table.FirstOrDefault(r => r[0] == key);
        return row == null || column < 1 ? key : string.Format(row[column], args);
    }
}
