/*
 * Shows a bar chart of generated energy for one device or for all devices, in one of three modes:
 * yearly totals over the last five years, monthly totals for a chosen year, or daily totals for a
 * chosen month. The current mode is kept in statistic_type. Each mode button sets it, restyles the
 * button tabs, shows or hides the year and month combo boxes, then asks EnergyDao for a
 * key-to-energy map. That map becomes a SeriesPoint array that drawBar puts on the chart's single
 * series. Combo box changes re-run the query for the current mode, and mouse moves over the chart
 * show a tooltip whose date format depends on the mode.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using DAO;
using DevExpress.XtraCharts;
using Model;

namespace QualeRo.Menu
{
    /// <summary>
    /// 发电量统计窗口，以柱形图显示设备的发电量
    /// </summary>
    public partial class FormEnergyStatistic : Form
    {
        /// <summary>
        /// The one open window, used by show(); it is replaced when it is null or has been
        /// disposed.
        /// </summary>
        private static FormEnergyStatistic instance = null;
        /// <summary>
        /// Shared by the MouseMove and MouseLeave handlers, so only one hint is on screen at a
        /// time.
        /// </summary>
        DevExpress.Utils.ToolTipController toolTipController = new DevExpress.Utils.ToolTipController();
        /// <summary>
        /// Starts as SUM to match Load, which opens on the total view. The combo box handlers and
        /// the tooltip read this to decide which query to run and how to format dates.
        /// </summary>
        private STATISTIC_TYPE statistic_type = STATISTIC_TYPE.SUM;

        #region 仿选项卡背景色彩
        private Color TEXT_MOUSE_LEAVE = Color.FromArgb(138, 195, 232);
        private Color TEXT_MOUSE_OVER = Color.FromArgb(244, 244, 244);
        /// <summary>
        /// Background of the selected tab. Tab_MouseLeave compares BackColor with this value to
        /// tell which tab is selected.
        /// </summary>
        private Color BK_SELECT = Color.FromArgb(49, 160, 232);
        private Color BK_UN_SELECT = Color.FromArgb(0, 113, 186);
        #endregion

        #region 构造
        /// <summary>
        /// Private, so instances are created only through show().
        /// </summary>
        private FormEnergyStatistic()
        {
            InitializeComponent();
            initlang();
            // Series[0] is the only series the designer creates. drawBar always draws into it.
            this.chartControl1.Series[0].View.Color =
                System.Drawing.Color.FromArgb(49, 160, 232);
            this.chartControl1.Series[0].Name = string.Format("{0}{1}", R.iString.energy_energy, "[KWh]");
        }
        /// <summary>
        /// Replaces the designer's fixed texts with strings from R.iString.
        /// </summary>
        private void initlang()
        {
            this.Text = R.iString.energy_statastic;
            label.Text = R.iString.common_device;
            btSum.Text = R.iString.energy_total;
            btYear.Text = R.iString.energy_year;
            btMonth.Text = R.iString.energy_month;
        }
        #endregion

        #region 界面动作

        private void FormEnergyStatistic_Load(object sender, EventArgs e)
        {
            //初始化设备列表
            Dictionary<int, Monitor.Device> map = Monitor.MonitorManager.getInstance().getDeviceList();
            // The first entry stands for all devices and has value 0. The queries treat
            // SelectedIndex 0 as "all" and then collect the value of every item, so 0 is in the id
            // list along with each device id.
            cbDevice.Items.Add(new ItemObj(R.iString.energy_all, 0));
            foreach (Monitor.Device d in map.Values)
            {
                // Only devices whose type id is 1 are listed.
                if(d.deviceType.deviceTypeId == 1)
                    cbDevice.Items.Add(new ItemObj(d.deviceData.name, d.deviceData.id));
            }
            cbDevice.SelectedIndex = 0;

            //初始化年月下拉列表
            cbYear.Items.Clear();
            // If the current year is Y, the items run from Y down to Y-14, so index 0 is the
            // current year.
            for (int i = 0; i < 15; i++)
            {
                cbYear.Items.Add(DateTime.Now.Year - i);
            }
            cbYear.SelectedIndex = 0;

            cbMonth.Items.Clear();
            // Months are stored as boxed ints 1 to 12. The (int) casts on SelectedItem in the
            // queries and the tooltip depend on this.
            for (int i = 0; i < 12; i++)
            {
                cbMonth.Items.Add(i + 1);
            }
            // Selects the current month, for example index 2 when the month is 3.
            cbMonth.SelectedIndex = DateTime.Now.Month - 1;
            // Draws the total view at startup. The handler ignores its arguments, so null is
            // passed.
            btSum_Click(null, null);
        }
        /// <summary>
        /// 查询总发电量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSum_Click(object sender, EventArgs e)
        {
            // Set before querying so that later combo box and tooltip events follow the total
            // mode.
            statistic_type = STATISTIC_TYPE.SUM;
            chartControl1.Focus();
            
            //设置选项卡的颜色
            btSum.BackColor = BK_SELECT;
            btYear.BackColor = BK_UN_SELECT;
            btMonth.BackColor = BK_UN_SELECT;

            //设置年、月下拉列表是否可见
            cbYear.Visible = false;
            // The five-year total does not depend on the year or month selection.
            cbMonth.Visible = false;
            
            List<int> deviceIds = new List<int>();
            // The same device id collection is repeated in queryMonthElect and queryYearElect.
            if (cbDevice.SelectedIndex == 0)
            {
                foreach (object o in cbDevice.Items)
                {
                    ItemObj obj = (ItemObj)o;
                    deviceIds.Add(obj.value);
                }
            }
            else
            {
                ItemObj obj = (ItemObj)cbDevice.SelectedItem;
                deviceIds.Add(obj.value);
            }
            
            try
            {
                // The range includes both ends, so there are maxyear - minyear + 1 = 5 bars, each
                // with a year as its argument.
                int minyear = DateTime.Now.Year - 4;
                int maxyear = DateTime.Now.Year;
                Dictionary<int, double> map = EnergyDao.getSumEnergy(deviceIds, minyear, maxyear);
                SeriesPoint[] p = new SeriesPoint[maxyear - minyear + 1];
                for (int i = 0; i <= maxyear - minyear; i++)
                {
                    double energy = 0.0;
                    // A year missing from the map still gets a point, marked IsEmpty. Its slot
                    // stays on the axis, and the tooltip then shows only the year.
                    if (map.TryGetValue(minyear + i, out energy))
                    { 
                        p[i] = new SeriesPoint(minyear + i, new double[] {energy});
                    }
                    else
                    {
                        p[i] = new SeriesPoint(minyear + i, new double[1]);
                        p[i].IsEmpty = true;
                    }
                }
                drawBar(p, 0, minyear, maxyear);
            }
            catch (Exception)
            {
                // Only this query shows a localized error. The yearly and monthly queries show the
                // exception's message instead.
                MessageBox.Show(R.iString.energy_queryError, R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

         /// <summary>
        /// 查询选中年份1-12月的发电量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btYear_Click(object sender, EventArgs e)
        {
            statistic_type = STATISTIC_TYPE.YEARLY;
            chartControl1.Focus();

            //设置选项卡的颜色
            btSum.BackColor = BK_UN_SELECT;
            btYear.BackColor = BK_SELECT;
            btMonth.BackColor = BK_UN_SELECT;

            //设置年、月下拉列表是否可见
            cbYear.Visible = true;
            cbMonth.Visible = false;
            // Uses whatever year cbYear currently holds.
            queryYearElect();
        }

        /// <summary>
        /// 查询选中年份、月份每天的发电量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btMonth_Click(object sender, EventArgs e)
        {
            statistic_type = STATISTIC_TYPE.MONTHLY;
            chartControl1.Focus();
            
            //设置选项卡的颜色
            btSum.BackColor = BK_UN_SELECT;
            btYear.BackColor = BK_UN_SELECT;
            btMonth.BackColor = BK_SELECT;

            //设置年、月下拉列表是否可见
            cbYear.Visible = true;
            cbMonth.Visible = true;
            queryMonthElect();
        }

        /// <summary>
        /// 查月查询及展示
        /// </summary>
        private void queryMonthElect()
        {
            List<int> deviceIds = new List<int>();
            if (cbDevice.SelectedIndex == 0)
            {
                foreach (object o in cbDevice.Items)
                {
                    ItemObj obj = (ItemObj)o;
                    deviceIds.Add(obj.value);
                }
            }
            else
            {
                ItemObj obj = (ItemObj)cbDevice.SelectedItem;
                deviceIds.Add(obj.value);
            }
            
            try
            {
                // Both casts need the combo boxes to hold boxed ints, as filled in Load.
                int year = (int)cbYear.SelectedItem;
                int month = (int)cbMonth.SelectedItem;
                // Sets the bar count. February of a leap year gives 29 points with arguments 1 to
                // 29, matched against day keys in the map.
                int d = DateTime.DaysInMonth(year, month);
                Dictionary<int, double> map = EnergyDao.getMonthlyEnergy(deviceIds, year, month);
                SeriesPoint[] p = new SeriesPoint[d];
                for (int i = 0; i < d; i++)
                {
                    double energy = 0.0;
                    if (map.TryGetValue(i + 1, out energy))
                    {
                        p[i] = new SeriesPoint(i + 1, new double[] { energy });
                    }
                    else
                    {
                        p[i] = new SeriesPoint(i + 1, new double[1]);
                        p[i].IsEmpty = true;
                    }
                }
                drawBar(p, 2, 1, d);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 年查询及展示
        /// </summary>
        private void queryYearElect()
        {
            //设备号
            List<int> deviceIds = new List<int>();
            if (cbDevice.SelectedIndex == 0)
            {
                foreach (object o in cbDevice.Items)
                {
                    ItemObj obj = (ItemObj)o;
                    deviceIds.Add(obj.value);
                }
            }
            else
            {
                ItemObj obj = (ItemObj)cbDevice.SelectedItem;
                deviceIds.Add(obj.value);
            }

            try
            {
                Dictionary<int, double> map = EnergyDao.getYearlyEnergy(deviceIds, (int)cbYear.SelectedItem);
                // One point per month, with arguments 1 to 12, matched against month keys in the
                // map.
                SeriesPoint[] p = new SeriesPoint[12];
                for (int i = 0; i < 12; i++)
                {
                    double energy = 0.0;
                    if (map.TryGetValue(i + 1, out energy))
                    {
                        p[i] = new SeriesPoint(i + 1, new double[] { energy });
                    }
                    else
                    {
                        p[i] = new SeriesPoint(i + 1, new double[1]);
                        p[i].IsEmpty = true;
                    }
                }
                drawBar(p, 1, 1, 12);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 绘制统计柱形图
        /// </summary>
        private void drawBar(SeriesPoint[] ponts, int Range, int min, int max)
        {
            // Clears the old points and adds the new ones. The qualitative scale treats each year,
            // month or day as a separate category, and a grid spacing of 1 labels every bar. Value
            // labels are hidden, so values appear only in the tooltip.
            XYDiagram diagram = this.chartControl1.Diagram as XYDiagram;
            Series s1 = this.chartControl1.Series[0];
            s1.Points.Clear();

            s1.ArgumentScaleType = ScaleType.Qualitative;
            s1.Label.Visible = false;

            s1.Points.AddRange(ponts);

            diagram.AxisX.GridSpacingAuto = false;
            diagram.AxisX.GridSpacing = 1;

            diagram.AxisX.MinorCount = 1;
            diagram.AxisX.Visible = true;

            diagram.AxisX.Range.AlwaysShowZeroLevel = false;
        }
        #endregion

        #region 事件


        /// <summary>
        /// 鼠标进入选项卡按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tab_MouseHover(object sender, EventArgs e)
        {
            // The cast assumes the handler is attached only to Buttons, as the designer does for
            // the three tabs.
            Button b = (Button)sender;
            b.ForeColor = TEXT_MOUSE_OVER;
        }

        /// <summary>
        /// 鼠标离开选项卡按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tab_MouseLeave(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            // The selected tab keeps its bright text after the mouse leaves; the other tabs go
            // back to the dim color.
            if (b.BackColor != BK_SELECT)
                b.ForeColor = TEXT_MOUSE_LEAVE;
        }

        /// <summary>
        /// 下拉列表改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbDevice_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Goes through the mode's button handler so that tab colors and combo box visibility
            // are applied again along with the new query.
            if (statistic_type == STATISTIC_TYPE.SUM)
                btSum_Click(null, null);
            else if (statistic_type == STATISTIC_TYPE.YEARLY)
                btYear_Click(null, null);
            else
                btMonth_Click(null, null);
        }

        private void cbYear_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // cbYear is hidden in total mode, so the else branch in practice covers the yearly
            // mode.
            if (statistic_type == STATISTIC_TYPE.MONTHLY)
                queryMonthElect();
            else
                queryYearElect();
        }

        private void cbMonth_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // cbMonth is visible only in the monthly mode, so this always runs the daily query.
            queryMonthElect();
        }

        /// <summary>
        /// 鼠标在柱形图上移动，显示日期及发电量提示。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chartControl1_MouseMove(object sender, MouseEventArgs e)
        {
            //获取鼠标下的SeriesPoint
            ChartHitInfo hitInfo = chartControl1.CalcHitInfo(e.Location);
            // Stays empty when no point is under the cursor, and that empty text hides the hint.
            StringBuilder sb = new StringBuilder();
            if (hitInfo.SeriesPoint != null)
            {
                // In total mode the argument is the year. The yearly mode prints year-MM, so month
                // 3 becomes "-03". The monthly mode prints year-MM-DD.
                if (statistic_type == STATISTIC_TYPE.SUM)
                    sb.AppendLine(" " + hitInfo.SeriesPoint.Argument);
                else if (statistic_type == STATISTIC_TYPE.YEARLY)
                {
                    int year = (int)cbYear.SelectedItem;
                    string ss = string.Format("{0}-{1}", year.ToString(), hitInfo.SeriesPoint.Argument.ToString().PadLeft(2, '0'));
                    sb.AppendLine(" " + ss);
                }
                else
                {
                    int year = (int)cbYear.SelectedItem;
                    int month = (int)cbMonth.SelectedItem;
                    string ss = string.Format("{0}-{1}-{2}", year.ToString(), month.ToString().PadLeft(2, '0'), hitInfo.SeriesPoint.Argument.ToString().PadLeft(2, '0'));
                    sb.AppendLine(" " + ss);
                }
                // Empty points have no data, so only the date line is shown for them.
                if (!hitInfo.SeriesPoint.IsEmpty)
                {
                    sb.AppendLine(R.iString.energy_energy + "[KWh]: " + hitInfo.SeriesPoint.Values[0]);
                }
            }

            #region 文字提示
            //文字提示
            if (sb.Length > 0)
                toolTipController.ShowHint(sb.ToString(), chartControl1.PointToScreen(e.Location));
            else
                toolTipController.HideHint();
            #endregion
        }

        /// <summary>
        /// 鼠标离开柱形图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chartControl1_MouseLeave(object sender, EventArgs e)
        {
            // Hides the hint once the cursor leaves the chart, since MouseMove no longer fires to
            // update it.
            toolTipController.HideHint();
        }


        #endregion

        public static void show()
        {
            // A closed form is disposed, so reopening creates a new window. A window that is still
            // open is only brought to the front.
            if (instance == null || instance.IsDisposed)
            {
                instance = new FormEnergyStatistic();
                instance.StartPosition = FormStartPosition.CenterScreen;
                instance.Show();
            }
            else
            {
                instance.Activate();
            }
        }
    }
}
