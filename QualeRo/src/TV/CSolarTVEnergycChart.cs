/*
 * Renders the energy bar chart as a 1024×768 image. getEnergyChartImage builds a chart over a
 * wallpaper background, loadData fills the single series for the chosen period (last five years,
 * months of this year, or days of this month) across every device in the monitor's list, and the
 * chart is drawn into a bitmap. Periods without data become empty points. The chart and its
 * wallpaper are disposed after drawing; the caller owns the returned bitmap.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraCharts;
using System.Drawing;
using Model;
using DAO;
using Monitor;
using System.Windows.Forms;

namespace QualeRo.TV
{
    static class CSolarTVEnergycChart
    {
        private const int CANVAS_WIDTH = 1024;
        private const int CANVAS_HEIGHT = 768;

        public static Image getEnergyChartImage(ESolarStatisticType statisticType)
        {
            Bitmap image = new Bitmap(CANVAS_WIDTH, CANVAS_HEIGHT);
            using (ChartControl chart = createChart(CANVAS_WIDTH, CANVAS_HEIGHT))
            using (chart.BackImage.Image)
            {
                // A statistic type other than the three handled leaves the series without points.
                loadData(chart, statisticType);
                chart.DrawToBitmap(image, new Rectangle(0, 0, CANVAS_WIDTH, CANVAS_HEIGHT));
            }
            return image;
        }

        private static ChartControl createChart(int width,int height)
        {
            ChartControl chart = new ChartControl();
            chart.Height = height;
            chart.Width = width;
            chart.BackImage.Image = CSolarTVBaseInfo.getWallPaper();
            chart.BackImage.Stretch = true;
            chart.BorderOptions.Visible = false;
            // Padding in pixels keeps the plot clear of the wallpaper edges and leaves room for
            // the title and legend.
            chart.Padding.Left = 80;
            chart.Padding.Right = 80;
            chart.Padding.Bottom = 100;
            chart.Padding.Top = 150;
            chart.PaletteName = "Flow";

            Series series = new Series(R.iString.energy_energy, ViewType.Bar);
            series.View.Color = System.Drawing.Color.FromArgb(255, 49, 160, 232);
            // The series is renamed to include the unit, and the legend shows this name.
            series.Name = string.Format("{0}{1}", R.iString.energy_energy, "(Kwh)");
            series.Label.Visible = false;
            // Qualitative scale makes each year, month or day a separate category label.
            series.ArgumentScaleType = ScaleType.Qualitative;

            chart.Series.Add(series);
            chart.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            chart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            chart.Legend.BackColor = Color.Transparent;

            ChartTitle title = new ChartTitle();
            chart.Titles.Add(title);

            // The diagram type comes from the series view, so this cast follows Series.Add of the
            // bar series.
            XYDiagram xyDiagram = (XYDiagram)chart.Diagram;
            xyDiagram.DefaultPane.BackColor = Color.Transparent;
            xyDiagram.AxisX.GridSpacingAuto = false;
            // A fixed spacing of 1 puts a grid line at each category.
            xyDiagram.AxisX.GridSpacing = 1;
            xyDiagram.AxisX.MinorCount = 1;
            xyDiagram.AxisX.Visible = true;
            xyDiagram.AxisX.Range.AlwaysShowZeroLevel = false;
            xyDiagram.AxisX.Color = System.Drawing.Color.Black;
            xyDiagram.AxisY.Color = System.Drawing.Color.Black;
            return chart;
        }

        private static void loadData(ChartControl chart, ESolarStatisticType statisticType)
        {
            switch (statisticType)
            {
                case ESolarStatisticType.SUM:
                    loadSumData(chart);
                    break;
                case ESolarStatisticType.YEARLY:
                    loadYearlyData(chart);
                    break;
                case ESolarStatisticType.MONTHLY:
                    loadMonthlyData(chart);
                    break;
            }
        }

        private static void loadSumData(ChartControl chart)
        {
            // Five years ending with the current one, so the array holds nEndYear - nStartYear + 1
            // = 5 points.
            int nStartYear = DateTime.Now.Year - 4;
            int nEndYear = DateTime.Now.Year;

            Dictionary<int, Monitor.Device> dicDevices = MonitorManager.getInstance().getDeviceList();
            List<int> deviceIds = new List<int>(dicDevices.Keys);

            Dictionary<int, double> dicEnergy = EnergyDao.getSumEnergy(deviceIds, nStartYear, nEndYear);
            SeriesPoint[] points = new SeriesPoint[nEndYear - nStartYear + 1];

            for (int i = 0; i < nEndYear - nStartYear + 1; i++)
            {
                double energy = 0;
                // A year missing from the result is added as an empty point, drawn as a gap rather
                // than a zero bar.
                if (dicEnergy.TryGetValue(nStartYear + i, out energy))
                {
                    points[i] = new SeriesPoint(nStartYear + i, new double[] { energy });
                }
                else
                {
                    points[i] = new SeriesPoint(nStartYear + i, new double[] { 0 });
                    points[i].IsEmpty = true;
                }
            }

            // Any old points are cleared before the new set is added.
            chart.Series[0].Points.Clear();
            chart.Series[0].Points.AddRange(points);

            chart.Titles[0].Text = string.Format("{0}-{1} {2}", nStartYear, nEndYear, R.iString.fullScreen_annualPowerGeneration);
        }

        private static void loadYearlyData(ChartControl chart)
        {
            int nYear = DateTime.Now.Year;

            Dictionary<int, Monitor.Device> dicDevices = MonitorManager.getInstance().getDeviceList();
            List<int> deviceIds = new List<int>(dicDevices.Keys);

            Dictionary<int, double> dicEnergy = EnergyDao.getYearlyEnergy(deviceIds, nYear);
            // Twelve points keyed by month number 1 to 12.
            SeriesPoint[] points = new SeriesPoint[12];

            for (int i = 0; i < 12; i++)
            {
                double energy = 0;
                if (dicEnergy.TryGetValue(i + 1, out energy))
                {
                    points[i] = new SeriesPoint(i + 1, new double[] { energy });
                }
                else
                {
                    points[i] = new SeriesPoint(i + 1, new double[] { 0 });
                    points[i].IsEmpty = true;
                }
            }

            chart.Series[0].Points.Clear();
            chart.Series[0].Points.AddRange(points);
            chart.Titles[0].Text = string.Format("{0} {1}", nYear, R.iString.fullScreen_monthPowerGeneration);
        }

        private static void loadMonthlyData(ChartControl chart)
        {
            int nYear = DateTime.Now.Year;
            int nMonth = DateTime.Now.Month;
            // One point per day of the current month, for example 29 for a leap-year February.
            int nDayCount = DateTime.DaysInMonth(nYear, nMonth);

            Dictionary<int, Monitor.Device> dicDevices = MonitorManager.getInstance().getDeviceList();
            List<int> deviceIds = new List<int>(dicDevices.Keys);

            Dictionary<int, double> dicEnergy = EnergyDao.getMonthlyEnergy(deviceIds, nYear, nMonth);
            SeriesPoint[] points = new SeriesPoint[nDayCount];

            for (int i = 0; i < nDayCount; i++)
            {
                double energy = 0;
                if (dicEnergy.TryGetValue(i + 1, out energy))
                {
                    points[i] = new SeriesPoint(i + 1, new double[] { energy });
                }
                else
                {
                    points[i] = new SeriesPoint(i + 1, new double[] { 0 });
                    points[i].IsEmpty = true;
                }
            }

            chart.Series[0].Points.Clear();
            chart.Series[0].Points.AddRange(points);
            // D2 pads the month to two digits, so month 3 prints as 03.
            chart.Titles[0].Text = string.Format("{0}-{1:D2} {2}", nYear, nMonth, R.iString.fullScreen_dayPreMonthPower);
        }
    }
}
