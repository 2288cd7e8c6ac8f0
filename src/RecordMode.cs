/*
 * Recording modes as two enum values: manual or automatic.
 */
using EVDARIA.Meterbox.LanguageLibs;

namespace EVDARIA.Meterbox
{
    public enum RecordMode
    {
        RECORD_MANUAL, RECORD_AUTO
    }
}
