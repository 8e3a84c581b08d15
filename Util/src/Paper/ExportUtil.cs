/*
 * Lets the user export a DataTable to a CSV file. A null or empty table only raises a warning box.
 * Otherwise a save dialog picks the path, and the table is written with a header row of column
 * names. Write errors are shown in a message box rather than thrown.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Util.Paper
{
    class ExportUtil
    {
        public static void exportToCSV(DataTable dt, String strName)
        {
            if (dt == null || dt.Rows.Count < 1)
            {
                MessageBox.Show("当前条件下没有任何数据!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "CSV file(*.csv)|*.csv";
                // Suggested name is the current date as yyyyMMdd, an underscore, then strName;
                // AddExtension adds .csv when the user types none.
                dialog.FileName = DateTime.Now.ToString("yyyyMMdd") + "_" + strName;
                dialog.AddExtension = true;
                dialog.RestoreDirectory = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string strSavePath = dialog.FileName;
                    CSV(dt, strSavePath);
                }
            }
        }

        private static void CSV(DataTable dt, String path)
        {
            // An existing file at the path is deleted first.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            StringBuilder sbHeader = new StringBuilder();
            StringBuilder sbValue = new StringBuilder();
            int i = 0;
            try
            {
                // Writes in GB2312 encoding; disposing the writer also closes the FileStream.
                using (StreamWriter sw = new StreamWriter(new FileStream(path, FileMode.Create), Encoding.GetEncoding("GB2312")))
                {
                    for (i = 0; i < dt.Columns.Count; i++)
                    {
                        sbHeader.Append(dt.Columns[i].ColumnName);
                        sbHeader.Append(",");
                    }
                    // Drops the trailing comma; with zero columns Remove throws, which the catch
                    // below reports.
                    sbHeader.Remove(sbHeader.Length - 1, 1);
                    sw.WriteLine(sbHeader);
                    foreach (DataRow row in dt.Rows)
                    {
                        // One builder is reused for all rows, so it is emptied first.
                        sbValue.Remove(0, sbValue.Length);
                        for (i = 0; i < dt.Columns.Count; i++)
                        {
                            // A value holding a comma, quote or line break is quoted, its quotes doubled.
                            string value = (row[i]).ToString();
                            // For example, a,b is written as "a,b" and 5 stays 5.
                            sbValue.Append(value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"");
                            sbValue.Append(",");
                        }
                        sbValue.Remove(sbValue.Length - 1, 1);
                        sw.WriteLine(sbValue);
                    }
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
