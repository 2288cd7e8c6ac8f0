/*
 * Checks the columns that initExportExcel puts into an empty table, and that every resource key
 * the code looks up has a non-empty text.
 */
using System.Linq;
using EVDARIA.Meterbox.Community;
using EVDARIA.Meterbox.LanguageLibs;
using Xunit;

namespace EVDARIA.Meterbox.Tests
{
    public class ExportTableTests
    {
        [Fact]
        public void InitExportExcelAddsTheSevenStringColumnsInOrder()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            ClassExportCSV.initExportExcel(ref dt);

            // Assert.Equal compares the two sequences element by element, so column order matters
            // as well as names.
            Assert.Equal(new[] { "Data ID", "Data Name", "Function", "Parameters", "Result", "Date Time", "Comments" },
                dt.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            Assert.All(dt.Columns.Cast<System.Data.DataColumn>(), c => Assert.Equal(typeof(string), c.DataType));
        }

        [Fact]
        public void EveryNameTheCodeLooksUpHasAText()
        {
            // Takes the value of every public field by reflection and adds the key datasource.
            var names = typeof(ResStringsNameForDT6650_Custom).GetFields().Select(f => (string)f.GetValue(null)).Append("datasource");

            // The name is passed as the failure message, so a missing entry reports its key.
            Assert.All(names, name => Assert.False(string.IsNullOrEmpty(GetLangString.thisLangString(name)), name));
            Assert.False(string.IsNullOrEmpty(TempLangString.AppName));
            Assert.False(string.IsNullOrEmpty(TempLangString.string_export_error));
        }
    }
}
