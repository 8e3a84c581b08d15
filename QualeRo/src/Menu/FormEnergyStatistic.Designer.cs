namespace QualeRo.Menu
{
    partial class FormEnergyStatistic
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.cbDevice = new System.Windows.Forms.ComboBox();
            this.label = new System.Windows.Forms.Label();
            this.btYear = new System.Windows.Forms.Button();
            this.btMonth = new System.Windows.Forms.Button();
            this.btSum = new System.Windows.Forms.Button();
            this.cbYear = new System.Windows.Forms.ComboBox();
            this.cbMonth = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).BeginInit();
            this.SuspendLayout();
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
            xyDiagram1.PaneLayoutDirection = DevExpress.XtraCharts.PaneLayoutDirection.Horizontal;
            this.chartControl1.Diagram = xyDiagram1;
            this.chartControl1.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
            this.chartControl1.Location = new System.Drawing.Point(-5, 36);
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.PaletteName = "Median";
            this.chartControl1.RuntimeSeriesSelectionMode = DevExpress.XtraCharts.SeriesSelectionMode.Point;
            sideBySideBarSeriesLabel1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Hatch;
            sideBySideBarSeriesLabel1.LineVisible = true;
            series1.Label = sideBySideBarSeriesLabel1;
            series1.Name = "Series 1";
            sideBySideBarSeriesView1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            series1.View = sideBySideBarSeriesView1;
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            sideBySideBarSeriesLabel2.LineVisible = true;
            this.chartControl1.SeriesTemplate.Label = sideBySideBarSeriesLabel2;
            this.chartControl1.Size = new System.Drawing.Size(678, 441);
            this.chartControl1.TabIndex = 0;
            this.chartControl1.MouseLeave += new System.EventHandler(this.chartControl1_MouseLeave);
            this.chartControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartControl1_MouseMove);
            // 
            // cbDevice
            // 
            this.cbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDevice.FormattingEnabled = true;
            this.cbDevice.Location = new System.Drawing.Point(61, 10);
            this.cbDevice.Name = "cbDevice";
            this.cbDevice.Size = new System.Drawing.Size(115, 20);
            this.cbDevice.TabIndex = 2;
            this.cbDevice.SelectionChangeCommitted += new System.EventHandler(this.cbDevice_SelectionChangeCommitted);
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(10, 15);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(29, 12);
            this.label.TabIndex = 3;
            this.label.Text = "设备";
            // 
            // btYear
            // 
            this.btYear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(113)))), ((int)(((byte)(186)))));
            this.btYear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btYear.FlatAppearance.BorderSize = 0;
            this.btYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btYear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(195)))), ((int)(((byte)(232)))));
            this.btYear.Location = new System.Drawing.Point(267, 8);
            this.btYear.Name = "btYear";
            this.btYear.Size = new System.Drawing.Size(52, 23);
            this.btYear.TabIndex = 5;
            this.btYear.Text = "年";
            this.btYear.UseVisualStyleBackColor = false;
            this.btYear.Click += new System.EventHandler(this.btYear_Click);
            this.btYear.MouseLeave += new System.EventHandler(this.Tab_MouseLeave);
            this.btYear.MouseHover += new System.EventHandler(this.Tab_MouseHover);
            // 
            // btMonth
            // 
            this.btMonth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(113)))), ((int)(((byte)(186)))));
            this.btMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btMonth.FlatAppearance.BorderSize = 0;
            this.btMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btMonth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(195)))), ((int)(((byte)(232)))));
            this.btMonth.Location = new System.Drawing.Point(318, 8);
            this.btMonth.Name = "btMonth";
            this.btMonth.Size = new System.Drawing.Size(52, 23);
            this.btMonth.TabIndex = 5;
            this.btMonth.Text = "月";
            this.btMonth.UseVisualStyleBackColor = false;
            this.btMonth.Click += new System.EventHandler(this.btMonth_Click);
            this.btMonth.MouseLeave += new System.EventHandler(this.Tab_MouseLeave);
            this.btMonth.MouseHover += new System.EventHandler(this.Tab_MouseHover);
            // 
            // btSum
            // 
            this.btSum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(160)))), ((int)(((byte)(232)))));
            this.btSum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSum.FlatAppearance.BorderSize = 0;
            this.btSum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.btSum.Location = new System.Drawing.Point(219, 8);
            this.btSum.Name = "btSum";
            this.btSum.Size = new System.Drawing.Size(52, 23);
            this.btSum.TabIndex = 5;
            this.btSum.Text = "总";
            this.btSum.UseVisualStyleBackColor = false;
            this.btSum.Click += new System.EventHandler(this.btSum_Click);
            this.btSum.MouseLeave += new System.EventHandler(this.Tab_MouseLeave);
            this.btSum.MouseHover += new System.EventHandler(this.Tab_MouseHover);
            // 
            // cbYear
            // 
            this.cbYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbYear.FormattingEnabled = true;
            this.cbYear.Location = new System.Drawing.Point(404, 9);
            this.cbYear.Name = "cbYear";
            this.cbYear.Size = new System.Drawing.Size(72, 20);
            this.cbYear.TabIndex = 6;
            this.cbYear.SelectionChangeCommitted += new System.EventHandler(this.cbYear_SelectionChangeCommitted);
            // 
            // cbMonth
            // 
            this.cbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMonth.FormattingEnabled = true;
            this.cbMonth.Location = new System.Drawing.Point(476, 9);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new System.Drawing.Size(59, 20);
            this.cbMonth.TabIndex = 7;
            this.cbMonth.SelectionChangeCommitted += new System.EventHandler(this.cbMonth_SelectionChangeCommitted);
            // 
            // FormEnergyStatistic
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(675, 481);
            this.Controls.Add(this.cbMonth);
            this.Controls.Add(this.cbYear);
            this.Controls.Add(this.btSum);
            this.Controls.Add(this.btMonth);
            this.Controls.Add(this.btYear);
            this.Controls.Add(this.label);
            this.Controls.Add(this.cbDevice);
            this.Controls.Add(this.chartControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEnergyStatistic";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发电量统计";
            this.Load += new System.EventHandler(this.FormEnergyStatistic_Load);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraCharts.ChartControl chartControl1;
        private System.Windows.Forms.ComboBox cbDevice;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Button btYear;
        private System.Windows.Forms.Button btMonth;
        private System.Windows.Forms.Button btSum;
        private System.Windows.Forms.ComboBox cbYear;
        private System.Windows.Forms.ComboBox cbMonth;
    }
}
