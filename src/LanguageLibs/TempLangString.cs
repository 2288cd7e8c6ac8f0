/*
 * Each property read calls the resource manager again, so texts follow the current UI language.
 */
namespace EVDARIA.Meterbox.LanguageLibs
{
    public class TempLangString
    {
        public static string AppName { get { return GetLangString.thisLangString("AppName"); } }
        public static string string_export_error { get { return GetLangString.thisLangString("string_export_error"); } }
    }
}
