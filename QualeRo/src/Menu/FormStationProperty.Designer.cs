namespace QualeRo.Menu
{
    partial class FormStationProperty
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labDeviceNum = new System.Windows.Forms.Label();
            this.lbDeviceCount = new System.Windows.Forms.Label();
            this.labStationCapt = new System.Windows.Forms.Label();
            this.lbStationValume = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labDataSize = new System.Windows.Forms.Label();
            this.lbDataSize = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labDeviceNum
            // 
            this.labDeviceNum.AutoSize = true;
            this.labDeviceNum.Location = new System.Drawing.Point(36, 33);
            this.labDeviceNum.Name = "labDeviceNum";
            this.labDeviceNum.Size = new System.Drawing.Size(65, 12);
            this.labDeviceNum.TabIndex = 0;
            this.labDeviceNum.Text = "设备个数：";
            // 
            // lbDeviceCount
            // 
            this.lbDeviceCount.AutoSize = true;
            this.lbDeviceCount.Location = new System.Drawing.Point(143, 33);
            this.lbDeviceCount.Name = "lbDeviceCount";
            this.lbDeviceCount.Size = new System.Drawing.Size(41, 12);
            this.lbDeviceCount.TabIndex = 0;
            this.lbDeviceCount.Text = "label1";
            // 
            // labStationCapt
            // 
            this.labStationCapt.AutoSize = true;
            this.labStationCapt.Location = new System.Drawing.Point(36, 75);
            this.labStationCapt.Name = "labStationCapt";
            this.labStationCapt.Size = new System.Drawing.Size(65, 12);
            this.labStationCapt.TabIndex = 0;
            this.labStationCapt.Text = "电站容量：";
            // 
            // lbStationValume
            // 
            this.lbStationValume.AutoSize = true;
            this.lbStationValume.Location = new System.Drawing.Point(143, 75);
            this.lbStationValume.Name = "lbStationValume";
            this.lbStationValume.Size = new System.Drawing.Size(41, 12);
            this.lbStationValume.TabIndex = 0;
            this.lbStationValume.Text = "label1";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label9.Location = new System.Drawing.Point(7, 110);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(235, 1);
            this.label9.TabIndex = 1;
            this.label9.Text = "label9";
            // 
            // labDataSize
            // 
            this.labDataSize.AutoSize = true;
            this.labDataSize.Location = new System.Drawing.Point(36, 133);
            this.labDataSize.Name = "labDataSize";
            this.labDataSize.Size = new System.Drawing.Size(101, 12);
            this.labDataSize.TabIndex = 0;
            this.labDataSize.Text = "电站数据库大小：";
            // 
            // lbDataSize
            // 
            this.lbDataSize.AutoSize = true;
            this.lbDataSize.Location = new System.Drawing.Point(143, 133);
            this.lbDataSize.Name = "lbDataSize";
            this.lbDataSize.Size = new System.Drawing.Size(41, 12);
            this.lbDataSize.TabIndex = 0;
            this.lbDataSize.Text = "label1";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(145, 197);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FormStationProperty
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(246, 232);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbDeviceCount);
            this.Controls.Add(this.lbStationValume);
            this.Controls.Add(this.lbDataSize);
            this.Controls.Add(this.labDataSize);
            this.Controls.Add(this.labStationCapt);
            this.Controls.Add(this.labDeviceNum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStationProperty";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "电站属性";
            this.Load += new System.EventHandler(this.FormStationProperty_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labDeviceNum;
        private System.Windows.Forms.Label lbDeviceCount;
        private System.Windows.Forms.Label labStationCapt;
        private System.Windows.Forms.Label lbStationValume;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labDataSize;
        private System.Windows.Forms.Label lbDataSize;
        private System.Windows.Forms.Button btnOk;
    }
}
