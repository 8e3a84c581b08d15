namespace QualeRo.Menu
{
    partial class FormBatchEditDeviceName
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

        private void InitializeComponent()
        {
            this.btnStartTranst = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.clbDeviceList = new System.Windows.Forms.CheckedListBox();
            this.cbSelectAll = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnStartTranst
            // 
            this.btnStartTranst.Location = new System.Drawing.Point(303, 208);
            this.btnStartTranst.Name = "btnStartTranst";
            this.btnStartTranst.Size = new System.Drawing.Size(75, 27);
            this.btnStartTranst.TabIndex = 0;
            this.btnStartTranst.Text = " 确定(&Y)";
            this.btnStartTranst.UseVisualStyleBackColor = true;
            this.btnStartTranst.Click += new System.EventHandler(this.btnStartTranst_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 213);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(257, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "是否确定开始批量将设备名称命名为设备编号？";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(3, 164);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(516, 23);
            this.progressBar1.TabIndex = 13;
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
            this.clbDeviceList.Location = new System.Drawing.Point(0, 27);
            this.clbDeviceList.MultiColumn = true;
            this.clbDeviceList.Name = "clbDeviceList";
            this.clbDeviceList.Size = new System.Drawing.Size(519, 132);
            this.clbDeviceList.TabIndex = 14;
            // 
            // cbSelectAll
            // 
            this.cbSelectAll.AutoSize = true;
            this.cbSelectAll.Checked = true;
            this.cbSelectAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSelectAll.Location = new System.Drawing.Point(3, 5);
            this.cbSelectAll.Name = "cbSelectAll";
            this.cbSelectAll.Size = new System.Drawing.Size(48, 16);
            this.cbSelectAll.TabIndex = 15;
            this.cbSelectAll.Text = "全选";
            this.cbSelectAll.UseVisualStyleBackColor = true;
            this.cbSelectAll.CheckedChanged += new System.EventHandler(this.cbSelectAll_CheckedChanged);
            // 
            // FormBatchEditDeviceName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 263);
            this.Controls.Add(this.cbSelectAll);
            this.Controls.Add(this.clbDeviceList);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnStartTranst);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBatchEditDeviceName";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量修改设备名称";
            this.Load += new System.EventHandler(this.FormBatchEditDeviceName_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnStartTranst;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckedListBox clbDeviceList;
        private System.Windows.Forms.CheckBox cbSelectAll;
    }
}
