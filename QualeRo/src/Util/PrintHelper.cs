using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Model;

namespace QualeRo.Util
{
    class PrintHelper
    {
        /// <summary>
        /// 在默认打印机上打印表格：每页先印列名，再逐行印数据，一页放不下就续印下一页。每列宽取该列
        /// 最宽的文字，各列从左依次排开，超出右边距的部分印不出。
        /// </summary>
        public static void PrintDataTable(DataTable dt)
        {
            if (dt == null || dt.Rows.Count < 1)
            {
                MessageBox.Show(R.iString.export_noData, R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (PrinterSettings.InstalledPrinters.Count < 1)
            {
                MessageBox.Show(R.iString.export_noPrint, R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int next = 0; //下一页从这一行开始
            using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
            using (Font headFont = new Font(font, FontStyle.Bold))
            using (PrintDocument doc = new PrintDocument())
            {
                doc.PrintPage += (sender, e) =>
                {
                    Graphics g = e.Graphics;
                    // 按磅作图：Mono 打印时在默认单位下文字按磅、线条按 1/100 英寸落位，两者对不齐；
                    // MarginBounds 总以 1/100 英寸给出，故乘 0.72 换成磅
                    g.PageUnit = GraphicsUnit.Point;
                    RectangleF m = new RectangleF(e.MarginBounds.X * 0.72f, e.MarginBounds.Y * 0.72f, e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
                    float lineHeight = font.GetHeight(g) + 4;
                    float[] left = new float[dt.Columns.Count];
                    float x = m.Left;
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        left[i] = x;
                        float width = g.MeasureString(dt.Columns[i].ColumnName, headFont).Width;
                        foreach (DataRow r in dt.Rows)
                            width = Math.Max(width, g.MeasureString(r[i].ToString(), font).Width);
                        x += width + 10;
                    }
                    float y = m.Top;
                    for (int i = 0; i < dt.Columns.Count; i++)
                        g.DrawString(dt.Columns[i].ColumnName, headFont, Brushes.Black, left[i], y);
                    y += lineHeight;
                    g.DrawLine(Pens.Black, m.Left, y - 2, m.Right, y - 2);
                    while (next < dt.Rows.Count && y + lineHeight <= m.Bottom)
                    {
                        for (int i = 0; i < dt.Columns.Count; i++)
                            g.DrawString(dt.Rows[next][i].ToString(), font, Brushes.Black, left[i], y);
                        y += lineHeight;
                        next++;
                    }
                    e.HasMorePages = next < dt.Rows.Count;
                };
                doc.Print();
            }
        }
    }
}
