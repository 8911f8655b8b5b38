// Stand-in for the PreciseLocale plug-in: reports the machine's current culture as ll_CC
// (e.g. pt_BR), just ll for a culture with no region, and en_US for the invariant culture.
using System.Globalization;

public static class PreciseLocale
{
  public static string GetLanguageID()
  {
    CultureInfo culture = CultureInfo.CurrentCulture;
    if (culture.Name == "") return "en_US";

    string[] parts = culture.Name.Split('-');
    string language = parts[0];
    for (int i = 1; i < parts.Length; i++)
    {
      // Skip script subtags such as "Latn"; a region is 2 letters or 3 digits.
      if (parts[i].Length == 2 || parts[i].Length == 3)
      {
        return language + "_" + parts[i].ToUpperInvariant();
      }
    }
    return language;
  }
}
