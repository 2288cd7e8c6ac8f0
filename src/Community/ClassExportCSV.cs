/*
 * Exports measurement data for the user. SaveAsCSV asks for a file location and writes a prepared
 * text block, while exportExcel drives Excel through Interop to build and save a worksheet.
 * initExportExcel adds the seven string columns of the result table, and exportExcel later drops
 * the first of them. exportExcelSettingHeaderContext fills rows 1 to 10 with a title, a timestamp
 * and labelled values from headlist. exportExcel then writes column names on row 11 and data from
 * row 12.
 */
using EVDARIA.Meterbox.LanguageLibs;
using System.Collections.Generic;
using System.Reflection;

namespace EVDARIA.Meterbox.Community
{
    public class ClassExportCSV
    {
        /// <summary>
        /// Returns 1 after writing the file and 0 when the dialog is cancelled. Only data reaches
        /// the file, preceded by the chosen file name without extension and a blank line, so saving
        /// to report.csv writes "report", an empty line, then data.
        /// </summary>
        public static int SaveAsCSV(string data, System.Data.DataTable dt, List<string> headlist)
        {
            Microsoft.Win32.SaveFileDialog saveDlg = new Microsoft.Win32.SaveFileDialog();
            saveDlg.Filter = "CSV Files(*.csv) | *.csv";
            if (saveDlg.ShowDialog().Value)
            {
                System.IO.FileInfo file = new System.IO.FileInfo(saveDlg.FileName);
                // The false argument overwrites an existing file instead of appending, and the
                // text is encoded as UTF-16 little-endian.
                System.IO.StreamWriter stream = new System.IO.StreamWriter(saveDlg.FileName, false, System.Text.Encoding.GetEncoding("utf-16le"));
                stream.Write(System.IO.Path.GetFileNameWithoutExtension(file.Name) + "\r\n\r\n" + data);
                stream.Close();
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Builds and saves a workbook at fileName from dt, with headlist[0] as the sheet name, so
        /// headlist must hold at least one entry or the indexing throws.
        /// </summary>
        private static void exportExcel(System.Data.DataTable dt, string fileName, List<string> headlist)
        {
            Microsoft.Office.Interop.Excel.ApplicationClass xlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            if (xlApp == null)
            {
                // When Excel cannot be created the user sees the export error box and nothing is
                // written.
                new CommunityClass().getShowMssageBox(TempLangString.AppName, TempLangString.string_export_error, CommunityClass.getMainWindow());
                return;
            }
            // An empty or null table leaves without writing a file, and the Excel instance already
            // started is quit and released.
            if (dt == null || dt.Rows.Count == 0)
            {
                xlApp.Quit();
                System.Runtime.InteropServices.Marshal.ReleaseComObject(xlApp);
                return;
            }


            System.Globalization.CultureInfo CurrentCI = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The thread culture is switched to en-US for the Interop calls and is restored after
            // the save.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            //add a new workbook


            Microsoft.Office.Interop.Excel.Workbooks workbooks = xlApp.Workbooks;
            Microsoft.Office.Interop.Excel.Workbook workbook = workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
            Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];//取得sheet1
            worksheet.Name = headlist[0];

            Microsoft.Office.Interop.Excel.Range range;
            long totalCount = dt.Rows.Count;
            long rowRead = 0;
            float percent = 0;

            range = exportExcelSettingHeaderContext(worksheet, headlist);

            // Removes the first column from the caller's own table before output, so a table set
            // up by initExportExcel loses its Data ID column here and the sheet starts with the
            // data name.
            dt.Columns.RemoveAt(0);
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // Row 11 holds the column names, shaded with palette color 15 and bold, directly
                // under the ten header rows.
                worksheet.Cells[11, i + 1] = dt.Columns[i].ColumnName;
                range = (Microsoft.Office.Interop.Excel.Range)worksheet.Cells[11, i + 1];
                range.Interior.ColorIndex = 15;
                range.Font.Bold = true;
            }

            for (int r = 0; r < dt.Rows.Count; r++)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Data row r goes to sheet row r + 12, so a 5-row table fills rows 12 to 16,
                    // each value written as its ToString text.
                    worksheet.Cells[r + 12, i + 1] = dt.Rows[r][i].ToString();
                }
                rowRead++;
                percent = ((float)(100 * rowRead)) / totalCount;
            }
            // With alerts off, SaveAs overwrites an existing file without prompting.
            xlApp.DisplayAlerts = false;
            xlApp.Visible = true;
            // Width 20 and height 10 are set first, then AutoFit resizes every column and row to
            // its content.
            worksheet.Cells.ColumnWidth = 20;
            worksheet.Cells.EntireColumn.AutoFit();//自动调整列宽 
            worksheet.Cells.RowHeight = 10; //设置行高
            worksheet.Cells.EntireRow.AutoFit();//自动调整行高
            worksheet.SaveAs(fileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            System.Threading.Thread.CurrentThread.CurrentCulture = CurrentCI;
            // The shown workbook stays open for the user; releasing it lets Excel end when the user
            // closes it.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(xlApp);
        }

