namespace QualeRo.Menu
{
    partial class FormBatchExport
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
            this.labRecord = new System.Windows.Forms.Label();
            this.cbDataType = new System.Windows.Forms.ComboBox();
            this.labDate = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.btExport = new System.Windows.Forms.Button();
            this.clbDeviceList = new System.Windows.Forms.CheckedListBox();
            this.cbSelectAll = new System.Windows.Forms.CheckBox();
            this.labDateSpan = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labRecord
            // 
            this.labRecord.AutoSize = true;
            this.labRecord.Location = new System.Drawing.Point(12, 9);
            this.labRecord.Name = "labRecord";
            this.labRecord.Size = new System.Drawing.Size(41, 12);
            this.labRecord.TabIndex = 0;
            this.labRecord.Text = "记录：";
            // 
            // cbDataType
            // 
            this.cbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataType.FormattingEnabled = true;
            this.cbDataType.Location = new System.Drawing.Point(68, 25);
            this.cbDataType.Name = "cbDataType";
            this.cbDataType.Size = new System.Drawing.Size(121, 20);
            this.cbDataType.TabIndex = 1;
            // 
            // labDate
            // 
            this.labDate.AutoSize = true;
            this.labDate.Location = new System.Drawing.Point(207, 9);
            this.labDate.Name = "labDate";
            this.labDate.Size = new System.Drawing.Size(41, 12);
            this.labDate.TabIndex = 2;
            this.labDate.Text = "日期：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(394, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "~";
            // 
            // dtpBegin
            // 
            this.dtpBegin.Location = new System.Drawing.Point(266, 23);
            this.dtpBegin.Name = "dtpBegin";
            this.dtpBegin.Size = new System.Drawing.Size(117, 21);
            this.dtpBegin.TabIndex = 4;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(417, 22);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(117, 21);
            this.dtpEnd.TabIndex = 5;
            // 
            // btExport
            // 
            this.btExport.Location = new System.Drawing.Point(458, 228);
            this.btExport.Name = "btExport";
            this.btExport.Size = new System.Drawing.Size(75, 23);
            this.btExport.TabIndex = 8;
            this.btExport.Text = "导出";
            this.btExport.UseVisualStyleBackColor = true;
            this.btExport.Click += new System.EventHandler(this.btExport_Click);
            // 
            // clbDeviceList
            // 
            this.clbDeviceList.FormattingEnabled = true;
            this.clbDeviceList.Items.AddRange(new object[] {
            "设备1",
            "设备1",
            "设备1设备",
            "设备1",
            "设备1",
            "设备1设备1",
            "设备1",
            "设备1",
            "设备1设备",
            "设备1",
            "设备1",
            "设备1设备1",
            "设备1",
            "设备1",
            "设备1设备",
            "设备1",
            "设备1",
            "设备1设备1",
            "设备1",
            "设备1",
            "设备1设备",
            "设备1",
            "设备1",
            "设备1设备1"});
            this.clbDeviceList.Location = new System.Drawing.Point(14, 77);
            this.clbDeviceList.MultiColumn = true;
            this.clbDeviceList.Name = "clbDeviceList";
            this.clbDeviceList.Size = new System.Drawing.Size(519, 132);
            this.clbDeviceList.TabIndex = 9;
            // 
            // cbSelectAll
            // 
            this.cbSelectAll.AutoSize = true;
            this.cbSelectAll.Checked = true;
            this.cbSelectAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSelectAll.Location = new System.Drawing.Point(16, 55);
            this.cbSelectAll.Name = "cbSelectAll";
            this.cbSelectAll.Size = new System.Drawing.Size(48, 16);
            this.cbSelectAll.TabIndex = 10;
            this.cbSelectAll.Text = "全选";
            this.cbSelectAll.UseVisualStyleBackColor = true;
            this.cbSelectAll.CheckedChanged += new System.EventHandler(this.cbSelectAll_CheckedChanged);
            // 
            // labDateSpan
            // 
            this.labDateSpan.AutoSize = true;
            this.labDateSpan.ForeColor = System.Drawing.Color.DimGray;
            this.labDateSpan.Location = new System.Drawing.Point(376, 54);
            this.labDateSpan.Name = "labDateSpan";
            this.labDateSpan.Size = new System.Drawing.Size(155, 12);
            this.labDateSpan.TabIndex = 11;
            this.labDateSpan.Text = "注意：最大支持时间跨度7天";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(15, 227);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(360, 23);
            this.progressBar1.TabIndex = 12;
            // 
            // FormBatchExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 263);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.labDateSpan);
            this.Controls.Add(this.cbSelectAll);
            this.Controls.Add(this.clbDeviceList);
            this.Controls.Add(this.btExport);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.dtpBegin);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labDate);
            this.Controls.Add(this.cbDataType);
            this.Controls.Add(this.labRecord);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormBatchExport";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量导出";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBatchExport_FormClosing);
            this.Load += new System.EventHandler(this.FormBatchExport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labRecord;
        private System.Windows.Forms.ComboBox cbDataType;
        private System.Windows.Forms.Label labDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpBegin;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Button btExport;
        private System.Windows.Forms.CheckedListBox clbDeviceList;
        private System.Windows.Forms.CheckBox cbSelectAll;
        private System.Windows.Forms.Label labDateSpan;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
