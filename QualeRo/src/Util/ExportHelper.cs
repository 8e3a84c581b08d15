/*
 * Exports a DataTable to a CSV file the user picks. ExportToSvc warns and stops on a null or
 * row-less table, asks for a save path through a dialog, and stops on cancel. toCSV then writes a
 * header line of column names and one line per row, with every field passed through toCsvField so
 * commas, quotes and line breaks stay inside one field. Errors while writing are shown in a
 * message box, not thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Model;

namespace QualeRo.Util
{
    class ExportHelper
    {
        public static void ExportToSvc(DataTable dt, string fileName)
        {
            if (dt == null || dt.Rows.Count < 1)
            {
                MessageBox.Show(R.iString.export_noData, R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string savePath = getSaveFileNameWithPath(fileName);
            if (savePath == null)
                return;

            toCSV(dt, savePath);
        }

        static void toCSV(DataTable dt, string path)
        {
            StringBuilder strHeader = new StringBuilder();
            StringBuilder strValue = new StringBuilder();
            int i = 0;
            try
            {
                Encoding encode;
                // For the zh-CN culture the file is written in GB2312; every other culture gets
                // UTF-8.
                if (Preference.MyCulture.Lang == "zh-CN")
                    encode = Encoding.GetEncoding("GB2312");
                else
                    encode = Encoding.UTF8;
                // FileMode.Create overwrites any existing file at this path.
                using (StreamWriter sw = new StreamWriter(new FileStream(path, FileMode.Create), encode))
                {
                    // 头部
                    for (i = 0; i < dt.Columns.Count; i++)
                    {
                        strHeader.Append(toCsvField(dt.Columns[i].ColumnName));
                        strHeader.Append(",");
                    }
                    // the last "," must be removed
                    strHeader.Remove(strHeader.Length - 1, 1);
                    sw.WriteLine(strHeader);
                    // 数据
                    foreach (DataRow row in dt.Rows)
                    {
                        // The builder is reused across rows, so it is cleared first and each line
                        // holds only the current row.
                        strValue.Remove(0, strValue.Length);
                        for (i = 0; i < dt.Columns.Count; i++)
                        {
                            // Each cell goes through ToString, so a DBNull cell becomes an empty
                            // field.
                            strValue.Append(toCsvField(row[i].ToString()));
                            strValue.Append(",");
                        }
                        strValue.Remove(strValue.Length - 1, 1);
                        sw.WriteLine(strValue);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A value holding a comma, quote or line break is quoted, with its quotes doubled, so it
        /// stays one field; any other value is written as-is.
        /// </summary>
        internal static string toCsvField(string value)
        {
            // Example: the value 2"x3 holds a quote, so it is written as "2""x3".
            if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
                return value;
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        private static string getSaveFileNameWithPath(string fileName)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "CSV file(*.csv)|*.csv";
            // The suggested name is the given name plus the current local time in
            // yyyy-MM-dd_HH_mm_ss form, which has no colons.
            dlg.FileName = fileName + "_" + DateTime.Now.ToString("yyyy-MM-dd_HH_mm_ss");
            dlg.AddExtension = true;
            dlg.RestoreDirectory = true;
            // Cancel returns null, which ExportToSvc takes as no export.
            if (dlg.ShowDialog() == DialogResult.OK)
                return dlg.FileName;
            else
                return null;
        }
    }
}
