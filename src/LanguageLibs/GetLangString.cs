namespace EVDARIA.Meterbox.LanguageLibs
{
    /// <summary>
    /// Gives the current UI language's text for a name in LangStrings.resx.
    /// </summary>
    public class GetLangString
    {
        private static readonly System.Resources.ResourceManager resourceManager =
            new System.Resources.ResourceManager("EVDARIA.Meterbox.LanguageLibs.LangStrings", typeof(GetLangString).Assembly);

        public static string thisLangString(string name)
        {
            return resourceManager.GetString(name);
        }
    }
}
