/*
 * Holds the resource keys, each equal to its own field name, that GetLangString.thisLangString
 * turns into the current UI language's text. The tests read every public field here by reflection
 * and require a non-empty text for each.
 */
namespace EVDARIA.Meterbox.LanguageLibs
{
    /// <summary>
    /// Names of the language strings in LangStrings.resx.
    /// </summary>
    public class ResStringsNameForDT6650_Custom
    {
        /// <summary>
        /// A constant added here must also get an entry in the resources, or
        /// EveryNameTheCodeLooksUpHasAText fails.
        /// </summary>
        public const string meter_select_drives = "meter_select_drives";
        public const string meter_Company = "meter_Company";
        public const string meter_Address = "meter_Address";
        public const string meter_Operator = "meter_Operator";
        public const string meter_Serial_Number = "meter_Serial_Number";
        public const string meter_Samples = "meter_Samples";
        public const string meter_Start_Time = "meter_Start_Time";
        public const string meter_End_Time = "meter_End_Time";
        public const string meter_Data_Name = "meter_Data_Name";
        public const string meter_Function = "meter_Function";
        public const string meter_Parameters = "meter_Parameters";
        public const string meter_Result = "meter_Result";
        public const string meter_Date_Time = "meter_Date_Time";
        public const string meter_Comments = "meter_Comments";
    }
}
