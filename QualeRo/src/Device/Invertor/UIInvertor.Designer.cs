namespace QualeRo.Device.Invertor
{
    partial class UIInvertor
    {
     
        private System.Windows.Forms.PictureBox pictConectState;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label labActivePower;
        private System.Windows.Forms.Label labDayEnergy;
        private System.Windows.Forms.Label labTotalEnergy;


        private System.Windows.Forms.Label labActiveValue;
        private System.Windows.Forms.Label labDayEnergyVal;
        private System.Windows.Forms.Label labTotalEnergyVal;

        private System.Windows.Forms.Panel panSysState;
        private System.Windows.Forms.Label labSystemState;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labSystem;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label labCO2Reduc;
        private System.Windows.Forms.Label labCO2ReduceVal;
        private System.Windows.Forms.Label labSO2Reduce;
        private System.Windows.Forms.Label labSO2ReduceVal;
        private System.Windows.Forms.Label labRealLine;
        private System.Windows.Forms.Label labRealData;

        private DevExpress.XtraCharts.ChartControl chartControl1;
        private System.Windows.Forms.Panel lineAndData;
        private System.Windows.Forms.Label labWarn;
        private System.ComponentModel.IContainer components = null;


        protected override void Dispose(bool disposing) {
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
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.StackedSplineAreaSeriesView stackedSplineAreaSeriesView1 = new DevExpress.XtraCharts.StackedSplineAreaSeriesView();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UIInvertor));
            this.lineAndData = new System.Windows.Forms.Panel();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.labRealData = new System.Windows.Forms.Label();
            this.labRealLine = new System.Windows.Forms.Label();
            this.labSO2ReduceVal = new System.Windows.Forms.Label();
            this.labSO2Reduce = new System.Windows.Forms.Label();
            this.labCO2ReduceVal = new System.Windows.Forms.Label();
            this.labCO2Reduc = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labSystem = new System.Windows.Forms.Label();
            this.panSysState = new System.Windows.Forms.Panel();
            this.labWarn = new System.Windows.Forms.Label();
            this.pictConectState = new System.Windows.Forms.PictureBox();
            this.labSystemState = new System.Windows.Forms.Label();
            this.labTotalEnergy = new System.Windows.Forms.Label();
            this.labDayEnergy = new System.Windows.Forms.Label();
            this.labTotalEnergyVal = new System.Windows.Forms.Label();
            this.labDayEnergyVal = new System.Windows.Forms.Label();
            this.labActiveValue = new System.Windows.Forms.Label();
            this.labActivePower = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedSplineAreaSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.panel2.SuspendLayout();
            this.panSysState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictConectState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // lineAndData
            // 
            this.lineAndData.BackColor = System.Drawing.Color.Transparent;
            this.lineAndData.Location = new System.Drawing.Point(0, 224);
            this.lineAndData.Name = "lineAndData";
            this.lineAndData.Size = new System.Drawing.Size(799, 328);
            this.lineAndData.TabIndex = 15;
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
            this.chartControl1.Location = new System.Drawing.Point(11, 229);
            this.chartControl1.Name = "chartControl1";
            pointSeriesLabel1.LineVisible = true;
            series1.Label = pointSeriesLabel1;
            series1.Name = "Series 1";
            series1.View = stackedSplineAreaSeriesView1;
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            sideBySideBarSeriesLabel1.LineVisible = true;
            this.chartControl1.SeriesTemplate.Label = sideBySideBarSeriesLabel1;
            this.chartControl1.Size = new System.Drawing.Size(690, 284);
            this.chartControl1.TabIndex = 3;
            this.chartControl1.Visible = false;
            // 
            // labRealData
            // 
            this.labRealData.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labRealData.Image = ((System.Drawing.Image)(resources.GetObject("labRealData.Image")));
            this.labRealData.Location = new System.Drawing.Point(86, 192);
            this.labRealData.Name = "labRealData";
            this.labRealData.Size = new System.Drawing.Size(73, 29);
            this.labRealData.TabIndex = 14;
            this.labRealData.Text = "实时数据";
            this.labRealData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labRealData.Click += new System.EventHandler(this.labRealData_Click);
            // 
            // labRealLine
            // 
            this.labRealLine.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labRealLine.Image = ((System.Drawing.Image)(resources.GetObject("labRealLine.Image")));
            this.labRealLine.Location = new System.Drawing.Point(14, 192);
            this.labRealLine.Name = "labRealLine";
            this.labRealLine.Size = new System.Drawing.Size(73, 29);
            this.labRealLine.TabIndex = 13;
            this.labRealLine.Text = "功率曲线";
            this.labRealLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labRealLine.Click += new System.EventHandler(this.labRealLine_Click);
            // 
            // labSO2ReduceVal
            // 
            this.labSO2ReduceVal.AutoSize = true;
            this.labSO2ReduceVal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labSO2ReduceVal.Location = new System.Drawing.Point(739, 169);
            this.labSO2ReduceVal.Name = "labSO2ReduceVal";
            this.labSO2ReduceVal.Size = new System.Drawing.Size(34, 16);
            this.labSO2ReduceVal.TabIndex = 11;
            this.labSO2ReduceVal.Text = "1.2T";
            // 
            // labSO2Reduce
            // 
            this.labSO2Reduce.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labSO2Reduce.Location = new System.Drawing.Point(667, 170);
            this.labSO2Reduce.Name = "labSO2Reduce";
            this.labSO2Reduce.Size = new System.Drawing.Size(77, 17);
            this.labSO2Reduce.TabIndex = 11;
            this.labSO2Reduce.Text = "减排：";
            // 
            // labCO2ReduceVal
            // 
            this.labCO2ReduceVal.AutoSize = true;
            this.labCO2ReduceVal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labCO2ReduceVal.Location = new System.Drawing.Point(560, 170);
            this.labCO2ReduceVal.Name = "labCO2ReduceVal";
            this.labCO2ReduceVal.Size = new System.Drawing.Size(34, 16);
            this.labCO2ReduceVal.TabIndex = 11;
            this.labCO2ReduceVal.Text = "1.0T";
            // 
            // labCO2Reduc
            // 
            this.labCO2Reduc.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labCO2Reduc.Location = new System.Drawing.Point(488, 170);
            this.labCO2Reduc.Name = "labCO2Reduc";
            this.labCO2Reduc.Size = new System.Drawing.Size(77, 17);
            this.labCO2Reduc.TabIndex = 11;
            this.labCO2Reduc.Text = "减排：";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(626, 166);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(38, 24);
            this.pictureBox6.TabIndex = 10;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(447, 166);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(38, 24);
            this.pictureBox5.TabIndex = 10;
            this.pictureBox5.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.labSystem);
            this.panel2.Location = new System.Drawing.Point(29, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(77, 25);
            this.panel2.TabIndex = 9;
            // 
            // labSystem
            // 
            this.labSystem.AutoSize = true;
            this.labSystem.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labSystem.Location = new System.Drawing.Point(0, 0);
            this.labSystem.Name = "labSystem";
            this.labSystem.Size = new System.Drawing.Size(74, 21);
            this.labSystem.TabIndex = 10;
            this.labSystem.Text = "系统状态";
            this.labSystem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panSysState
            // 
            this.panSysState.Controls.Add(this.labWarn);
            this.panSysState.Controls.Add(this.pictConectState);
            this.panSysState.Controls.Add(this.labSystemState);
            this.panSysState.Location = new System.Drawing.Point(11, 14);
            this.panSysState.Name = "panSysState";
            this.panSysState.Size = new System.Drawing.Size(140, 141);
            this.panSysState.TabIndex = 8;
            this.panSysState.Paint += new System.Windows.Forms.PaintEventHandler(this.panSysState_Paint);
            // 
            // labWarn
            // 
            this.labWarn.Location = new System.Drawing.Point(98, 10);
            this.labWarn.Name = "labWarn";
            this.labWarn.Size = new System.Drawing.Size(38, 38);
            this.labWarn.TabIndex = 7;
            this.labWarn.Click += new System.EventHandler(this.labRealData_Click);
            this.labWarn.MouseLeave += new System.EventHandler(this.labWarn_MouseLeave);
            this.labWarn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labWarn_MouseMove);
            // 
            // pictConectState
            // 
            this.pictConectState.Image = ((System.Drawing.Image)(resources.GetObject("pictConectState.Image")));
            this.pictConectState.Location = new System.Drawing.Point(47, 40);
            this.pictConectState.Name = "pictConectState";
            this.pictConectState.Size = new System.Drawing.Size(45, 45);
            this.pictConectState.TabIndex = 4;
            this.pictConectState.TabStop = false;
            // 
            // labSystemState
            // 
            this.labSystemState.BackColor = System.Drawing.Color.Transparent;
            this.labSystemState.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labSystemState.ForeColor = System.Drawing.Color.Transparent;
            this.labSystemState.Location = new System.Drawing.Point(0, 103);
            this.labSystemState.Name = "labSystemState";
            this.labSystemState.Size = new System.Drawing.Size(140, 21);
            this.labSystemState.TabIndex = 6;
            this.labSystemState.Text = "正在读取";
            this.labSystemState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labTotalEnergy
            // 
            this.labTotalEnergy.AutoSize = true;
            this.labTotalEnergy.BackColor = System.Drawing.Color.White;
            this.labTotalEnergy.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTotalEnergy.ForeColor = System.Drawing.Color.White;
            this.labTotalEnergy.Location = new System.Drawing.Point(591, 19);
            this.labTotalEnergy.Name = "labTotalEnergy";
            this.labTotalEnergy.Size = new System.Drawing.Size(74, 21);
            this.labTotalEnergy.TabIndex = 7;
            this.labTotalEnergy.Text = "总发电量";
            // 
            // labDayEnergy
            // 
            this.labDayEnergy.AutoSize = true;
            this.labDayEnergy.BackColor = System.Drawing.Color.White;
            this.labDayEnergy.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labDayEnergy.ForeColor = System.Drawing.Color.White;
            this.labDayEnergy.Location = new System.Drawing.Point(383, 19);
            this.labDayEnergy.Name = "labDayEnergy";
            this.labDayEnergy.Size = new System.Drawing.Size(74, 21);
            this.labDayEnergy.TabIndex = 7;
            this.labDayEnergy.Text = "日发电量";
            // 
            // labTotalEnergyVal
            // 
            this.labTotalEnergyVal.BackColor = System.Drawing.Color.White;
            this.labTotalEnergyVal.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTotalEnergyVal.ForeColor = System.Drawing.Color.White;
            this.labTotalEnergyVal.Location = new System.Drawing.Point(588, 117);
            this.labTotalEnergyVal.Name = "labTotalEnergyVal";
            this.labTotalEnergyVal.Size = new System.Drawing.Size(184, 28);
            this.labTotalEnergyVal.TabIndex = 6;
            this.labTotalEnergyVal.Text = "正在读取";
            this.labTotalEnergyVal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labDayEnergyVal
            // 
            this.labDayEnergyVal.BackColor = System.Drawing.Color.White;
            this.labDayEnergyVal.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labDayEnergyVal.ForeColor = System.Drawing.Color.White;
            this.labDayEnergyVal.Location = new System.Drawing.Point(379, 117);
            this.labDayEnergyVal.Name = "labDayEnergyVal";
            this.labDayEnergyVal.Size = new System.Drawing.Size(185, 28);
            this.labDayEnergyVal.TabIndex = 6;
            this.labDayEnergyVal.Text = "正在读取";
            this.labDayEnergyVal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labActiveValue
            // 
            this.labActiveValue.BackColor = System.Drawing.Color.White;
            this.labActiveValue.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labActiveValue.ForeColor = System.Drawing.Color.White;
            this.labActiveValue.Location = new System.Drawing.Point(172, 117);
            this.labActiveValue.Name = "labActiveValue";
            this.labActiveValue.Size = new System.Drawing.Size(186, 28);
            this.labActiveValue.TabIndex = 6;
            this.labActiveValue.Text = "正在读取";
            this.labActiveValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labActivePower
            // 
            this.labActivePower.AutoSize = true;
            this.labActivePower.BackColor = System.Drawing.Color.White;
            this.labActivePower.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labActivePower.ForeColor = System.Drawing.Color.White;
            this.labActivePower.Location = new System.Drawing.Point(173, 19);
            this.labActivePower.Name = "labActivePower";
            this.labActivePower.Size = new System.Drawing.Size(74, 21);
            this.labActivePower.TabIndex = 6;
            this.labActivePower.Text = "有效功率";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(582, 14);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(190, 141);
            this.pictureBox4.TabIndex = 5;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(375, 14);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(190, 141);
            this.pictureBox3.TabIndex = 5;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(168, 14);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(190, 141);
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // UIInvertor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lineAndData);
            this.Controls.Add(this.chartControl1);
            this.Controls.Add(this.labRealData);
            this.Controls.Add(this.labRealLine);
            this.Controls.Add(this.labSO2ReduceVal);
            this.Controls.Add(this.labSO2Reduce);
            this.Controls.Add(this.labCO2ReduceVal);
            this.Controls.Add(this.labCO2Reduc);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panSysState);
            this.Controls.Add(this.labTotalEnergy);
            this.Controls.Add(this.labDayEnergy);
            this.Controls.Add(this.labTotalEnergyVal);
            this.Controls.Add(this.labDayEnergyVal);
            this.Controls.Add(this.labActiveValue);
            this.Controls.Add(this.labActivePower);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Name = "UIInvertor";
            this.Size = new System.Drawing.Size(799, 553);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedSplineAreaSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panSysState.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictConectState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
