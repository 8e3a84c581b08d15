using Model;
using System;
using DevExpress.XtraCharts;

namespace QualeRo.Device.Invertor
{
    partial class UIPowerLine
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UIPowerLine));
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.StackedSplineAreaSeriesView stackedSplineAreaSeriesView1 = new DevExpress.XtraCharts.StackedSplineAreaSeriesView();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel3 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.picteDate = new System.Windows.Forms.PictureBox();
            this.labYear = new System.Windows.Forms.Label();
            this.labTotal = new System.Windows.Forms.Label();
            this.labMonth = new System.Windows.Forms.Label();
            this.labDay = new System.Windows.Forms.Label();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.chartControl2 = new DevExpress.XtraCharts.ChartControl();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picteDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedSplineAreaSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.picteDate);
            this.panel1.Location = new System.Drawing.Point(292, 283);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(164, 33);
            this.panel1.TabIndex = 15;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(32, 3);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(127, 26);
            this.dateTimePicker1.TabIndex = 11;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // picteDate
            // 
            this.picteDate.Image = ((System.Drawing.Image)(resources.GetObject("picteDate.Image")));
            this.picteDate.Location = new System.Drawing.Point(1, 3);
            this.picteDate.Name = "picteDate";
            this.picteDate.Size = new System.Drawing.Size(34, 26);
            this.picteDate.TabIndex = 14;
            this.picteDate.TabStop = false;
            // 
            // labYear
            // 
            this.labYear.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labYear.Image = ((System.Drawing.Image)(resources.GetObject("labYear.Image")));
            this.labYear.Location = new System.Drawing.Point(710, 139);
            this.labYear.Name = "labYear";
            this.labYear.Size = new System.Drawing.Size(72, 30);
            this.labYear.TabIndex = 9;
            this.labYear.Text = "年";
            this.labYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labYear.Click += new System.EventHandler(this.labYear_Click);
            // 
            // labTotal
            // 
            this.labTotal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTotal.Image = ((System.Drawing.Image)(resources.GetObject("labTotal.Image")));
            this.labTotal.Location = new System.Drawing.Point(710, 197);
            this.labTotal.Name = "labTotal";
            this.labTotal.Size = new System.Drawing.Size(72, 30);
            this.labTotal.TabIndex = 8;
            this.labTotal.Text = "总";
            this.labTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labTotal.Click += new System.EventHandler(this.labTotal_Click);
            // 
            // labMonth
            // 
            this.labMonth.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labMonth.Image = ((System.Drawing.Image)(resources.GetObject("labMonth.Image")));
            this.labMonth.Location = new System.Drawing.Point(710, 81);
            this.labMonth.Name = "labMonth";
            this.labMonth.Size = new System.Drawing.Size(72, 30);
            this.labMonth.TabIndex = 7;
            this.labMonth.Text = "月";
            this.labMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labMonth.Click += new System.EventHandler(this.labMonth_Click);
            // 
            // labDay
            // 
            this.labDay.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labDay.Image = ((System.Drawing.Image)(resources.GetObject("labDay.Image")));
            this.labDay.Location = new System.Drawing.Point(710, 23);
            this.labDay.Name = "labDay";
            this.labDay.Size = new System.Drawing.Size(72, 30);
            this.labDay.TabIndex = 6;
            this.labDay.Text = "日";
            this.labDay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labDay.Click += new System.EventHandler(this.labDay_Click);
            // 
            // chartControl1
            // 
            this.chartControl1.AppearanceName = "Light";
            xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControl1.Diagram = xyDiagram1;
            this.chartControl1.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
            this.chartControl1.Location = new System.Drawing.Point(12, 1);
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.PaletteName = "Median";
            this.chartControl1.RuntimeSeriesSelectionMode = DevExpress.XtraCharts.SeriesSelectionMode.Series;
            sideBySideBarSeriesLabel1.LineVisible = true;
            series1.Label = sideBySideBarSeriesLabel1;
            series1.Name = "Series 1";
            sideBySideBarSeriesView1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            series1.View = sideBySideBarSeriesView1;
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            sideBySideBarSeriesLabel2.LineVisible = true;
            this.chartControl1.SeriesTemplate.Label = sideBySideBarSeriesLabel2;
            this.chartControl1.Size = new System.Drawing.Size(684, 264);
            this.chartControl1.TabIndex = 12;
            this.chartControl1.Visible = false;
            this.chartControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartControl1_MouseMove);
            // 
            // chartControl2
            // 
            xyDiagram2.AxisX.Range.ScrollingRange.SideMarginsEnabled = false;
            xyDiagram2.AxisX.Range.SideMarginsEnabled = false;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram2.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControl2.Diagram = xyDiagram2;
            this.chartControl2.Location = new System.Drawing.Point(12, 1);
            this.chartControl2.Name = "chartControl2";
            pointSeriesLabel1.LineVisible = true;
            series2.Label = pointSeriesLabel1;
            series2.Name = "Series 1";
            series2.View = stackedSplineAreaSeriesView1;
            this.chartControl2.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series2};
            sideBySideBarSeriesLabel3.LineVisible = true;
            this.chartControl2.SeriesTemplate.Label = sideBySideBarSeriesLabel3;
            this.chartControl2.Size = new System.Drawing.Size(684, 264);
            this.chartControl2.TabIndex = 13;
            // 
            // UIPowerLine
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labYear);
            this.Controls.Add(this.labTotal);
            this.Controls.Add(this.labMonth);
            this.Controls.Add(this.labDay);
            this.Controls.Add(this.chartControl1);
            this.Controls.Add(this.chartControl2);
            this.Name = "UIPowerLine";
            this.Size = new System.Drawing.Size(799, 328);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picteDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedSplineAreaSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label labDay;
        private System.Windows.Forms.Label labMonth;
        private System.Windows.Forms.Label labTotal;
        private System.Windows.Forms.Label labYear;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private DevExpress.XtraCharts.ChartControl chartControl2;
        private System.Windows.Forms.PictureBox picteDate;
        private System.Windows.Forms.Panel panel1;
    }
}
