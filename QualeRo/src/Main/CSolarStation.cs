/*
 * Builds a station overview panel that totals inverter readings into station figures, paints them
 * as centred number-and-unit pairs, and charts power for one day or energy per month, year or
 * five-year span. An outside caller drives `solarRefresh`, which fills the day curve, runs
 * `calculateData` to set the totals and profit and reduction strings, repaints only the two
 * painted bands and updates the header labels. The Day, Month, Year and Total labels act as tabs.
 * The active tab is marked only by a white `ForeColor`, which the date picker handler and the bar
 * tooltip read back to choose their query or text format. `powerFlag` picks whether the day curve
 * shows today or the picked date.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Monitor;
using DAO;
using Model;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Designer;
using QualeRo.Util;
using iString = Model.R.iString;
using EDeviceConnectState = Model.SolarType.EDeviceConnectState;
using SubDevice = Monitor.SubDevice;

namespace QualeRo.Main
{
    /// <summary>
    /// A user control whose top band, middle chart area and bottom totals row are laid out at fixed
    /// pixel positions that `adjustLocation` and `CSolarStation_Paint` must keep in step.
    /// </summary>
    public class CSolarStation : UserControl
    {
        /// <summary>
        /// 电单位 kW
        /// </summary>
        public const string UNIT_POWER = "kW";
        /// <summary>
        /// 电量单位 kWh
        /// </summary>
        public const string UNIT_ENERGY = "kWh";
        /// <summary>
        /// 减排单位
        /// </summary>
        public const string UNIT_COX_SOX = "t";

        /** 电站数据统计展示 */
        #region 电站接入设备数量
        private int StationDeviceCount { get; set; }
        #endregion
        #region 总装机容量
        /// <summary>
        /// Sum of `deviceData.capacity` over every inverter in the monitor device list, set by
        /// `calculateData` and shown by `updateControlValue`.
        /// </summary>
        private double StationCapacity { get; set; }
        #endregion
        #region 当前功率
        /// <summary>
        /// Sum of `invertor.power` over all inverters, connected or not.
        /// </summary>
        private double StationPower { get; set; }
        #endregion
        #region 累计发电量
        /// <summary>
        /// Live counters from connected inverters plus stored values for the others, summed in
        /// `calculateData`.
        /// </summary>
        private double StationTotalEnergy { get; set; }
        #endregion
        #region 今日发电量
        /// <summary>
        /// Summed the same way as the total, but from the daily counters or today's stored records.
        /// </summary>
        private double StationDailyEnergy { get; set; }
        #endregion
        #region 本年发电量
        /// <summary>
        /// Taken from `queryTotalElect(false)`, so it is the current calendar year's entry rounded
        /// to two places, or 0 when that year has no row.
        /// </summary>
        private double StationYearEnergy { get; set; }
        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Day power curve. It shares its location with `chartControl2`, and the tab handlers keep
        /// exactly one of the two visible.
        /// </summary>
        private DevExpress.XtraCharts.ChartControl chartControl1;//电站趋势图
        private Label labStationView;//电站概览
        private Label labTotalCapacity;//总装机容量
        private Label labTotalCapacityVal;
        private Label labDeviceNum;//接入设备数
        private Label labDeviceNumVal;
        private Label labDay;
        private Label labMonth;
        private Label labYear;
        private Label labTotal;
        private Panel panStationView;
        private Panel panPowerData;
        private DateTimePicker dateTimeP;
        private PictureBox pictDate;
        private Label labPictActivePower;
        private Label labDailyProfit;
        private Label labDailyEnergy;
        private Label labActivePower;
        private Label labPictDailyProfit;
        private Label labPictDailyEnergy;
        private Label labTotalReduce;
        private Label labPictTotalReduce;
        private Label labTotalProfit;
        private Label labPictTotalProfit;
        private Label labTotalEnergy;
        private Label labYearEnergy;
        private Label labPictYearEnergy;
        private Label labPictTotalEnergy;
        /// <summary>
        /// Bar chart reused for the month, year and total views. `drawBar` replaces its single
        /// series' points each time.
        /// </summary>
        private DevExpress.XtraCharts.ChartControl chartControl2; //电站月，年，累计图

        /// <summary>
        /// These fonts are used both to draw and to measure in `CSolarStation_Paint`, so changing
        /// one shifts the centring of every value that uses it.
        /// </summary>
        Font dayDataFont = new Font("Microsoft YaHei", 19);
        Font UnitFont = new Font("Microsoft YaHei", 12);
        Font totalDataFont = new Font("Microsoft YaHei", 18);
        /// <summary>
        /// Shows and hides the hover hint built in `chartControl2_MouseMove`.
        /// </summary>
        DevExpress.Utils.ToolTipController toolTipController = new DevExpress.Utils.ToolTipController();

        /// <summary>
        /// True means `solarRefresh` charts today; false means it charts the date held in
        /// `dateTimeP`. It is changed only by `dateTimeP_ValueChanged` while the Day tab is active.
        /// </summary>
        bool powerFlag = true;
        /// <summary>
        /// Text drawn as-is by the paint handler, refilled by `calculateData` with the currency
        /// sign or unit letter stripped. The "0" start values are what a paint before the first
        /// refresh shows.
        /// </summary>
        string dailyProfit = "0";
        string totalProfit = "0";
        string totalReduCo2 = "0";
        string totalReduSo2 = "0";
        string totalReduce = "0";

        /// <summary>
        /// 构造函数
        /// </summary>
        public CSolarStation()
        {
            // Must run first, because `setupView` and `initlang` dereference the designer-created
            // controls and each chart's `Series[0]`.
            InitializeComponent();
            setupView();
            initlang();
            // Double buffering keeps the text-heavy paint handler from flickering when
            // `solarRefresh` invalidates its regions on every update.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true); //双缓冲
            this.UpdateStyles();
            // Zeroed so a paint before the first `solarRefresh` draws 0 in every painted slot.
            StationDeviceCount = 0;
            StationCapacity = 0;
            StationPower = 0;
            StationTotalEnergy = 0;
            StationDailyEnergy = 0;
            StationYearEnergy = 0;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // `components` is disposed only when it has been created and only on an explicit
            // dispose, not from a finaliser.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Builds both charts with one series each. `chartControl2` starts hidden and `labDay`
        /// starts with the active image, so the day curve is the initial view.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.StackedSplineAreaSeriesView stackedSplineAreaSeriesView1 = new DevExpress.XtraCharts.StackedSplineAreaSeriesView();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSolarStation));
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel3 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.labStationView = new System.Windows.Forms.Label();
            this.labTotalCapacity = new System.Windows.Forms.Label();
            this.labTotalCapacityVal = new System.Windows.Forms.Label();
            this.labDeviceNum = new System.Windows.Forms.Label();
            this.labDeviceNumVal = new System.Windows.Forms.Label();
            this.panStationView = new System.Windows.Forms.Panel();
            this.panPowerData = new System.Windows.Forms.Panel();
            this.dateTimeP = new System.Windows.Forms.DateTimePicker();
            this.labDay = new System.Windows.Forms.Label();
            this.labMonth = new System.Windows.Forms.Label();
            this.labTotal = new System.Windows.Forms.Label();
            this.labYear = new System.Windows.Forms.Label();
            this.pictDate = new System.Windows.Forms.PictureBox();
            this.chartControl2 = new DevExpress.XtraCharts.ChartControl();
            this.labDailyProfit = new System.Windows.Forms.Label();
            this.labDailyEnergy = new System.Windows.Forms.Label();
            this.labActivePower = new System.Windows.Forms.Label();
            this.labPictDailyProfit = new System.Windows.Forms.Label();
            this.labPictDailyEnergy = new System.Windows.Forms.Label();
            this.labPictActivePower = new System.Windows.Forms.Label();
            this.labTotalReduce = new System.Windows.Forms.Label();
            this.labPictTotalReduce = new System.Windows.Forms.Label();
            this.labTotalProfit = new System.Windows.Forms.Label();
            this.labPictTotalProfit = new System.Windows.Forms.Label();
            this.labTotalEnergy = new System.Windows.Forms.Label();
            this.labYearEnergy = new System.Windows.Forms.Label();
            this.labPictYearEnergy = new System.Windows.Forms.Label();
            this.labPictTotalEnergy = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedSplineAreaSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            this.panStationView.SuspendLayout();
            this.panPowerData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).BeginInit();
            this.SuspendLayout();
            // 
            // chartControl1
            // 
            xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = false;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = false;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControl1.Diagram = xyDiagram1;
            this.chartControl1.Location = new System.Drawing.Point(4, 36);
            this.chartControl1.Name = "chartControl1";
            pointSeriesLabel1.LineVisible = true;
            series1.Label = pointSeriesLabel1;
            series1.Name = "Series 1";
            series1.View = stackedSplineAreaSeriesView1;
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            sideBySideBarSeriesLabel1.LineVisible = true;
            this.chartControl1.SeriesTemplate.Label = sideBySideBarSeriesLabel1;
            this.chartControl1.Size = new System.Drawing.Size(712, 187);
            this.chartControl1.TabIndex = 1;
            // 
            // labStationView
            // 
            this.labStationView.AutoSize = true;
            this.labStationView.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labStationView.Location = new System.Drawing.Point(3, 5);
            this.labStationView.Name = "labStationView";
            this.labStationView.Size = new System.Drawing.Size(110, 31);
            this.labStationView.TabIndex = 2;
            this.labStationView.Text = "电站概览";
            this.labStationView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labTotalCapacity
            // 
            this.labTotalCapacity.AutoSize = true;
            this.labTotalCapacity.Location = new System.Drawing.Point(504, 20);
            this.labTotalCapacity.Name = "labTotalCapacity";
            this.labTotalCapacity.Size = new System.Drawing.Size(77, 12);
            this.labTotalCapacity.TabIndex = 3;
            this.labTotalCapacity.Text = "总装机容量：";
            // 
            // labTotalCapacityVal
            // 
            this.labTotalCapacityVal.AutoSize = true;
            this.labTotalCapacityVal.Location = new System.Drawing.Point(594, 20);
            this.labTotalCapacityVal.Name = "labTotalCapacityVal";
            this.labTotalCapacityVal.Size = new System.Drawing.Size(23, 12);
            this.labTotalCapacityVal.TabIndex = 3;
            this.labTotalCapacityVal.Text = "0kW";
            // 
            // labDeviceNum
            // 
            this.labDeviceNum.AutoSize = true;
            this.labDeviceNum.Location = new System.Drawing.Point(674, 20);
            this.labDeviceNum.Name = "labDeviceNum";
            this.labDeviceNum.Size = new System.Drawing.Size(77, 12);
            this.labDeviceNum.TabIndex = 3;
            this.labDeviceNum.Text = "接入设备数：";
            // 
            // labDeviceNumVal
            // 
            this.labDeviceNumVal.AutoSize = true;
            this.labDeviceNumVal.Location = new System.Drawing.Point(768, 19);
            this.labDeviceNumVal.Name = "labDeviceNumVal";
            this.labDeviceNumVal.Size = new System.Drawing.Size(11, 12);
            this.labDeviceNumVal.TabIndex = 3;
            this.labDeviceNumVal.Text = "0";
            // 
            // panStationView
            // 
            this.panStationView.Controls.Add(this.labStationView);
            this.panStationView.Controls.Add(this.labTotalCapacity);
            this.panStationView.Controls.Add(this.labDeviceNum);
            this.panStationView.Controls.Add(this.labTotalCapacityVal);
            this.panStationView.Controls.Add(this.labDeviceNumVal);
            this.panStationView.Dock = System.Windows.Forms.DockStyle.Top;
            this.panStationView.Location = new System.Drawing.Point(0, 0);
            this.panStationView.Name = "panStationView";
            this.panStationView.Size = new System.Drawing.Size(808, 44);
            this.panStationView.TabIndex = 12;
            // 
            // panPowerData
            // 
            this.panPowerData.Controls.Add(this.dateTimeP);
            this.panPowerData.Controls.Add(this.labDay);
            this.panPowerData.Controls.Add(this.labMonth);
            this.panPowerData.Controls.Add(this.labTotal);
            this.panPowerData.Controls.Add(this.labYear);
            this.panPowerData.Controls.Add(this.pictDate);
            this.panPowerData.Controls.Add(this.chartControl2);
            this.panPowerData.Controls.Add(this.chartControl1);
            this.panPowerData.Location = new System.Drawing.Point(0, 199);
            this.panPowerData.Name = "panPowerData";
            this.panPowerData.Size = new System.Drawing.Size(808, 246);
            this.panPowerData.TabIndex = 14;
            // 
            // dateTimeP
            // 
            this.dateTimeP.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateTimeP.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeP.Location = new System.Drawing.Point(580, 6);
            this.dateTimeP.Name = "dateTimeP";
            this.dateTimeP.Size = new System.Drawing.Size(136, 26);
            this.dateTimeP.TabIndex = 13;
            this.dateTimeP.ValueChanged += new System.EventHandler(this.dateTimeP_ValueChanged);
            // 
            // labDay
            // 
            this.labDay.Image = global::QualeRo.Properties.Resources.btn_active;
            this.labDay.Location = new System.Drawing.Point(722, 41);
            this.labDay.Name = "labDay";
            this.labDay.Size = new System.Drawing.Size(77, 34);
            this.labDay.TabIndex = 11;
            this.labDay.Text = "日";
            this.labDay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labDay.Click += new System.EventHandler(this.labDay_Click);
            // 
            // labMonth
            // 
            this.labMonth.Image = global::QualeRo.Properties.Resources.btn_normal;
            this.labMonth.Location = new System.Drawing.Point(722, 87);
            this.labMonth.Name = "labMonth";
            this.labMonth.Size = new System.Drawing.Size(77, 34);
            this.labMonth.TabIndex = 11;
            this.labMonth.Text = "月";
            this.labMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labMonth.Click += new System.EventHandler(this.labMonth_Click);
            // 
            // labTotal
            // 
            this.labTotal.Image = global::QualeRo.Properties.Resources.btn_normal;
            this.labTotal.Location = new System.Drawing.Point(721, 179);
            this.labTotal.Name = "labTotal";
            this.labTotal.Size = new System.Drawing.Size(77, 34);
            this.labTotal.TabIndex = 11;
            this.labTotal.Text = "总";
            this.labTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labTotal.Click += new System.EventHandler(this.labTotal_Click);
            // 
            // labYear
            // 
            this.labYear.Image = global::QualeRo.Properties.Resources.btn_normal;
            this.labYear.Location = new System.Drawing.Point(722, 133);
            this.labYear.Name = "labYear";
            this.labYear.Size = new System.Drawing.Size(77, 34);
            this.labYear.TabIndex = 11;
            this.labYear.Text = "年";
            this.labYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labYear.Click += new System.EventHandler(this.labYear_Click);
            // 
            // pictDate
            // 
            this.pictDate.Image = ((System.Drawing.Image)(resources.GetObject("pictDate.Image")));
            this.pictDate.Location = new System.Drawing.Point(541, 6);
            this.pictDate.Name = "pictDate";
            this.pictDate.Size = new System.Drawing.Size(40, 26);
            this.pictDate.TabIndex = 12;
            this.pictDate.TabStop = false;
            // 
            // chartControl2
            // 
            this.chartControl2.AppearanceName = "Light";
            xyDiagram2.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram2.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram2.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControl2.Diagram = xyDiagram2;
            this.chartControl2.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
            this.chartControl2.Location = new System.Drawing.Point(4, 36);
            this.chartControl2.Name = "chartControl2";
            this.chartControl2.PaletteName = "Median";
            this.chartControl2.RuntimeSeriesSelectionMode = DevExpress.XtraCharts.SeriesSelectionMode.Series;
            sideBySideBarSeriesLabel2.LineVisible = true;
            series2.Label = sideBySideBarSeriesLabel2;
            series2.Name = "Series 1";
            sideBySideBarSeriesView1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            series2.View = sideBySideBarSeriesView1;
            this.chartControl2.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series2};
            sideBySideBarSeriesLabel3.LineVisible = true;
            this.chartControl2.SeriesTemplate.Label = sideBySideBarSeriesLabel3;
            this.chartControl2.Size = new System.Drawing.Size(711, 187);
            this.chartControl2.TabIndex = 14;
            this.chartControl2.Visible = false;
            this.chartControl2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartControl2_MouseMove);
            // 
            // labDailyProfit
            // 
            this.labDailyProfit.AutoSize = true;
            this.labDailyProfit.BackColor = System.Drawing.Color.Transparent;
            this.labDailyProfit.Location = new System.Drawing.Point(547, 135);
            this.labDailyProfit.Name = "labDailyProfit";
            this.labDailyProfit.Size = new System.Drawing.Size(53, 12);
            this.labDailyProfit.TabIndex = 2;
            this.labDailyProfit.Text = "今日收益";
            // 
            // labDailyEnergy
            // 
            this.labDailyEnergy.AutoSize = true;
            this.labDailyEnergy.BackColor = System.Drawing.Color.Transparent;
            this.labDailyEnergy.Location = new System.Drawing.Point(332, 135);
            this.labDailyEnergy.Name = "labDailyEnergy";
            this.labDailyEnergy.Size = new System.Drawing.Size(65, 12);
            this.labDailyEnergy.TabIndex = 2;
            this.labDailyEnergy.Text = "今日发电量";
            // 
            // labActivePower
            // 
            this.labActivePower.AutoSize = true;
            this.labActivePower.BackColor = System.Drawing.Color.Transparent;
            this.labActivePower.Location = new System.Drawing.Point(106, 132);
            this.labActivePower.Name = "labActivePower";
            this.labActivePower.Size = new System.Drawing.Size(59, 12);
            this.labActivePower.TabIndex = 2;
            this.labActivePower.Text = " 当前功率";
            // 
            // labPictDailyProfit
            // 
            this.labPictDailyProfit.BackColor = System.Drawing.Color.Transparent;
            this.labPictDailyProfit.Image = global::QualeRo.Properties.Resources.icon_Profit;
            this.labPictDailyProfit.Location = new System.Drawing.Point(521, 132);
            this.labPictDailyProfit.Name = "labPictDailyProfit";
            this.labPictDailyProfit.Size = new System.Drawing.Size(23, 18);
            this.labPictDailyProfit.TabIndex = 1;
            // 
            // labPictDailyEnergy
            // 
            this.labPictDailyEnergy.BackColor = System.Drawing.Color.Transparent;
            this.labPictDailyEnergy.Image = global::QualeRo.Properties.Resources.icon_todayEnergy;
            this.labPictDailyEnergy.Location = new System.Drawing.Point(308, 131);
            this.labPictDailyEnergy.Name = "labPictDailyEnergy";
            this.labPictDailyEnergy.Size = new System.Drawing.Size(23, 18);
            this.labPictDailyEnergy.TabIndex = 1;
            // 
            // labPictActivePower
            // 
            this.labPictActivePower.BackColor = System.Drawing.Color.Transparent;
            this.labPictActivePower.Image = global::QualeRo.Properties.Resources.icon_activPower;
            this.labPictActivePower.Location = new System.Drawing.Point(83, 131);
            this.labPictActivePower.Name = "labPictActivePower";
            this.labPictActivePower.Size = new System.Drawing.Size(23, 18);
            this.labPictActivePower.TabIndex = 1;
            // 
            // labTotalReduce
            // 
            this.labTotalReduce.AutoSize = true;
            this.labTotalReduce.BackColor = System.Drawing.Color.Transparent;
            this.labTotalReduce.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTotalReduce.Location = new System.Drawing.Point(549, 462);
            this.labTotalReduce.Name = "labTotalReduce";
            this.labTotalReduce.Size = new System.Drawing.Size(69, 20);
            this.labTotalReduce.TabIndex = 10;
            this.labTotalReduce.Text = "累计减排";
            // 
            // labPictTotalReduce
            // 
            this.labPictTotalReduce.BackColor = System.Drawing.Color.Transparent;
            this.labPictTotalReduce.Image = global::QualeRo.Properties.Resources.icon_TotalReduc;
            this.labPictTotalReduce.Location = new System.Drawing.Point(523, 460);
            this.labPictTotalReduce.Name = "labPictTotalReduce";
            this.labPictTotalReduce.Size = new System.Drawing.Size(20, 22);
            this.labPictTotalReduce.TabIndex = 8;
            // 
            // labTotalProfit
            // 
            this.labTotalProfit.AutoSize = true;
            this.labTotalProfit.BackColor = System.Drawing.Color.Transparent;
            this.labTotalProfit.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTotalProfit.Location = new System.Drawing.Point(380, 462);
            this.labTotalProfit.Name = "labTotalProfit";
            this.labTotalProfit.Size = new System.Drawing.Size(69, 20);
            this.labTotalProfit.TabIndex = 10;
            this.labTotalProfit.Text = "累计收益";
            // 
            // labPictTotalProfit
            // 
            this.labPictTotalProfit.BackColor = System.Drawing.Color.Transparent;
            this.labPictTotalProfit.Image = global::QualeRo.Properties.Resources.icon_TotalProfit;
            this.labPictTotalProfit.Location = new System.Drawing.Point(354, 460);
            this.labPictTotalProfit.Name = "labPictTotalProfit";
            this.labPictTotalProfit.Size = new System.Drawing.Size(20, 22);
            this.labPictTotalProfit.TabIndex = 8;
            // 
            // labTotalEnergy
            // 
            this.labTotalEnergy.AutoSize = true;
            this.labTotalEnergy.BackColor = System.Drawing.Color.Transparent;
            this.labTotalEnergy.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTotalEnergy.Location = new System.Drawing.Point(215, 462);
            this.labTotalEnergy.Name = "labTotalEnergy";
            this.labTotalEnergy.Size = new System.Drawing.Size(84, 20);
            this.labTotalEnergy.TabIndex = 10;
            this.labTotalEnergy.Text = "累计发电量";
            // 
            // labYearEnergy
            // 
            this.labYearEnergy.AutoSize = true;
            this.labYearEnergy.BackColor = System.Drawing.Color.Transparent;
            this.labYearEnergy.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labYearEnergy.Location = new System.Drawing.Point(36, 460);
            this.labYearEnergy.Name = "labYearEnergy";
            this.labYearEnergy.Size = new System.Drawing.Size(84, 20);
            this.labYearEnergy.TabIndex = 10;
            this.labYearEnergy.Text = "本年发电量";
            this.labYearEnergy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labPictYearEnergy
            // 
            this.labPictYearEnergy.BackColor = System.Drawing.Color.Transparent;
            this.labPictYearEnergy.Image = global::QualeRo.Properties.Resources.icon_yearEnergy;
            this.labPictYearEnergy.Location = new System.Drawing.Point(12, 460);
            this.labPictYearEnergy.Name = "labPictYearEnergy";
            this.labPictYearEnergy.Size = new System.Drawing.Size(20, 22);
            this.labPictYearEnergy.TabIndex = 8;
            // 
            // labPictTotalEnergy
            // 
            this.labPictTotalEnergy.BackColor = System.Drawing.Color.Transparent;
            this.labPictTotalEnergy.Image = global::QualeRo.Properties.Resources.icon_TotalEnergy;
            this.labPictTotalEnergy.Location = new System.Drawing.Point(186, 460);
            this.labPictTotalEnergy.Name = "labPictTotalEnergy";
            this.labPictTotalEnergy.Size = new System.Drawing.Size(20, 22);
            this.labPictTotalEnergy.TabIndex = 8;
            // 
            // CSolarStation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labDailyProfit);
            this.Controls.Add(this.labPictTotalEnergy);
            this.Controls.Add(this.labPictActivePower);
            this.Controls.Add(this.labPictDailyProfit);
            this.Controls.Add(this.panPowerData);
            this.Controls.Add(this.labPictDailyEnergy);
            this.Controls.Add(this.labDailyEnergy);
            this.Controls.Add(this.labPictYearEnergy);
            this.Controls.Add(this.labActivePower);
            this.Controls.Add(this.panStationView);
            this.Controls.Add(this.labPictTotalProfit);
            this.Controls.Add(this.labTotalEnergy);
            this.Controls.Add(this.labTotalProfit);
            this.Controls.Add(this.labPictTotalReduce);
            this.Controls.Add(this.labTotalReduce);
            this.Controls.Add(this.labYearEnergy);
            this.Name = "CSolarStation";
            this.Size = new System.Drawing.Size(808, 559);
            this.Load += new System.EventHandler(this.CSolarStation_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CSolarStation_Paint);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedSplineAreaSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            this.panStationView.ResumeLayout(false);
            this.panStationView.PerformLayout();
            this.panPowerData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// 初始化图表样式
        /// </summary>
        private void setupView()
        {
            // Renames the bar series to the localised energy name with a unit suffix, which the
            // chart legend then shows.
            chartControl2.Series[0].View.Color = Color.FromArgb(164, 208, 254);
            chartControl2.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Right;
            chartControl2.Legend.AlignmentVertical = LegendAlignmentVertical.Top;
            chartControl2.Series[0].Name = String.Format("{0}{1}", iString.energy_energy, "[KWh]");
            // The legend alignment is set more than once; the last assignments, TopOutside and
            // Right, are the ones that apply.
            chartControl2.Legend.AlignmentVertical = LegendAlignmentVertical.TopOutside;
            chartControl2.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Right;

            // Styles the day curve. The series name and the Y-axis title both carry the localised
            // power name with "(kW)".
            chartControl1.Titles.Clear();
            chartControl1.Series[0].View.Color = Color.FromArgb(49, 160, 232);
            chartControl1.Series[0].Name = String.Format("{0}{1}", iString.inverter_power, "(kW)");
            chartControl1.Legend.AlignmentVertical = LegendAlignmentVertical.Top;
            chartControl1.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Right;

            ChartTitle chartTitle1 = new ChartTitle();
            chartTitle1.Text = iString.inverter_todayPowerLine;
            chartControl1.Series[0].Label.Visible = false;
            XYDiagram diagram = (XYDiagram)chartControl1.Diagram;
            // A DateTime argument scale is needed because `solarRefresh` adds points whose
            // arguments are DateTime values at 5-minute steps. Hourly grid lines and "HH:mm"
            // labels then mark the time of day.
            chartControl1.Series[0].ArgumentScaleType = ScaleType.DateTime;
            diagram.AxisX.DateTimeGridAlignment = DateTimeMeasurementUnit.Hour;
            diagram.AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Minute;
            diagram.AxisX.DateTimeOptions.Format = DateTimeFormat.Custom;
            diagram.AxisX.DateTimeOptions.FormatString = "HH:mm";
            diagram.AxisY.Title.Text = String.Format("{0}{1}", iString.inverter_power, "(kW)");
            diagram.AxisY.Title.Visible = true; ///单位是必须要显示的
            ///Day图设置
            //l设置MeasureUnit和GridAlignment。MeasureUnit 属性指定间隔的大小。GridAlignment属性指定相邻网格线之间的间隔。
        }
        /// <summary>
        /// Overwrites the designer's default captions with localised strings from `iString`.
        /// `adjustLocation` later compares `labActivePower.Text` against an English caption, so
        /// that comparison depends on these values.
        /// </summary>
        private void initlang()
        {
            labDailyProfit.Text = iString.inverter_currentSave;// "当前收益";
            labTotalProfit.Text = iString.inverter_totalSave;// "累计收益";
            labDailyEnergy.Text = iString.inverter_dayGernerat;//今日发电量
            labTotalEnergy.Text = iString.inverter_totalGenerat;//累计发电量
            labActivePower.Text = iString.inverter_currentPower;//当前功率
            labTotalCapacity.Text = iString.inverter_totalCapacity;//总装机容量
            labStationView.Text = iString.main_stationView;//电站概览
            labDeviceNum.Text = iString.stationPorperty_deviceAmount;//设备数量
            labDay.Text = iString.inverter_day;//日
            labMonth.Text = iString.energy_month;//月
            labYear.Text = iString.energy_year;//年
            labTotal.Text = iString.energy_total;//累计
            labTotalReduce.Text = iString.main_cumulativeMitig;//累计减排
            labYearEnergy.Text= iString.main_AnnualGenera;//年发电量
            
        }


        #region 电站概览界面
        /// <summary>
        /// 加载窗体事件
        /// </summary>
        void CSolarStation_Load(object sender, EventArgs e)
        {
            // `setLabColor` makes `labDay` white here, and that white `ForeColor` is what marks
            // Day as the active tab before any tab has been clicked.
            setLabColor();
        }

        /// <summary>
        /// 调整窗体的布局
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void adjustLocation(int width, int height)
        {
            // Only the control's own size comes from the arguments. Every child position is a
            // fixed pixel value tuned to the rectangles that `CSolarStation_Paint` fills at y=100
            // and y=465.
            this.Location = new System.Drawing.Point(0, 2);
            this.Width = width;
            this.Height = height;

            //电站概览
            panStationView.Height = 44;
            labTotalCapacity.Location = new System.Drawing.Point(504, 24);
            labTotalCapacityVal.Location = new System.Drawing.Point(594, 24);
            labTotalCapacityVal.Size = new System.Drawing.Size(40, 14);
            labDeviceNum.Location = new System.Drawing.Point(674, 24);
            labDeviceNumVal.Location = new System.Drawing.Point(768, 24);

            //电站数据数据
            labPictActivePower.Location = new System.Drawing.Point(106, 154);
            labActivePower.Location = new System.Drawing.Point(130, 156);
            labPictDailyEnergy.Location = new System.Drawing.Point(364, 154);
            labDailyEnergy.Location = new System.Drawing.Point(390, 156);
            labPictDailyProfit.Location = new System.Drawing.Point(620, 154);
            labDailyProfit.Location = new System.Drawing.Point(648, 156);

            //电站数据图
            panPowerData.Location = new System.Drawing.Point(0, 219);
            panPowerData.Height = 240;

            chartControl1.Location = new System.Drawing.Point(16, 30);
            chartControl1.Width = 705;
            chartControl1.Height = 210;

            chartControl2.Location = new System.Drawing.Point(16, 30);
            chartControl2.Width = 705;
            chartControl2.Height = 210;

            pictDate.Location = new System.Drawing.Point(548, 0);
            pictDate.Size = new System.Drawing.Size(43, 26);
            dateTimeP.Location = new System.Drawing.Point(585, 0);
            dateTimeP.Size = new System.Drawing.Size(136, 26);
            labDay.Location = new Point(722, 41);
            labMonth.Location = new Point(722, 87);
            labYear.Location = new Point(722, 133);
            labTotal.Location = new Point(722, 179);

            //累计数字
            labPictYearEnergy.Location = new System.Drawing.Point(36, 475);
            labYearEnergy.Location = new System.Drawing.Point(60, 480);
            labPictTotalEnergy.Location = new System.Drawing.Point(245, 475);
            labTotalEnergy.Location = new System.Drawing.Point(271, 480);
            labPictTotalProfit.Location = new System.Drawing.Point(440, 475);
            labTotalProfit.Location = new System.Drawing.Point(460, 480);
            labPictTotalReduce.Location = new System.Drawing.Point(635, 475);
            labTotalReduce.Location = new System.Drawing.Point(659, 480);

            // Moves the power and daily-energy labels when the caption is exactly "Current Power".
            // Any other localisation keeps the default positions set just above.
            if (labActivePower.Text == "Current Power")
            {
                labActivePower.Location = new System.Drawing.Point(114, 154);
                labPictActivePower.Location = new System.Drawing.Point(90, 154);
                labPictDailyEnergy.Location = new System.Drawing.Point(360, 154);
                labDailyEnergy.Location = new System.Drawing.Point(385, 156);
            }
        }

        /// <summary>
        /// 设置Lab的颜色
        /// </summary>
        private void setLabColor()
        {
            //电站概览
            labStationView.ForeColor = System.Drawing.Color.FromArgb(3, 3, 3);
            // The header captions and the header values get separate colours, so the numbers stand
            // apart from their captions.
            labTotalCapacity.ForeColor = System.Drawing.Color.FromArgb(3, 3, 3);
            labDeviceNum.ForeColor = System.Drawing.Color.FromArgb(3, 3, 3);
            labTotalCapacityVal.ForeColor = System.Drawing.Color.FromArgb(45, 204, 112);
            labDeviceNumVal.ForeColor = System.Drawing.Color.FromArgb(45, 204, 112);

            //电站数据统计
            labDay.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);

            // Each caption label copies the `BackColor` of its icon label, so the icon and its
            // text read as one coloured block.
            labPictActivePower.BackColor = System.Drawing.Color.FromArgb(27, 188, 155);
            labActivePower.BackColor = labPictActivePower.BackColor;

            labPictDailyEnergy.BackColor = System.Drawing.Color.FromArgb(47, 146, 204);
            labDailyEnergy.BackColor = labPictDailyEnergy.BackColor;

            labPictDailyProfit.BackColor = System.Drawing.Color.FromArgb(242, 180, 53);
            labDailyProfit.BackColor = labPictDailyProfit.BackColor;

            //累计
            labPictYearEnergy.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            labYearEnergy.BackColor = labPictYearEnergy.BackColor;

            labPictTotalEnergy.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            labTotalEnergy.BackColor = labPictTotalEnergy.BackColor;

            labPictTotalProfit.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            labTotalProfit.BackColor = labPictTotalProfit.BackColor;

            labPictTotalReduce.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            labTotalReduce.BackColor = labPictTotalReduce.BackColor;
        }

        /// <summary>
        /// 刷新界面数据
        /// </summary>
        public void solarRefresh()
        {
            //获取界面数据值
            chartControl1.Series[0].Points.Clear();
            XYDiagram diagram = (XYDiagram)chartControl1.Diagram;
            // 查询电站下设备
            //1. 获取设备的ID
            Dictionary<int, Monitor.Device> deviceList = MonitorManager.getInstance().getDeviceList();
            List<int> deviceIds = new List<int>(deviceList.Keys);
            // The queried range is one whole day, from midnight to the next midnight, either today
            // or the picked date depending on `powerFlag`.
            DateTime dayStart = powerFlag ? DateTime.Now.Date : (dateTimeP.Value).Date;
            DateTime dayEnd = powerFlag ? DateTime.Now.Date.AddDays(1) : (dateTimeP.Value).Date.AddDays(1);
            // The result is keyed by DateTime. The lookup below needs an exact key match, so
            // stored timestamps must fall on the same 5-minute grid that starts at 04:00.
            Dictionary<DateTime, double> dicValues = PowerDao.select(deviceIds, dayStart, dayEnd, 300);

            // Plotting starts at 04:00 of the same day that was queried.
            DateTime startTime = powerFlag ? DateTime.Now.Date : (dateTimeP.Value).Date;
            startTime = startTime.AddHours(4);
            // 216 steps of 5 minutes: the first point is 04:00 and the last is 04:00 + 215 × 5 min
            // = 21:55.
            for (int i = 0; i < 216; i++)
            {
                double value;
                if (dicValues.TryGetValue(startTime, out value))
                {
                    chartControl1.Series[0].Points.Add(new SeriesPoint(startTime, new double[] { value }));
                }
                else
                {
                    // A slot with no stored value is added as an empty point, so the chart treats
                    // it as missing data rather than as a real 0 kW reading.
                    SeriesPoint point = new SeriesPoint(startTime, new double[] { 0.0 });
                    point.IsEmpty = true;
                    chartControl1.Series[0].Points.Add(point);
                }
                startTime = startTime.AddMinutes(5);///绘制4点到21:55的曲线
            }

            // Recomputes every station figure that the paint handler draws, then only the two
            // painted bands are invalidated.
            calculateData();

            // These rectangles match the daily strip filled at (16,100,790,70) and the totals
            // strip filled at y=465 with text at y=500–510. Passing false leaves the child
            // controls undisturbed.
            this.Invalidate(new Rectangle(16, 100, 790, 70), false);
            this.Invalidate(new Rectangle(16, 460, 790, 110), false);

            //更新电站概览数据
            updateControlValue();
        }

        /// <summary>
        /// 计算电站的统计数据
        /// </summary>
        private void calculateData()
        {
            // sub invertor
            double totalEnergy = 0.0;//总efi
            // Running sums over inverters only. Devices that are not `SubDevice.Invertor` are
            // skipped here but still counted in `StationDeviceCount`.
            double dailyEnergy = 0.0;//总daiy
            double capacity = 0.0;// 装机容量统计
            double power = 0.0;  //当前功率统计
            Dictionary<int, Monitor.Device> deviceList = MonitorManager.getInstance().getDeviceList();
            foreach (Monitor.Device d in deviceList.Values)
            {
                if (d is SubDevice.Invertor)
                {
                    SubDevice.Invertor invertor = (SubDevice.Invertor)d;
                    // Capacity and current power are summed whatever the inverter's connection
                    // state.
                    capacity += d.deviceData.capacity;
                    power += invertor.power;
                    // Online inverters report live counters. For others the energy comes from
                    // stored records.
                    if (invertor.connectState == EDeviceConnectState.CONNECT_SUCCESS)
                    {
                        totalEnergy += invertor.totalEnergy;///总efi
                        dailyEnergy += invertor.dailyEnergy;
                    }
                    else
                    {
                        //每日发电量是相对于每天0点为零的，所以查询每日发电量用设备最早记录的数据-白天最晚记录的数据
                        dailyEnergy += DataDao.getDeviceSignalValueOfToday(d.deviceData.id, invertor.ColumnNameForDailyEnergy, invertor.DailyEnergySignalInfo.unitFactor, 1000);
                        //累计发电量是通过设备第一条记录的数据 - 最后一条记录的数据
                        totalEnergy += DataDao.getDeviceSignalValue(d.deviceData.id, invertor.ColumnNameForTotalEnergy, invertor.TotalEnergySignalInfo.unitFactor, 1000);
                    }
                }
            }
            // These properties feed the painted figures and the header labels; the yearly total is
            // filled last, from the energy table.
            StationCapacity = capacity;
            StationPower = power;
            StationTotalEnergy = totalEnergy;///总efi
            StationDailyEnergy = dailyEnergy;
            //计算减排数据
            dailyProfit = SolarReduce.getDailySaved(dailyEnergy);
            dailyProfit = dailyProfit.Substring(1);//去掉¥

            totalProfit = SolarReduce.getTotalSaved(totalEnergy);
            totalProfit = totalProfit.Substring(1);//去掉￥

            totalReduCo2 = SolarReduce.getTotalReduceCO2(totalEnergy);//总efi
            // Drops the trailing unit character, so "3.2t" becomes "3.2". The painted unit comes
            // from `UNIT_COX_SOX` instead.
            totalReduCo2 = totalReduCo2.Remove(totalReduCo2.Length - 1);//去掉t

            totalReduSo2 = SolarReduce.getTotalReduceSO2(totalEnergy);
            totalReduSo2 = totalReduSo2.Remove(totalReduSo2.Length - 1);

            // The two trimmed strings are parsed with the current culture and summed, so "1.5" and
            // "0.25" give "1.75". Each string must therefore use the current culture's decimal
            // separator.
            totalReduce = (double.Parse(totalReduCo2) + double.Parse(totalReduSo2)).ToString();
           
            // Passing false queries the yearly sums without redrawing the bar chart. If the query
            // throws, a message box appears and 0 is returned.
            StationYearEnergy = queryTotalElect(false);//年发电量
            StationDeviceCount = deviceList.Count;
        }

        /// <summary>
        /// 这提供精确地相对位置
        /// </summary>
        /// <param name="str"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        private float getStringWidth(string str, Font font)
        {
            // Each call creates and disposes a Graphics for the control. The paint handler calls
            // this many times per paint to centre its text.
            using (Graphics g = this.CreateGraphics())
            {
                return g.MeasureString(str, font).Width;
            }
        }


        /// <summary>
        /// 绘制界面内容
        /// </summary>
        private void CSolarStation_Paint(object sender, PaintEventArgs e)
        {
            // The localised currency unit is drawn after both profit values.
            string UnitMoney = iString.main_currencyUnit;
            Graphics g = e.Graphics;
            Pen penn = new Pen(Color.FromArgb(238, 238, 238), 1);
            Pen pen = new Pen(Color.FromArgb(204, 204, 204), 1);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // A separator line just under the 44-pixel header panel.
            g.DrawLine(penn, 16, 45, 790, 45);

            //绘制今日电站统计数据
            SolidBrush sb = new SolidBrush(Color.FromArgb(238, 238, 238));
            // The same rectangle that `solarRefresh` invalidates, so clearing it and redrawing the
            // three daily values happen together.
            g.FillRectangle(sb, 16, 100, 790, 70);
            g.DrawImage(global::QualeRo.Properties.Resources.mainAcitPower, 61, 50);
            g.DrawImage(global::QualeRo.Properties.Resources.mainDayEnergy, 319, 50);
            g.DrawImage(global::QualeRo.Properties.Resources.mainDayProfit, 577, 50);

            //绘制背景颜色
            g.FillRectangle(sb, 16, 465, 790, 82);
            //绘制累计发电量
            g.DrawLine(pen, 230, 465, 230, 540);
            g.DrawLine(pen, 430, 465, 430, 540);
            g.DrawLine(pen, 625, 465, 625, 540);

            //电站当前功率
            g.DrawString(StationPower.ToString("0.##"), dayDataFont, Brushes.White
                , 72 + (145 - this.getStringWidth(StationPower.ToString("0.##"), dayDataFont) - this.getStringWidth(UNIT_POWER, UnitFont)) / 2
                , 109);//写入当前功率
            g.DrawString(UNIT_POWER, UnitFont, Brushes.White, 68 + (145 - this.getStringWidth(StationPower.ToString("0.##"), dayDataFont) - this.getStringWidth(UNIT_POWER, UnitFont)) / 2 + this.getStringWidth(StationPower.ToString("0.##"), dayDataFont), 120);//写入当功率单位

            //电站今日发电量
            g.DrawString(StationDailyEnergy.ToString("0.##"), dayDataFont, Brushes.White
                , 332 + (145 - this.getStringWidth(StationDailyEnergy.ToString("0.##"), dayDataFont) - this.getStringWidth(UNIT_ENERGY, UnitFont)) / 2
                , 109);//写入今日发电量
            g.DrawString(UNIT_ENERGY, UnitFont, Brushes.White, 328 + (145 - this.getStringWidth(StationDailyEnergy.ToString("0.##"), dayDataFont) - this.getStringWidth(UNIT_ENERGY, UnitFont)) / 2 + this.getStringWidth(StationDailyEnergy.ToString("0.##"), dayDataFont), 120);//写入发电量单位

            //今日收益
            g.DrawString(dailyProfit.ToString(), dayDataFont, Brushes.White, 590 + (145 - this.getStringWidth(dailyProfit.ToString(), dayDataFont) - this.getStringWidth(UnitMoney, UnitFont)) / 2, 109);//写入今日收益
            g.DrawString(UnitMoney, UnitFont, Brushes.White, 586 + (145 - this.getStringWidth(dailyProfit.ToString(), dayDataFont) - this.getStringWidth(UnitMoney, UnitFont)) / 2 + this.getStringWidth(dailyProfit.ToString(), dayDataFont), 120);//写入收益单位
            
            //累计发电量(子段)
            SolidBrush solidBrush = new SolidBrush(Color.FromArgb(45, 204, 112));
            SolidBrush unitBrush = new SolidBrush(Color.FromArgb(51, 51, 51));
            // The bottom row uses 170 px slots. The year value is drawn with default `ToString`,
            // since `queryTotalElect` already rounded it to two places.
            g.DrawString(StationYearEnergy.ToString(), totalDataFont, solidBrush
                , 45 + (170 - this.getStringWidth(StationYearEnergy.ToString(), totalDataFont) - this.getStringWidth(UNIT_ENERGY, UnitFont)) / 2
                , 500);//写入本年发电量
            g.DrawString(UNIT_ENERGY.ToString(), UnitFont, unitBrush, 41 + (170 - this.getStringWidth(StationYearEnergy.ToString(), totalDataFont) - this.getStringWidth(UNIT_POWER, UnitFont)) / 2 + this.getStringWidth(StationYearEnergy.ToString(), totalDataFont), 510);
            
            g.DrawString(StationTotalEnergy.ToString("0.##"), totalDataFont, solidBrush
                , 252 + (170 - this.getStringWidth(StationTotalEnergy.ToString("0.##"), totalDataFont) - this.getStringWidth(UNIT_ENERGY, UnitFont)) / 2
                , 500);//写入累计发电量
            g.DrawString(UNIT_ENERGY.ToString(), UnitFont, unitBrush, 248 + (170 - this.getStringWidth(StationTotalEnergy.ToString("0.##"), totalDataFont) - this.getStringWidth(UNIT_POWER, UnitFont)) / 2 + this.getStringWidth(StationTotalEnergy.ToString("0.##"), totalDataFont), 510);

            g.DrawString(totalProfit.ToString(), totalDataFont, solidBrush
                , 442 + (170 - this.getStringWidth(totalProfit.ToString(), totalDataFont) - this.getStringWidth(UNIT_ENERGY, UnitFont)) / 2
                , 500);//写入累计收益
            g.DrawString(UnitMoney.ToString(), UnitFont, unitBrush, 435 + (170 - this.getStringWidth(totalProfit.ToString(), totalDataFont) - this.getStringWidth(UnitMoney, UnitFont)) / 2 + this.getStringWidth(totalProfit.ToString(), totalDataFont), 510);

            // The reduction total is the CO2 and SO2 sum formed in `calculateData`, followed by
            // the tonne unit.
            g.DrawString(totalReduce.ToString(), totalDataFont, solidBrush
                , 635 + (170 - this.getStringWidth(totalReduce.ToString(), totalDataFont) - this.getStringWidth(UNIT_COX_SOX, UnitFont)) / 2
                , 500);//写入累计减排
            g.DrawString(UNIT_COX_SOX.ToString(), UnitFont, unitBrush,
                632 + (170 - this.getStringWidth(totalReduce.ToString(), totalDataFont) - this.getStringWidth(UNIT_COX_SOX, UnitFont)) / 2 + 
                this.getStringWidth(totalReduce.ToString(), totalDataFont), 510);
            // Only the pens and brushes created here are disposed; `e.Graphics` belongs to the
            // paint event.
            solidBrush.Dispose();
            unitBrush.Dispose();
            sb.Dispose();
            pen.Dispose();
            penn.Dispose();
        }

        /// <summary>
        /// 更新控件上的数据
        /// </summary>
        private void updateControlValue()
        {
            //总装机容量
            labTotalCapacityVal.Text = String.Format("{0}{1}", StationCapacity.ToString("0.#"), UNIT_POWER);
            //接入设备数
            labDeviceNumVal.Text = StationDeviceCount.ToString();
        }

        #endregion

        #region 电站数据界面

        /// <summary>
        /// 设置日期，月，年，总的背景色与前景色
        /// </summary>
        private void setLabImageAndForeColor(Label lab)
        {
            // Resets all four tabs to the normal look, then marks `lab`. Its white `ForeColor` is
            // the only record of the active view, so any change to this colour breaks the mode
            // checks elsewhere.
            Label[] temp = new Label[] { labDay, labMonth, labYear, labTotal };
            foreach (Label l in temp)
            {
                l.Image = global::QualeRo.Properties.Resources.btn_normal;
                l.ForeColor = Color.FromArgb(80, 80, 80);
            }
            lab.Image = global::QualeRo.Properties.Resources.btn_active;
            lab.ForeColor = Color.FromArgb(255, 255, 255);
        }

        /// <summary>
        /// 绘制电站柱状图
        /// </summary>
        /// <param name="ponts">数据</param>
        /// <param name="Range">月图（2），年图（1），累计图（0）</param>
        /// <param name="min">系列最小值，即第一个数据。</param>
        /// <param name="max">系列最大值，即最后一个数据</param>
        private void drawBar(SeriesPoint[] ponts, int Range, int min, int max)
        {
            // Refills the single bar series. The qualitative scale treats each day, month or year
            // number as its own category rather than as a continuous value.
            XYDiagram diagram = chartControl2.Diagram as XYDiagram;
            Series series = chartControl2.Series[0];
            series.Points.Clear();
            SideBySideBarSeriesView view = series.View as SideBySideBarSeriesView;
            series.ArgumentScaleType = ScaleType.Qualitative;
            series.Label.Visible = false;
            series.Points.AddRange(ponts);
            //下面这些属性和ArgumentScaleType的设置用于防止x轴标签在显示自动旋转
            diagram.AxisX.GridSpacingAuto = false;
            // Turning off automatic spacing and using a spacing of 1 gives every category its own
            // axis label.
            diagram.AxisX.GridSpacing = 1;
            diagram.AxisX.MinorCount = 1;
            diagram.AxisX.Visible = true;
            diagram.AxisX.Range.AlwaysShowZeroLevel = false;
        }

        /// <summary>
        /// 日界面显示
        /// </summary>
        private void labDay_Click(object sender, EventArgs e)
        {
            //选择时间可见
            dateTimeP.Visible = true;
            // Switches to the day curve without querying. The curve keeps whatever `solarRefresh`
            // last drew until the date changes or the next refresh runs.
            pictDate.Visible = true;
            chartControl2.Visible = false;
            chartControl1.Visible = true;
            dateTimeP.CustomFormat = "yyyy-MM-dd";
            // Day mode shows the calendar drop-down for choosing a day.
            dateTimeP.ShowUpDown = false;
            setLabImageAndForeColor(labDay);
        }

        /// <summary>
        /// 月界面显示
        /// </summary>
        private void labMonth_Click(object sender, EventArgs e)
        {
            //选择时间可见
            dateTimeP.Visible = true;
            chartControl2.Visible = true;
            chartControl1.Visible = false;
            pictDate.Visible = true;
            // The picker still holds a full date; `queryMonthElect` reads only its year and month.
            dateTimeP.CustomFormat = "yyyy-MM";
            setLabImageAndForeColor(labMonth);
            queryMonthElect();
        }

        /// <summary>
        /// 年界面显示
        /// </summary>
        private void labYear_Click(object sender, EventArgs e)
        {
            //选择时间可见
            dateTimeP.Visible = true;
            chartControl2.Visible = true;
            chartControl1.Visible = false;
            pictDate.Visible = true;
            // Only the year of the picked date is used by `queryYearElect`.
            dateTimeP.CustomFormat = "yyyy";
            setLabImageAndForeColor(labYear);
            queryYearElect();
        }

        /// <summary>
        /// 总界面显示
        /// </summary>
        private void labTotal_Click(object sender, EventArgs e)
        {
            //选择时间不可见
            dateTimeP.Visible = false;
            chartControl2.Visible = true;//showgraphicdata
            chartControl1.Visible = false;
            pictDate.Visible = false;
            setLabImageAndForeColor(labTotal);
            queryTotalElect(true);
        }

        /// <summary>
        /// 查询月发电量
        /// </summary>
        private void queryMonthElect()
        {
            try
            {
                List<DeviceData> list = new List<DeviceData>();
                List<int> deviceIds = new List<int>();
                // Device IDs for the energy queries come from the database device table.
                list = DeviceDao.getDevices();
                foreach (DeviceData d in list)
                    deviceIds.Add(d.id);
                int year = dateTimeP.Value.Year;
                int month = dateTimeP.Value.Month;
                // One bar slot per calendar day, for example 29 points for a February in a leap
                // year.
                int days = DateTime.DaysInMonth(year, month); //获取该月天数
                // Keyed by day of month starting at 1, so slot i holds day i + 1.
                Dictionary<int, double> dicToday = EnergyDao.getMonthlyEnergy(deviceIds, year, month); //查数据库
                SeriesPoint[] ponts = new SeriesPoint[days];
                for (int i = 0; i < days; i++)
                {
                    double value = 0;
                    if (dicToday.TryGetValue(i + 1, out value))///判断数据库中是否有第i+1天的数据，有的返回值在value
                    {
                        ///添加横纵坐标，横坐标为i+1，ponts中索引是i
                        ponts[i] = new SeriesPoint(i + 1, new double[] { value });
                    }
                    else
                    {
                        ponts[i] = new SeriesPoint((i + 1), new double[] { 0.0 });
                        ponts[i].IsEmpty = true; //不绘制无数据的点
                    }
                }
                // The last three arguments pass the view kind and the first and last day number.
                drawBar(ponts, 2, 1, days);
            }
            catch (Exception ee)
            {
                // On failure a message box appears and the chart keeps the points from the
                // previous view.
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// 查询年发电量
        /// </summary>
        private void queryYearElect()
        {
            List<DeviceData> list = new List<DeviceData>();
            List<int> deviceIds = new List<int>();
            list = DeviceDao.getDevices();
            foreach (DeviceData d in list)
                deviceIds.Add(d.id);
            Dictionary<int, double> dicMonth;
            try
            {
                // Keyed by month number 1–12 for the picked year, giving one bar per month.
                dicMonth = EnergyDao.getYearlyEnergy(deviceIds, dateTimeP.Value.Year);
                SeriesPoint[] ponts = new SeriesPoint[12];
                for (Int32 i = 0; i < 12; i++)
                {
                    double value = 0;
                    if (dicMonth.TryGetValue(i + 1, out value))
                    {
                        ponts[i] = new SeriesPoint((i + 1), new double[] { value });
                    }
                    else
                    {
                        ponts[i] = new SeriesPoint((i + 1), new double[] { 0.0 });
                        ponts[i].IsEmpty = true; //不绘制无数据的点
                    }
                }
                // Draws twelve bars even when some months have no data; those are empty points.
                drawBar(ponts, 1, 1, 12);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// 查询总发电量
        /// </summary>
        private double queryTotalElect(bool flag)
        {

            List<DeviceData> list = new List<DeviceData>();
            List<int> deviceIds = new List<int>();
            list = DeviceDao.getDevices();
            // A five-year window ending with the current year: for year Y it covers Y−4 through Y,
            // giving 5 points.
            int startYear = DateTime.Now.Year - 4;
            int endYear = DateTime.Now.Year;
            Dictionary<int, double> dicYear = null;
            double totalEnergy = 0;
            foreach (DeviceData d in list)
                deviceIds.Add(d.id);
            try
            {
                dicYear = EnergyDao.getSumEnergy(deviceIds, startYear, endYear);//获取各年的发电量
                SeriesPoint[] ponts = new SeriesPoint[endYear - startYear + 1];
                for (Int32 i = 0; i <= endYear - startYear; i++)
                {
                    double value = 0;
                    if (dicYear.TryGetValue(startYear + i, out value))
                    {
                        ponts[i] = new SeriesPoint((startYear + i), new double[] { value });
                    }
                    else
                    {
                        ponts[i] = new SeriesPoint((startYear + i), new double[] { 0.0 });
                        ponts[i].IsEmpty = true; //不绘制无数据的点
                    }
                }
                // With flag false the points are built but not drawn, which is how `calculateData`
                // gets the current year's energy without touching the chart.
                if (flag) drawBar(ponts, 0, startYear, endYear);
            }
            catch (Exception)
            {
                MessageBox.Show(iString.energy_queryError, iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // A missing current-year entry leaves `totalEnergy` at 0, because a failed
            // `TryGetValue` sets its out value to the default.
            if (dicYear != null)
                dicYear.TryGetValue(endYear, out totalEnergy);

            return Math.Round(totalEnergy,2);
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        private void chartControl2_MouseMove(object sender, MouseEventArgs e)
        {
            // Hit-tests the cursor to find the bar under it, if any.
            ChartHitInfo hit = chartControl2.CalcHitInfo(e.Location);
            StringBuilder builder = new StringBuilder();

            //if this is a series point, then construct a string with the point coordinates
            //and a series name
            if (hit.SeriesPoint != null)
            {
                // The active tab is found from the labels' white `ForeColor`. Total shows the year
                // number, Year shows the picked year with a zero-padded month (month 3 gives
                // "YYYY-03"), and Month shows the full date.
                if (labTotal.ForeColor == Color.FromArgb(255, 255, 255))//如果为总图，提示年份
                {
                    builder.AppendLine(" " + hit.SeriesPoint.Argument);
                }
                else if (labYear.ForeColor == Color.FromArgb(255, 255, 255))//如果为年图，提示年月坐标
                {
                    int year = dateTimeP.Value.Year;
                    string str = string.Format("{0}-{1}", year.ToString(), hit.SeriesPoint.Argument.ToString().PadLeft(2, '0'));
                    builder.AppendLine(" " + str);
                }
                else//月图，提示年月日坐标
                {
                    int year = dateTimeP.Value.Year;
                    int month = dateTimeP.Value.Month;
                    string str = string.Format("{0}-{1}-{2}", year.ToString(), month.ToString().PadLeft(2, '0'), hit.SeriesPoint.Argument.ToString().PadLeft(2, '0'));
                    builder.AppendLine(" " + str);
                }
                // Empty points, meaning no stored data, show only the date line with no energy
                // value.
                if (!hit.SeriesPoint.IsEmpty)
                {
                    builder.AppendLine(iString.energy_energy + "[KWh]: " + hit.SeriesPoint.Values[0]);
                }
            }

            //if any string has been constructed, show the tooltip with the string
            //otherwise, hide the tooltip.
            if (builder.Length > 0)
                this.toolTipController.ShowHint(builder.ToString(), chartControl1.PointToScreen(e.Location));
            else
                this.toolTipController.HideHint();
        }

        private void dateTimeP_ValueChanged(object sender, EventArgs e)
        {
            // Only in Day mode does the date matter for the curve. `powerFlag` is true when the
            // picked day is today, and `solarRefresh` then also recomputes and repaints all
            // station totals.
            if (labDay.ForeColor == Color.FromArgb(255, 255, 255))
            {
                if ((dateTimeP.Value.Year == DateTime.Now.Year) && (dateTimeP.Value.Month == DateTime.Now.Month)
                    && (dateTimeP.Value.Day == DateTime.Now.Day))
                    powerFlag = true;
                else
                    powerFlag = false;
                this.solarRefresh();
            }
            // A separate `if`, so after the Day branch this chain is still checked; it finds no
            // other tab white and does nothing.
            if (labMonth.ForeColor == Color.FromArgb(255, 255, 255))
                queryMonthElect();
            else if (labYear.ForeColor == Color.FromArgb(255, 255, 255))
                queryYearElect();
            else if (labTotal.ForeColor == Color.FromArgb(255, 255, 255))
                queryTotalElect(true);
        }
        #endregion



    }
}
