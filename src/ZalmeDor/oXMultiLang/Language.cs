namespace ZalmeDor.oXMultiLang
{
    /// <summary>
    /// The program's texts by key. No string table is loaded, so a key reads as itself; null
    /// reads as an empty text.
    /// </summary>
    public static class Language
    {
        public static string GetString(string id)
        {
            return id ?? string.Empty;
        }
    }
}

namespace oXMultiLang
{
    /// <summary>
    /// The same texts for code outside the ZalmeDor namespaces.
    /// </summary>
    public static class Language
    {
        public static string GetString(string id)
        {
            return ZalmeDor.oXMultiLang.Language.GetString(id);
        }
    }
}
