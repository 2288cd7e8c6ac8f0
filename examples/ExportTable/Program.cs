using EVDARIA.Meterbox.Community;

namespace EVDARIA.Meterbox.Examples
{
    /// <summary>
    /// Sets up the export table as a caller does before an export, and prints its column names.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            ClassExportCSV.initExportExcel(ref dt);
            foreach (System.Data.DataColumn column in dt.Columns)
            {
                System.Console.WriteLine(column.ColumnName);
            }
        }
    }
}
