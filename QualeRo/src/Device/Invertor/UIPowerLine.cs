/*
 * Shows one device's data in four modes, chosen by the day, month, year and total labels. Day mode
 * draws a curve of values at fixed five-minute slots in chartControl2; the other three draw bars
 * of daily, monthly or yearly totals in chartControl1. Clicking a label swaps which chart and
 * picker are visible and paints that label's text white; for month, year and total it also runs
 * the matching query at once. That white text is the shared mode state:
 * dateTimePicker1_ValueChanged and chartControl1_MouseMove read it to choose which query to rerun
 * and how to word the hover tip. Each query builds one point per slot and flags slots missing from
 * the returned dictionary as empty points.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using Model;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace QualeRo.Device.Invertor
{
    ///<summary>
    ///<remarks>
    /// 功率曲线页面
    ///</remarks> 
    ///</summary>
    public partial class UIPowerLine : CSolarBase
    {
        /// <summary>
        /// Cached page handed out by show; it is rebuilt only once it is null or disposed.
        /// </summary>
        private static UIPowerLine instance = null;
        /// <summary>
        /// When 0, refreshPower queries the current day from DateTime.Now; any other value makes it
        /// use the picker's date. Only dateTimePicker1_ValueChanged sets it, so it stays 0 until
        /// the picker changes.
        /// </summary>
        private int powerFlag = 0;
        /// <summary>
        /// One hint window is reused on every mouse move over chartControl1, so a single tooltip is
        /// shown or hidden rather than a new one per move.
        /// </summary>
        private DevExpress.Utils.ToolTipController toolTipController = new DevExpress.Utils.ToolTipController();

        /// <summary>
        /// setupView and initlang both write to controls created by InitializeComponent, so they
        /// must run after it.
        /// </summary>
        public UIPowerLine(int deviceId)
            : base(deviceId)
        {
            InitializeComponent();
            setupView();
            initlang();
        }

        /// <summary>
        /// When the cached page is still alive it is returned as is, so deviceId matters only when
        /// a new page is built; a later call with another id gets the page bound to the earlier id.
        /// </summary>
        public static UIPowerLine show(int deviceId)
        {
            if (instance == null || instance.IsDisposed)
                instance = new UIPowerLine(deviceId);
            return instance;
        }

        void initlang()
        {
            this.labDay.Text = R.iString.inverter_day;
            this.labMonth.Text = R.iString.energy_month;
            this.labYear.Text = R.iString.energy_year;
            this.labTotal.Text = R.iString.energy_total;
            // Painting the day label white starts the page in day mode, because the other handlers
            // treat white text as the selected mode.
            this.labDay.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }

        /// <summary>
        /// Styles both charts once. chartControl2 gets a DateTime argument axis with hour grid
        /// lines, a minute measure unit and HH:mm labels, matching the DateTime points that
        /// refreshPower adds.
        /// </summary>
        private void setupView()
        {
            this.chartControl1.Series[0].View.Color = System.Drawing.Color.FromArgb(164, 208, 254);
            this.chartControl1.Series[0].Name = R.iString.energy_energy + "[KWh]";
            this.chartControl1.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.TopOutside;
            this.chartControl1.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
            this.chartControl2.Series[0].View.Color = System.Drawing.Color.FromArgb(45, 204, 112);
            this.chartControl2.Series[0].Name = R.iString.inverter_power + "(kW)";
            this.chartControl2.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.Top;
            this.chartControl2.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
            this.chartControl2.Series[0].Label.Visible = false;
            XYDiagram diagram = (XYDiagram)chartControl2.Diagram;
            chartControl2.Series[0].ArgumentScaleType = ScaleType.DateTime;
            //x轴间隔
            diagram.AxisX.DateTimeGridAlignment = DateTimeMeasurementUnit.Hour;
            //x轴刻度跨度是  分钟
            diagram.AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Minute;
            //x轴日期显示格式
            diagram.AxisX.DateTimeOptions.Format = DateTimeFormat.Custom;
            diagram.AxisX.DateTimeOptions.FormatString = "HH:mm";
            diagram.AxisY.Title.Text = R.iString.inverter_power + "(kW)";
            diagram.AxisY.Title.Visible = true;
        }

        ///<summary>
        /// 刷新功率
        ///</summary>     
        public void refreshPower(int deviceId)
        {
            // Clearing first makes each refresh replace the 216 points instead of appending to
            // them.
            this.chartControl2.Series[0].Points.Clear();
            XYDiagram xydiagram = (XYDiagram)chartControl2.Diagram;
            var idList = new System.Collections.Generic.List<int>(1);
            idList.Add(deviceId);
            //获取数据的日期
            System.Collections.Generic.Dictionary<DateTime, double> date2Value;
            // The query always spans midnight to the next midnight of the chosen day: today when
            // powerFlag is 0, the picker's day otherwise.
            if (powerFlag == 0)
                //查询当天00:00:00到第2天00:00:00
                date2Value = DAO.PowerDao.select(idList, System.DateTime.Now.Date, System.DateTime.Now.AddDays(1).Date, 300);
            else
                date2Value = DAO.PowerDao.select(idList, dateTimePicker1.Value.Date, dateTimePicker1.Value.AddDays(1).Date, 300);
            // Slots start at 04:00 on the same day the query used.
            System.DateTime cDateTime = (powerFlag == 0 ? DateTime.Now : dateTimePicker1.Value).Date.AddHours(4);
            // 216 slots of 5 minutes cover 1080 minutes, so points run from 04:00 to 21:55;
            // fetched values outside that window are never drawn.
            for (int i = 0; i < 216; i++)
            {
                double Value;
                // The lookup needs an exact DateTime match, so a value stamped off the 5-minute
                // grid, such as 04:02, is not plotted.
                if (date2Value.TryGetValue(cDateTime, out Value))
                {
                    this.chartControl2.Series[0].Points.Add(new SeriesPoint(cDateTime, new double[] { Value }));
                }
                else
                {
                    // A missing slot still gets a point, flagged empty, so the axis keeps every
                    // slot and the curve shows a gap there.
                    this.chartControl2.Series[0].Points.Add(new SeriesPoint(cDateTime, new double[1]) { IsEmpty = true });
                }
                cDateTime = cDateTime.AddMinutes(5);
            }
        }

        /// <summary>
        /// Replaces chartControl1's bars with the given points and sets the X axis to one grid step
        /// per category.
        /// </summary>
        private void drawBar(SeriesPoint[] ponts, int Range, int min, int max)
        {
            XYDiagram diagram
                = chartControl1.Diagram as XYDiagram;

            Series series = chartControl1.Series[0];
            series.Points.Clear();
            SideBySideBarSeriesView seriesView
                = series.View as SideBySideBarSeriesView;
            // A qualitative scale treats each argument (day number, month number or year) as its
            // own category label rather than a numeric position.
            series.ArgumentScaleType = ScaleType.Qualitative;
            series.Label.Visible = false;
            series.Points.AddRange(ponts);
            diagram.AxisX.GridSpacingAuto = false;
            diagram.AxisX.GridSpacing = 1;
            diagram.AxisX.MinorCount = 1;
            diagram.AxisX.Visible = true;
            diagram.AxisX.Range.AlwaysShowZeroLevel = false;
        }
        #region TimeChoice
        /// <summary>
        /// After this call exactly one of the four labels has white text and the active image. That
        /// white ForeColor is what dateTimePicker1_ValueChanged and chartControl1_MouseMove test to
        /// tell the mode.
        /// </summary>
        private void setLabImageAndForeColor(System.Windows.Forms.Label lab)
        {

            Label[] labs = new Label[] { labDay, labMonth, labYear, labTotal };
            foreach (var l in labs)
            {
                l.Image = global::QualeRo.Properties.Resources.btn_normal;
                l.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            }
            lab.Image = global::QualeRo.Properties.Resources.btn_active;
            lab.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }
        /// <summary>
        /// Unlike the month, year and total handlers, this runs no query; the day curve changes
        /// only when refreshPower runs, for example after a picker change.
        /// </summary>
        private void labDay_Click(object sender, EventArgs e)
        {
            this.dateTimePicker1.Visible = true;
            this.picteDate.Visible = true;
            this.chartControl1.Visible = false;
            this.chartControl2.Visible = true;
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd";
            this.dateTimePicker1.ShowUpDown = false;
            setLabImageAndForeColor(labDay);
        }
        /// <summary>
        /// The picker shows year-month here, and queryMonthElect ignores the picked day.
        /// </summary>
        private void labMonth_Click(object sender, EventArgs e)
        {
            this.dateTimePicker1.Visible = true;
            this.chartControl1.Visible = true;
            this.chartControl2.Visible = false;
            this.picteDate.Visible = true;
            this.dateTimePicker1.CustomFormat = "yyyy-MM";
            setLabImageAndForeColor(labMonth);
            queryMonthElect();
        }
        private void labYear_Click(object sender, EventArgs e)
        {
            this.dateTimePicker1.Visible = true;
            this.chartControl1.Visible = true;
            this.chartControl2.Visible = false;
            this.picteDate.Visible = true;
            this.dateTimePicker1.CustomFormat = "yyyy";
            setLabImageAndForeColor(labYear);
            queryYearElect();
        }
        /// <summary>
        /// The picker is hidden because queryTotalElect always uses the five years ending with the
        /// current year and never reads the picker.
        /// </summary>
        private void labTotal_Click(object sender, EventArgs e)
        {
            this.dateTimePicker1.Visible = false;
            this.chartControl1.Visible = true;
            this.chartControl2.Visible = false;
            this.picteDate.Visible = false;
            setLabImageAndForeColor(labTotal);
            queryTotalElect();
        }

        /// <summary>
        /// 查询月发电量
        /// </summary>
        private void queryMonthElect()
        {
            try
            {
                var idList = new System.Collections.Generic.List<int>();
                idList.Add(deviceId);

                int Y = dateTimePicker1.Value.Year;
                int M = dateTimePicker1.Value.Month;
                // The bar count follows the picked month, for example 29 for February in a leap
                // year and 31 for any January.
                int days = System.DateTime.DaysInMonth(Y, M);

                // The dictionary is keyed by day of month starting at 1, hence the i + 1 lookups
                // and arguments below.
                Dictionary<int, double> date2Value = DAO.EnergyDao.getMonthlyEnergy(idList, Y, M);

                SeriesPoint[] ponts = new SeriesPoint[days];

                for (int i = 0; i < days; ++i)
                {
                    double Value = 0;
                    if (date2Value.TryGetValue(i + 1, out Value))
                    {
                        ponts[i] = new SeriesPoint(i + 1, new double[] { Value });
                    }
                    else
                    {
                        ponts[i] = new SeriesPoint(i + 1, new double[1]) { IsEmpty = true };
                    }
                }

                drawBar(ponts, 2, 1, days);
            }
            catch (Exception ex)
            {
                // Any exception is shown as its raw message; if it is thrown before drawBar runs,
                // the previous bars stay on screen.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 查询年发电量
        /// </summary>
        private void queryYearElect()
        {
            var idList = new System.Collections.Generic.List<int>();
            idList.Add(deviceId);

            try
            {
                Dictionary<int, double> date2Value
                    = DAO.EnergyDao.getYearlyEnergy(idList, dateTimePicker1.Value.Year);

                // One slot per month; the returned dictionary is keyed 1 to 12.
                SeriesPoint[] ponts = new SeriesPoint[12];


                for (int i = 0; i < 12; ++i)
                {
                    double Value = 0;
                    if (date2Value.TryGetValue(i + 1, out Value))
                    {
                        ponts[i] = new SeriesPoint(i + 1, new double[] { Value });
                    }
                    else
                    {
                        ponts[i] = new SeriesPoint(i + 1, new double[1]) { IsEmpty = true };
                    }
                }
                drawBar(ponts, 1, 1, 12);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 查询总发电量
        /// </summary>
        private void queryTotalElect()
        {
            var idList = new System.Collections.Generic.List<int>();
            idList.Add(deviceId);

            try
            {
                // The window is the current year and the four before it: if the current year is Y,
                // the bars are Y-4 through Y, five in all.
                int FirstYear = System.DateTime.Now.Year - 4;
                int LastYear = System.DateTime.Now.Year;

                Dictionary<int, double> date2Value
                    = DAO.EnergyDao.getSumEnergy(idList, FirstYear, LastYear);

                // The length LastYear - FirstYear + 1 is 5, and the loop's <= bound fills indices
                // 0 to 4.
                SeriesPoint[] ponts = new SeriesPoint[LastYear - FirstYear + 1];

                for (int i = 0; i <= LastYear - FirstYear; i++)
                {
                    double Value = 0;
                    if (date2Value.TryGetValue(FirstYear + i, out Value))
                    {
                        ponts[i] = new SeriesPoint(FirstYear + i, new double[] { Value });
                    }
                    else
                    {
                        ponts[i] = new SeriesPoint(FirstYear + i, new double[1]) { IsEmpty = true };
                    }
                }

                drawBar(ponts, 0, FirstYear, LastYear);
            }
            catch (Exception)
            {
                // Unlike month and year, a failure here shows a fixed localized error text and
                // drops the exception message.
                MessageBox.Show(R.iString.energy_queryError, R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            // The day test stands apart from the else-if chain below. When the day label is white,
            // none of the others are, so only one query runs. Picking today's date sets powerFlag
            // to 0 so the curve tracks DateTime.Now; any other date sets 1.
            if (labDay.ForeColor == System.Drawing.Color.FromArgb(255, 255, 255))
            {
                //判断是否是当天，如果是获取系统当前时间
                if (dateTimePicker1.Value.Year == System.DateTime.Now.Year && dateTimePicker1.Value.Month == System.DateTime.Now.Month && dateTimePicker1.Value.Day == System.DateTime.Now.Day)
                    powerFlag = 0;
                else
                    powerFlag = 1;
                refreshPower(deviceId);
            }
            if (labMonth.ForeColor == System.Drawing.Color.FromArgb(255, 255, 255))
            {
                queryMonthElect();
            }
            else if (labYear.ForeColor == System.Drawing.Color.FromArgb(255, 255, 255))
            {
                queryYearElect();
            }
            else if (labTotal.ForeColor == System.Drawing.Color.FromArgb(255, 255, 255))
            {
                queryTotalElect();
            }
        }

        private void chartControl1_MouseMove(object sender, MouseEventArgs e)
        {
            // The hit test finds the bar under the cursor; if there is none, the builder stays
            // empty and the hint is hidden.
            DevExpress.XtraCharts.ChartHitInfo hitInfo = chartControl1.CalcHitInfo(e.Location);
            StringBuilder sb = new StringBuilder();
            if (hitInfo.SeriesPoint != null)
            {
                // The tip text depends on the mode: the year alone in total mode, year-month in
                // year mode, and year-month-day otherwise. The last case covers month mode, since
                // chartControl1 is hidden in day mode.
                if (labTotal.ForeColor == System.Drawing.Color.FromArgb(255, 255, 255))
                    sb.AppendLine(" " + hitInfo.SeriesPoint.Argument);
                else if (labYear.ForeColor == System.Drawing.Color.FromArgb(255, 255, 255))
                {
                    // The month number is padded to two digits, so argument 3 in year Y reads
                    // Y-03.
                    var tip = string.Format("{0}-{1}", dateTimePicker1.Value.Year.ToString(), hitInfo.SeriesPoint.Argument.ToString().PadLeft(2, '0'));
                    sb.AppendLine(" " + tip);
                }
                else
                {
                    var tip = string.Format("{0}-{1}-{2}", dateTimePicker1.Value.Year.ToString(), dateTimePicker1.Value.Month.ToString().PadLeft(2, '0'), hitInfo.SeriesPoint.Argument.ToString().PadLeft(2, '0'));
                    sb.AppendLine(" " + tip);
                }

                // Empty points carry a zero placeholder value, so the energy line is added only
                // for points that had data.
                if (!hitInfo.SeriesPoint.IsEmpty)
                {
                    sb.AppendLine(R.iString.energy_energy + "[KWh]: " + hitInfo.SeriesPoint.Values[0]);
                }
            }
            if (sb.Length > 0)
                toolTipController.ShowHint(sb.ToString(), chartControl1.PointToScreen(e.Location));
            else
                toolTipController.HideHint();
        }
    }
}
