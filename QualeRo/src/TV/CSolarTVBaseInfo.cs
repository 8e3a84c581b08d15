/*
 * Builds a 1024x768 snapshot image of plant summary figures. getBaseInfoImage first totals the
 * figures over every Invertor in the monitor manager's device list and writes them as display
 * strings into the static vals table. createImage then draws the wallpaper, a translucent panel,
 * and the label and value pairs at fixed grid points. createImage only reads vals, so refreshData
 * must run before it or the previous or initial strings are drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Collections.Generic;
using Microsoft.Win32;
using DAO;
using Monitor;
using Monitor.SubDevice;
using static Model.R;
using log4net;
using Common = QualeRo.Util.Common;
using QualeRo.Util;

namespace QualeRo.TV
{
    /// <summary>
    /// 客户端公用类。
    /// </summary>
    internal class CSolarTVBaseInfo
    {
        /// <summary>
        /// 壁纸文件夹名
        /// </summary>
        public const String FOLD = "wallpaper";
        /// <summary>
        /// 文件名 default.jpg
        /// </summary>
        public const String WALL_PAPER_DEFAULT = "default.jpg";

        /// <summary>
        /// Five rows of display strings in the drawn row order: power, energy, income, CO2 and SO2.
        /// Column 0 holds the current or daily figure and column 1 the capacity or total. These
        /// initial strings appear only until refreshData first runs.
        /// </summary>
        private static String[,] vals = new String[5, 2] { { "0.0 kW", "0 kW" }, { "0.00 kWh", "0.00 kWh" }, { iString.common_unit + " 0", iString.common_unit + " 0" }, { "0.00 t", "0.00 t" }, { "0.00 t", "0.00 t" } };

        /// <summary>
        ///  等同于一次print屏幕的截图，获取基本信息页的截图
        /// </summary>
        /// <returns></returns>
        public static Image getBaseInfoImage() {
            refreshData();
            return createImage();
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        private static void refreshData() {

            Double totalPower = 0, todayEnergy = 0, totalEnergy = 0, capacity = 0;

            Dictionary<int, Monitor.Device> map = MonitorManager.getInstance().getDeviceList();
            foreach (Monitor.Device d in map.Values)
            {
                // Only Invertor devices count; every other device type is skipped.
                if (d is Invertor) {
                    Invertor ivt = (Invertor)d;

                    capacity += ivt.capacity;
                    totalPower += ivt.power;
                    // A device in state CONNECT_FALSE adds the energies held on its object.
                    // Otherwise the energies are read through DataDao, and if that read throws the
                    // device adds no energy, so the totals come out lower instead of the call
                    // failing.
                    if (ivt.connectState == Model.SolarType.EDeviceConnectState.CONNECT_FALSE) {
                        totalEnergy += ivt.totalEnergy;
                        todayEnergy += ivt.dailyEnergy;
                    }
                    else {
                        try
                        {
                            todayEnergy += DataDao.getDeviceSignalValueOfToday(d.deviceData.id, ivt.ColumnNameForDailyEnergy, ivt.DailyEnergySignalInfo.unitFactor, 1000);
                            totalEnergy += DataDao.getDeviceSignalValue(d.deviceData.id, ivt.ColumnNameForTotalEnergy, ivt.TotalEnergySignalInfo.unitFactor, 1000);
                        }
                        catch (Exception ee){
                        }
                        
                    }
                }
            }

            // Power uses two decimals, so 3.456 becomes "3.46 kw"; capacity uses default
            // formatting with no fixed decimals.
            vals[0, 0] = String.Format("{0:F2} kw", totalPower);
            vals[0, 1] = String.Format("{0} kw", capacity);

            vals[1, 0] = String.Format("{0:F2} kwH", todayEnergy);
            vals[1, 1] = String.Format("{0:F2} kwH", totalEnergy);

            // Column 0 is derived from today's energy and column 1 from total energy, both through
            // SolarReduce.
            vals[2, 0] = SolarReduce.getDailySaved(todayEnergy);
            vals[3, 0] = SolarReduce.getDailyReduceCO2(todayEnergy);
            vals[4, 0] = SolarReduce.getDailyReduceSO2(todayEnergy);
            vals[2, 1] = SolarReduce.getTotalSaved(totalEnergy);
            vals[3, 1] = SolarReduce.getTotalReduceCO2(totalEnergy);
            vals[4, 1] = SolarReduce.getTotalReduceSO2(totalEnergy);
        }


        private static Image createImage() {

            // Fixed canvas size; the points from adjust_1280_768 are given in its pixels.
            Bitmap bitmap = new Bitmap(1024, 768);
            Graphics graph = System.Drawing.Graphics.FromImage(bitmap);
            using (Image wallPaper = getWallPaper())
            {
                // Scales the wallpaper area from 0,0 to 1920x1080 onto the whole canvas; the using
                // block disposes the wallpaper once it has been drawn.
                graph.DrawImage(wallPaper, new Rectangle(0, 0, 1024, 768), new Rectangle(0, 0, 1920, 1080), GraphicsUnit.Pixel);
            }

            SolidBrush whiteTransBrush = new SolidBrush(Color.FromArgb(100, 255, 255, 255));
            // A translucent white panel (alpha 100 of 255) placed behind the text grid.
            graph.FillRectangle(whiteTransBrush, 73, 194, 871, 450);

            Font font = new Font("Microsoft YaHei", 15.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            SolidBrush blueBrush = new SolidBrush(Color.FromArgb(3, 135, 233));

            // Each row draws label, value, label and value into grid columns 1 to 4; the row
            // number selects the vals row minus one.
            graph.DrawString(iString.inverter_activePower, font, blueBrush, adjust_1280_768(1, 1));
            graph.DrawString(vals[0, 0], font, blueBrush, adjust_1280_768(1, 2));
            graph.DrawString(iString.fullScreen_capacity, font, blueBrush, adjust_1280_768(1, 3));
            graph.DrawString(vals[0, 1], font, blueBrush, adjust_1280_768(1, 4));

            graph.DrawString(iString.fullScreen_todayEnergy, font, blueBrush, adjust_1280_768(2, 1));
            graph.DrawString(vals[1, 0], font, blueBrush, adjust_1280_768(2, 2));
            graph.DrawString(iString.fullScreen_totalEnergy, font, blueBrush, adjust_1280_768(2, 3));
            graph.DrawString(vals[1, 1], font, blueBrush, adjust_1280_768(2, 4));

            graph.DrawString(iString.fullScreen_dayIncome, font, blueBrush, adjust_1280_768(3, 1));
            graph.DrawString(vals[2, 0], font, blueBrush, adjust_1280_768(3, 2));
            graph.DrawString(iString.fullScreen_totalIncome, font, blueBrush, adjust_1280_768(3, 3));
            graph.DrawString(vals[2, 1], font, blueBrush, adjust_1280_768(3, 4));

            graph.DrawString(iString.fullScreen_dayReduceCO2, font, blueBrush, adjust_1280_768(4, 1));
            graph.DrawString(vals[3, 0], font, blueBrush, adjust_1280_768(4, 2));
            graph.DrawString(iString.fullScreen_totalReduceCO2, font, blueBrush, adjust_1280_768(4, 3));
            graph.DrawString(vals[3, 1], font, blueBrush, adjust_1280_768(4, 4));

            graph.DrawString(iString.fullScreen_dayReduceSO2, font, blueBrush, adjust_1280_768(5, 1));
            graph.DrawString(vals[4, 0], font, blueBrush, adjust_1280_768(5, 2));
            graph.DrawString(iString.fullScreen_totalReduceSO2, font, blueBrush, adjust_1280_768(5, 3));
            graph.DrawString(vals[4, 1], font, blueBrush, adjust_1280_768(5, 4));

            //释放图片资源

            graph.Dispose();
            // The drawing objects are released, but the bitmap is returned undisposed, so the
            // caller owns it.
            whiteTransBrush.Dispose();
            blueBrush.Dispose();
            font.Dispose();

            return bitmap;

        }


        /// <summary>
        /// Maps a 1-based row r (1 to 5) and column h (1 to 4) to a point. x is 88 plus 0, 220, 460
        /// or 680, and y is 239 plus 90 per row, so (2,3) gives (548, 329). Values outside those
        /// ranges throw IndexOutOfRangeException.
        /// </summary>
        private static PointF adjust_1280_768(int r, int h) {
            int x = 88;
            int y = 239;
            int ry = 90;
            int rx1 = 220;
            int rx2 = 460;

            Point[,] points = new Point[,] { { new Point(x,y),new Point(x+rx1,y),new Point(x+rx2,y),new Point(x+rx2+rx1,y)},
                { new Point(x,y+ry),new Point(x+rx1,y+ry),new Point(x+rx2,y+ry),new Point(x+rx2+rx1,y+ry)},
                { new Point(x,y+ry*2),new Point(x+rx1,y+ry*2),new Point(x+rx2,y+ry*2),new Point(x+rx2+rx1,y+ry*2)},
                { new Point(x,y+ry*3),new Point(x+rx1,y+ry*3),new Point(x+rx2,y+ry*3),new Point(x+rx2+rx1,y+ry*3)},
                { new Point(x,y+ry*4),new Point(x+rx1,y+ry*4),new Point(x+rx2,y+ry*4),new Point(x+rx2+rx1,y+ry*4)},
            };
            return points[r-1,h-1];
        }

        #region 公用方法
        /// <summary>
        /// 获取背景图片。
        /// 若不存在或获取失败，则返回默认背景图片。
        /// </summary>
        /// <returns></returns>
        public static Image getWallPaper() {
            // A missing default.jpg, or one that Image.FromFile cannot load, falls back to the
            // built-in ground_16_9 resource.
            String str = QualeRo.App.MyApp.getFileInUserData(FOLD, WALL_PAPER_DEFAULT);
            if (File.Exists(str) ==false) {
                return  QualeRo.Properties.Resources.ground_16_9;
            }
            Image image;
            try {
                // Image.FromFile keeps the file locked until the image is disposed, so the result
                // should be disposed after use, as createImage does.
                image = Image.FromFile(str);
            }
            catch (Exception e) {
                image = QualeRo.Properties.Resources.ground_16_9;
            }
            return image;
        }
        #endregion

    }
}