        /// <summary>
        /// Formats rows 1 to 10 and returns the last range it touched. The merged A1:F1 title cell
        /// is styled in every case, but with fewer than 8 headlist entries nothing else is written,
        /// not even the title text.
        /// </summary>
        private static Microsoft.Office.Interop.Excel.Range exportExcelSettingHeaderContext(Microsoft.Office.Interop.Excel.Worksheet worksheet, List<string> headlist)
        {
            Microsoft.Office.Interop.Excel.Range range = worksheet.get_Range("A1", "F1");
            range.Merge(true);
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            range.Font.Bold = true;
            range.Font.Size = 26;
            if (headlist.Count < 8) return range;
            worksheet.Cells[1, 1] = headlist[0];
            range = worksheet.get_Range("A2", "F2");
            range.Merge(true);
            // The timestamp format runs under the en-US culture that exportExcel sets before
            // calling here.
            range.set_Value(Missing.Value, System.DateTime.Now.ToString(CommunityClass.mdyearhms));
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;

            range = worksheet.get_Range("A3", "B3");
            range.Merge(true);
            // Rows 3 to 10 get localized labels with a trailing colon in merged A:B cells, and the
            // loop below puts their values in C:F.
            range.Value2 = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Company) + ":";
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;

            range = worksheet.get_Range("A4", "B4");
            range.Merge(true);
            range.Value2 = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Address) + ":";
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;

            range = worksheet.get_Range("A5", "B5");
            range.Merge(true);
            range.Value2 = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Operator) + ":";
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;

            range = worksheet.get_Range("A6", "B6");
            range.Merge(true);
            range.Value2 = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Serial_Number) + ":";
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;

            range = worksheet.get_Range("A7", "B7");
            range.Merge(true);
            range.Value2 = GetLangString.thisLangString("datasource") + ":";
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;

            range = worksheet.get_Range("A8", "B8");
            range.Merge(true);
            range.Value2 = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Samples) + ":";

            range = worksheet.get_Range("A9", "B9");
            range.Merge(true);
            range.Value2 = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Start_Time) + ":";

            range = worksheet.get_Range("A10", "B10");
            range.Merge(true);
            range.Value2 = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_End_Time) + ":";
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;


            // headlist[k] goes to row k + 2. With 9 entries, indices 1 to 8 fill rows 3 to 10, and
            // with 8 entries row 10 stays empty.
            for (int s = 3, k = 1; s < (headlist.Count - 1 + 3); s++, k++)
            {
                range = worksheet.get_Range("C" + s, "F" + s);
                range.Merge(true);
                range.Value2 = headlist[k];
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            }
            return range;
        }

        /// <summary>
        /// Appends seven string columns, Data ID first. Calling it twice on one table makes
        /// DataColumnCollection reject the repeated names.
        /// </summary>
        public static void initExportExcel(ref System.Data.DataTable dt)
        {
            //动态添加列  
            System.Data.DataColumn[] parm = new System.Data.DataColumn[]
                {
                    new System.Data.DataColumn("Data ID", typeof(string)),
                    new System.Data.DataColumn(GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Data_Name), typeof(string)),
                    new System.Data.DataColumn(GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Function), typeof(string)),
                    new System.Data.DataColumn(GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Parameters), typeof(string)),
                    new System.Data.DataColumn(GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Result), typeof(string)),
                    new System.Data.DataColumn(GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Date_Time), typeof(string)),
                    new System.Data.DataColumn(GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Comments), typeof(string))
                };
            dt.Columns.AddRange(parm);  //添加  
        }

    }
}
