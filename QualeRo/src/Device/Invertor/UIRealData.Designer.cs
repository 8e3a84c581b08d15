namespace QualeRo.Device.Invertor
{
    partial class UIRealData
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UIRealData));
            this.labMore = new System.Windows.Forms.Label();
            this.labTurnOff = new System.Windows.Forms.Label();
            this.labTurnOn = new System.Windows.Forms.Label();
            this.labDeviceName = new System.Windows.Forms.Label();
            this.labDeviceNameVal = new System.Windows.Forms.Label();
            this.labeDeviceTypeVal = new System.Windows.Forms.Label();
            this.labDeviceType = new System.Windows.Forms.Label();
            this.labMoreDigital = new System.Windows.Forms.Label();
            this.labMoreAnalog = new System.Windows.Forms.Label();
            this.panDigital = new System.Windows.Forms.Panel();
            this.paneAnalog = new System.Windows.Forms.Panel();
            this.pictDevice = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // labMore
            // 
            this.labMore.AutoSize = true;
            this.labMore.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labMore.Location = new System.Drawing.Point(59, 296);
            this.labMore.Name = "labMore";
            this.labMore.Size = new System.Drawing.Size(74, 17);
            this.labMore.TabIndex = 0;
            this.labMore.Text = "更多设置>>";
            this.labMore.Click += new System.EventHandler(this.labMore_Click);
            this.labMore.MouseLeave += new System.EventHandler(this.labMoreAnalog_MouseLeave);
            this.labMore.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labMoreAnalog_MouseMove);
            // 
            // labTurnOff
            // 
            this.labTurnOff.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTurnOff.Location = new System.Drawing.Point(24, 259);
            this.labTurnOff.Name = "labTurnOff";
            this.labTurnOff.Size = new System.Drawing.Size(85, 25);
            this.labTurnOff.TabIndex = 0;
            this.labTurnOff.Text = "关机";
            this.labTurnOff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labTurnOff.Click += new System.EventHandler(this.labTurnOff_Click);
            // 
            // labTurnOn
            // 
            this.labTurnOn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTurnOn.Location = new System.Drawing.Point(24, 209);
            this.labTurnOn.Name = "labTurnOn";
            this.labTurnOn.Size = new System.Drawing.Size(85, 25);
            this.labTurnOn.TabIndex = 0;
            this.labTurnOn.Text = "开机";
            this.labTurnOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labTurnOn.Click += new System.EventHandler(this.labTurnOn_Click);
            // 
            // labDeviceName
            // 
            this.labDeviceName.AutoSize = true;
            this.labDeviceName.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labDeviceName.Location = new System.Drawing.Point(11, 174);
            this.labDeviceName.Name = "labDeviceName";
            this.labDeviceName.Size = new System.Drawing.Size(48, 19);
            this.labDeviceName.TabIndex = 0;
            this.labDeviceName.Text = "名称：";
            // 
            // labDeviceNameVal
            // 
            this.labDeviceNameVal.AutoSize = true;
            this.labDeviceNameVal.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labDeviceNameVal.Location = new System.Drawing.Point(58, 175);
            this.labDeviceNameVal.Name = "labDeviceNameVal";
            this.labDeviceNameVal.Size = new System.Drawing.Size(87, 19);
            this.labDeviceNameVal.TabIndex = 0;
            this.labDeviceNameVal.Text = "小功率逆变器";
            this.labDeviceNameVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labeDeviceTypeVal
            // 
            this.labeDeviceTypeVal.AutoSize = true;
            this.labeDeviceTypeVal.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labeDeviceTypeVal.Location = new System.Drawing.Point(58, 137);
            this.labeDeviceTypeVal.Name = "labeDeviceTypeVal";
            this.labeDeviceTypeVal.Size = new System.Drawing.Size(49, 19);
            this.labeDeviceTypeVal.TabIndex = 0;
            this.labeDeviceTypeVal.Text = "FENSAZA";
            this.labeDeviceTypeVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labDeviceType
            // 
            this.labDeviceType.AutoSize = true;
            this.labDeviceType.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labDeviceType.Location = new System.Drawing.Point(11, 136);
            this.labDeviceType.Name = "labDeviceType";
            this.labDeviceType.Size = new System.Drawing.Size(48, 19);
            this.labDeviceType.TabIndex = 0;
            this.labDeviceType.Text = "类型：";
            // 
            // labMoreDigital
            // 
            this.labMoreDigital.BackColor = System.Drawing.SystemColors.Control;
            this.labMoreDigital.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labMoreDigital.Location = new System.Drawing.Point(694, 290);
            this.labMoreDigital.Name = "labMoreDigital";
            this.labMoreDigital.Size = new System.Drawing.Size(72, 22);
            this.labMoreDigital.TabIndex = 4;
            this.labMoreDigital.Text = "查看全部";
            this.labMoreDigital.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labMoreDigital.Click += new System.EventHandler(this.labMoreDigital_Click);
            this.labMoreDigital.MouseLeave += new System.EventHandler(this.labMoreAnalog_MouseLeave);
            this.labMoreDigital.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labMoreAnalog_MouseMove);
            // 
            // labMoreAnalog
            // 
            this.labMoreAnalog.BackColor = System.Drawing.SystemColors.Control;
            this.labMoreAnalog.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labMoreAnalog.Location = new System.Drawing.Point(694, 187);
            this.labMoreAnalog.Name = "labMoreAnalog";
            this.labMoreAnalog.Size = new System.Drawing.Size(72, 22);
            this.labMoreAnalog.TabIndex = 3;
            this.labMoreAnalog.Text = "查看全部";
            this.labMoreAnalog.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labMoreAnalog.Click += new System.EventHandler(this.labMoreAnalog_Click);
            this.labMoreAnalog.MouseLeave += new System.EventHandler(this.labMoreAnalog_MouseLeave);
            this.labMoreAnalog.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labMoreAnalog_MouseMove);
            // 
            // panDigital
            // 
            this.panDigital.Location = new System.Drawing.Point(160, 221);
            this.panDigital.Name = "panDigital";
            this.panDigital.Size = new System.Drawing.Size(639, 66);
            this.panDigital.TabIndex = 2;
            // 
            // paneAnalog
            // 
            this.paneAnalog.Location = new System.Drawing.Point(160, 1);
            this.paneAnalog.Name = "paneAnalog";
            this.paneAnalog.Size = new System.Drawing.Size(639, 170);
            this.paneAnalog.TabIndex = 1;
            // 
            // pictDevice
            // 
            this.pictDevice.BackColor = System.Drawing.Color.Transparent;
            this.pictDevice.Image = ((System.Drawing.Image)(resources.GetObject("pictDevice.Image")));
            this.pictDevice.Location = new System.Drawing.Point(13, 1);
            this.pictDevice.Name = "pictDevice";
            this.pictDevice.Size = new System.Drawing.Size(131, 123);
            this.pictDevice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictDevice.TabIndex = 0;
            this.pictDevice.TabStop = false;
            this.pictDevice.Paint += new System.Windows.Forms.PaintEventHandler(this.pictDevice_Paint);
            // 
            // UIRealData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labMore);
            this.Controls.Add(this.labTurnOff);
            this.Controls.Add(this.labTurnOn);
            this.Controls.Add(this.labDeviceName);
            this.Controls.Add(this.labDeviceNameVal);
            this.Controls.Add(this.labeDeviceTypeVal);
            this.Controls.Add(this.labDeviceType);
            this.Controls.Add(this.labMoreDigital);
            this.Controls.Add(this.labMoreAnalog);
            this.Controls.Add(this.panDigital);
            this.Controls.Add(this.paneAnalog);
            this.Controls.Add(this.pictDevice);
            this.Name = "UIRealData";
            this.Size = new System.Drawing.Size(799, 328);
            this.Load += new System.EventHandler(this.UIRealData_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UIRealData_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pictDevice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictDevice;
        private System.Windows.Forms.Panel paneAnalog;
        private System.Windows.Forms.Panel panDigital;
        private System.Windows.Forms.Label labMoreAnalog;
        private System.Windows.Forms.Label labMoreDigital;
        private System.Windows.Forms.Label labDeviceType;
        private System.Windows.Forms.Label labDeviceName;
        private System.Windows.Forms.Label labeDeviceTypeVal;
        private System.Windows.Forms.Label labDeviceNameVal;
        private System.Windows.Forms.Label labMore;
        private System.Windows.Forms.Label labTurnOn;
        private System.Windows.Forms.Label labTurnOff;
    }
}
