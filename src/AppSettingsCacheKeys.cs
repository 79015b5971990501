namespace CALLATIA.Structure.Shared
{
    /// <summary>
    /// Keys of the application settings cache; each key equals its own name.
    /// </summary>
    public static class AppSettingsCacheKeys
    {
        public const string dictLangUserDefined = "dictLangUserDefined";
    }
}
