namespace QualeRo.Menu
{
    partial class FormBatchControl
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
            this.lbTargets = new System.Windows.Forms.Label();
            this.clbDeviceList = new System.Windows.Forms.CheckedListBox();
            this.lbCommandQueue = new System.Windows.Forms.Label();
            this.cbSelectAll = new System.Windows.Forms.CheckBox();
            this.lbMessageList = new System.Windows.Forms.ListBox();
            this.btAdd = new System.Windows.Forms.Button();
            this.btRemove = new System.Windows.Forms.Button();
            this.btCommmon = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btStart = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbTargets
            // 
            this.lbTargets.AutoSize = true;
            this.lbTargets.Location = new System.Drawing.Point(7, 7);
            this.lbTargets.Name = "lbTargets";
            this.lbTargets.Size = new System.Drawing.Size(65, 12);
            this.lbTargets.TabIndex = 0;
            this.lbTargets.Text = "控制对象：";
            // 
            // clbDeviceList
            // 
            this.clbDeviceList.FormattingEnabled = true;
            this.clbDeviceList.Location = new System.Drawing.Point(9, 25);
            this.clbDeviceList.MultiColumn = true;
            this.clbDeviceList.Name = "clbDeviceList";
            this.clbDeviceList.Size = new System.Drawing.Size(403, 100);
            this.clbDeviceList.TabIndex = 1;
            // 
            // lbCommandQueue
            // 
            this.lbCommandQueue.AutoSize = true;
            this.lbCommandQueue.Location = new System.Drawing.Point(7, 160);
            this.lbCommandQueue.Name = "lbCommandQueue";
            this.lbCommandQueue.Size = new System.Drawing.Size(65, 12);
            this.lbCommandQueue.TabIndex = 2;
            this.lbCommandQueue.Text = "命令队列：";
            // 
            // cbSelectAll
            // 
            this.cbSelectAll.AutoSize = true;
            this.cbSelectAll.Checked = true;
            this.cbSelectAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSelectAll.Location = new System.Drawing.Point(364, 3);
            this.cbSelectAll.Name = "cbSelectAll";
            this.cbSelectAll.Size = new System.Drawing.Size(48, 16);
            this.cbSelectAll.TabIndex = 3;
            this.cbSelectAll.Text = "全选";
            this.cbSelectAll.UseVisualStyleBackColor = true;
            this.cbSelectAll.CheckedChanged += new System.EventHandler(this.cbSelectAll_CheckedChanged);
            // 
            // lbMessageList
            // 
            this.lbMessageList.FormattingEnabled = true;
            this.lbMessageList.ItemHeight = 12;
            this.lbMessageList.Location = new System.Drawing.Point(9, 182);
            this.lbMessageList.Name = "lbMessageList";
            this.lbMessageList.Size = new System.Drawing.Size(403, 76);
            this.lbMessageList.TabIndex = 4;
            // 
            // btAdd
            // 
            this.btAdd.Location = new System.Drawing.Point(128, 152);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(75, 23);
            this.btAdd.TabIndex = 5;
            this.btAdd.Text = "添加命令";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btRemove
            // 
            this.btRemove.Location = new System.Drawing.Point(236, 152);
            this.btRemove.Name = "btRemove";
            this.btRemove.Size = new System.Drawing.Size(75, 23);
            this.btRemove.TabIndex = 6;
            this.btRemove.Text = "移除命令";
            this.btRemove.UseVisualStyleBackColor = true;
            this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
            // 
            // btCommmon
            // 
            this.btCommmon.Location = new System.Drawing.Point(337, 152);
            this.btCommmon.Name = "btCommmon";
            this.btCommmon.Size = new System.Drawing.Size(75, 23);
            this.btCommmon.TabIndex = 7;
            this.btCommmon.Text = "常用操作";
            this.btCommmon.UseVisualStyleBackColor = true;
            this.btCommmon.Click += new System.EventHandler(this.btCommmon_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(9, 303);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(304, 23);
            this.progressBar1.TabIndex = 8;
            // 
            // btStart
            // 
            this.btStart.Location = new System.Drawing.Point(337, 303);
            this.btStart.Name = "btStart";
            this.btStart.Size = new System.Drawing.Size(75, 23);
            this.btStart.TabIndex = 9;
            this.btStart.Text = "开始";
            this.btStart.UseVisualStyleBackColor = true;
            this.btStart.Click += new System.EventHandler(this.btStart_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(13, 266);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(257, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "注意：当前只能对同一类类型设备进行批量控制";
            // 
            // FormBatchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 335);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btStart);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btCommmon);
            this.Controls.Add(this.btRemove);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.lbMessageList);
            this.Controls.Add(this.cbSelectAll);
            this.Controls.Add(this.lbCommandQueue);
            this.Controls.Add(this.clbDeviceList);
            this.Controls.Add(this.lbTargets);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBatchControl";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量控制";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBatchControl_FormClosing);
            this.Load += new System.EventHandler(this.FormBatchControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbTargets;
        private System.Windows.Forms.CheckedListBox clbDeviceList;
        private System.Windows.Forms.Label lbCommandQueue;
        private System.Windows.Forms.CheckBox cbSelectAll;
        private System.Windows.Forms.ListBox lbMessageList;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btRemove;
        private System.Windows.Forms.Button btCommmon;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btStart;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label label1;
    }
}
