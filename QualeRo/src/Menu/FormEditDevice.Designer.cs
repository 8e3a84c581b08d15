namespace QualeRo.Menu
{
    partial class FormEditDevice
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.labDeviceAddr = new System.Windows.Forms.Label();
            this.tbDeviceName = new System.Windows.Forms.TextBox();
            this.cbStopBit = new System.Windows.Forms.ComboBox();
            this.cbSaveInver = new System.Windows.Forms.ComboBox();
            this.cbParityBit = new System.Windows.Forms.ComboBox();
            this.cbDataBit = new System.Windows.Forms.ComboBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.cbBaudRate = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.gbTCP = new System.Windows.Forms.GroupBox();
            this.tbIpPort = new System.Windows.Forms.TextBox();
            this.tbIpAddr = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbOther = new System.Windows.Forms.ComboBox();
            this.radWiFi = new System.Windows.Forms.RadioButton();
            this.radSerial = new System.Windows.Forms.RadioButton();
            this.radTCP = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.gbSerial = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbSerialPort = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.tbSlaveId = new System.Windows.Forms.TextBox();
            this.tbDeviceType = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbCapacity = new System.Windows.Forms.Label();
            this.tbCapacity = new System.Windows.Forms.TextBox();
            this.lbCapacityUnit = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.panelDetail = new System.Windows.Forms.Panel();
            this.cbCommunicFlag = new System.Windows.Forms.ComboBox();
            this.labCommunicFlag = new System.Windows.Forms.Label();
            this.btnDetilSet = new System.Windows.Forms.Button();
            this.gbTCP.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbSerial.SuspendLayout();
            this.panelDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // labDeviceAddr
            // 
            this.labDeviceAddr.AutoSize = true;
            this.labDeviceAddr.Location = new System.Drawing.Point(10, 85);
            this.labDeviceAddr.Name = "labDeviceAddr";
            this.labDeviceAddr.Size = new System.Drawing.Size(65, 12);
            this.labDeviceAddr.TabIndex = 22;
            this.labDeviceAddr.Text = "设备地址：";
            // 
            // tbDeviceName
            // 
            this.tbDeviceName.BackColor = System.Drawing.SystemColors.Window;
            this.tbDeviceName.Location = new System.Drawing.Point(107, 53);
            this.tbDeviceName.MaxLength = 15;
            this.tbDeviceName.Name = "tbDeviceName";
            this.tbDeviceName.Size = new System.Drawing.Size(175, 21);
            this.tbDeviceName.TabIndex = 8;
            // 
            // cbStopBit
            // 
            this.cbStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStopBit.FormattingEnabled = true;
            this.cbStopBit.Location = new System.Drawing.Point(120, 135);
            this.cbStopBit.Name = "cbStopBit";
            this.cbStopBit.Size = new System.Drawing.Size(120, 20);
            this.cbStopBit.TabIndex = 10;
            // 
            // cbSaveInver
            // 
            this.cbSaveInver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSaveInver.FormattingEnabled = true;
            this.cbSaveInver.Items.AddRange(new object[] {
            "30秒",
            "1分钟",
            "2分钟",
            "3分钟",
            "4分钟",
            "5分钟",
            "30分钟",
            "45分钟",
            "60分钟"});
            this.cbSaveInver.Location = new System.Drawing.Point(227, 78);
            this.cbSaveInver.Name = "cbSaveInver";
            this.cbSaveInver.Size = new System.Drawing.Size(82, 20);
            this.cbSaveInver.TabIndex = 24;
            // 
            // cbParityBit
            // 
            this.cbParityBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParityBit.FormattingEnabled = true;
            this.cbParityBit.Location = new System.Drawing.Point(120, 105);
            this.cbParityBit.Name = "cbParityBit";
            this.cbParityBit.Size = new System.Drawing.Size(120, 20);
            this.cbParityBit.TabIndex = 9;
            // 
            // cbDataBit
            // 
            this.cbDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataBit.FormattingEnabled = true;
            this.cbDataBit.Location = new System.Drawing.Point(120, 75);
            this.cbDataBit.Name = "cbDataBit";
            this.cbDataBit.Size = new System.Drawing.Size(120, 20);
            this.cbDataBit.TabIndex = 8;
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(253, 494);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 21;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // cbBaudRate
            // 
            this.cbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBaudRate.FormattingEnabled = true;
            this.cbBaudRate.Location = new System.Drawing.Point(120, 45);
            this.cbBaudRate.Name = "cbBaudRate";
            this.cbBaudRate.Size = new System.Drawing.Size(120, 20);
            this.cbBaudRate.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(35, 140);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "停止位:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(35, 65);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "端口号";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(29, 57);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "设备名称:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(141, 83);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 23;
            this.label9.Text = "存储间隔:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(35, 29);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "IP地址";
            // 
            // gbTCP
            // 
            this.gbTCP.Controls.Add(this.label12);
            this.gbTCP.Controls.Add(this.label11);
            this.gbTCP.Controls.Add(this.tbIpPort);
            this.gbTCP.Controls.Add(this.tbIpAddr);
            this.gbTCP.Location = new System.Drawing.Point(15, 159);
            this.gbTCP.Name = "gbTCP";
            this.gbTCP.Size = new System.Drawing.Size(310, 100);
            this.gbTCP.TabIndex = 25;
            this.gbTCP.TabStop = false;
            this.gbTCP.Text = "TCP/IP";
            // 
            // tbIpPort
            // 
            this.tbIpPort.Location = new System.Drawing.Point(92, 62);
            this.tbIpPort.MaxLength = 5;
            this.tbIpPort.Name = "tbIpPort";
            this.tbIpPort.Size = new System.Drawing.Size(42, 21);
            this.tbIpPort.TabIndex = 8;
            this.tbIpPort.Text = "502";
            this.tbIpPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAdrr_KeyPress);
            // 
            // tbIpAddr
            // 
            this.tbIpAddr.Location = new System.Drawing.Point(92, 23);
            this.tbIpAddr.MaxLength = 20;
            this.tbIpAddr.Name = "tbIpAddr";
            this.tbIpAddr.Size = new System.Drawing.Size(175, 21);
            this.tbIpAddr.TabIndex = 8;
            this.tbIpAddr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbIpAddr_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(35, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "数据位:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbOther);
            this.groupBox2.Controls.Add(this.radWiFi);
            this.groupBox2.Controls.Add(this.radSerial);
            this.groupBox2.Controls.Add(this.radTCP);
            this.groupBox2.Location = new System.Drawing.Point(15, 84);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(313, 63);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "连接方式";
            // 
            // cmbOther
            // 
            this.cmbOther.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOther.FormattingEnabled = true;
            this.cmbOther.Items.AddRange(new object[] {
            "Wifi-RTU"});
            this.cmbOther.Location = new System.Drawing.Point(238, 23);
            this.cmbOther.Name = "cmbOther";
            this.cmbOther.Size = new System.Drawing.Size(73, 20);
            this.cmbOther.TabIndex = 3;
            // 
            // radWiFi
            // 
            this.radWiFi.AutoSize = true;
            this.radWiFi.Location = new System.Drawing.Point(188, 26);
            this.radWiFi.Name = "radWiFi";
            this.radWiFi.Size = new System.Drawing.Size(53, 16);
            this.radWiFi.TabIndex = 2;
            this.radWiFi.TabStop = true;
            this.radWiFi.Text = "Other";
            this.radWiFi.UseVisualStyleBackColor = true;
            this.radWiFi.CheckedChanged += new System.EventHandler(this.radTCP_CheckedChanged);
            // 
            // radSerial
            // 
            this.radSerial.AutoSize = true;
            this.radSerial.Location = new System.Drawing.Point(123, 26);
            this.radSerial.Name = "radSerial";
            this.radSerial.Size = new System.Drawing.Size(47, 16);
            this.radSerial.TabIndex = 1;
            this.radSerial.TabStop = true;
            this.radSerial.Text = "串口";
            this.radSerial.UseVisualStyleBackColor = true;
            this.radSerial.CheckedChanged += new System.EventHandler(this.radSerial_CheckedChanged);
            // 
            // radTCP
            // 
            this.radTCP.AutoSize = true;
            this.radTCP.Location = new System.Drawing.Point(24, 26);
            this.radTCP.Name = "radTCP";
            this.radTCP.Size = new System.Drawing.Size(95, 16);
            this.radTCP.TabIndex = 0;
            this.radTCP.TabStop = true;
            this.radTCP.Text = "网口(TCP/IP)";
            this.radTCP.UseVisualStyleBackColor = true;
            this.radTCP.CheckedChanged += new System.EventHandler(this.radTCP_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(35, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "校验位:";
            // 
            // gbSerial
            // 
            this.gbSerial.Controls.Add(this.cbStopBit);
            this.gbSerial.Controls.Add(this.cbParityBit);
            this.gbSerial.Controls.Add(this.cbDataBit);
            this.gbSerial.Controls.Add(this.cbBaudRate);
            this.gbSerial.Controls.Add(this.label5);
            this.gbSerial.Controls.Add(this.label4);
            this.gbSerial.Controls.Add(this.label3);
            this.gbSerial.Controls.Add(this.label2);
            this.gbSerial.Controls.Add(this.cbSerialPort);
            this.gbSerial.Controls.Add(this.label6);
            this.gbSerial.Location = new System.Drawing.Point(15, 150);
            this.gbSerial.Name = "gbSerial";
            this.gbSerial.Size = new System.Drawing.Size(313, 163);
            this.gbSerial.TabIndex = 20;
            this.gbSerial.TabStop = false;
            this.gbSerial.Text = "串口";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "波特率:";
            // 
            // cbSerialPort
            // 
            this.cbSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSerialPort.FormattingEnabled = true;
            this.cbSerialPort.Location = new System.Drawing.Point(120, 15);
            this.cbSerialPort.Name = "cbSerialPort";
            this.cbSerialPort.Size = new System.Drawing.Size(120, 20);
            this.cbSerialPort.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(35, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "串口";
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(169, 494);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(78, 23);
            this.btOK.TabIndex = 19;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // tbSlaveId
            // 
            this.tbSlaveId.Location = new System.Drawing.Point(95, 78);
            this.tbSlaveId.MaxLength = 3;
            this.tbSlaveId.Name = "tbSlaveId";
            this.tbSlaveId.Size = new System.Drawing.Size(46, 21);
            this.tbSlaveId.TabIndex = 27;
            this.tbSlaveId.Text = "1";
            this.tbSlaveId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAdrr_KeyPress);
            // 
            // tbDeviceType
            // 
            this.tbDeviceType.BackColor = System.Drawing.SystemColors.Window;
            this.tbDeviceType.Enabled = false;
            this.tbDeviceType.Location = new System.Drawing.Point(107, 12);
            this.tbDeviceType.MaxLength = 20;
            this.tbDeviceType.Name = "tbDeviceType";
            this.tbDeviceType.Size = new System.Drawing.Size(175, 21);
            this.tbDeviceType.TabIndex = 29;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 28;
            this.label1.Text = "设备类型:";
            // 
            // lbCapacity
            // 
            this.lbCapacity.AutoSize = true;
            this.lbCapacity.Location = new System.Drawing.Point(10, 18);
            this.lbCapacity.Name = "lbCapacity";
            this.lbCapacity.Size = new System.Drawing.Size(41, 12);
            this.lbCapacity.TabIndex = 30;
            this.lbCapacity.Text = "容  量";
            // 
            // tbCapacity
            // 
            this.tbCapacity.BackColor = System.Drawing.SystemColors.Window;
            this.tbCapacity.Location = new System.Drawing.Point(95, 15);
            this.tbCapacity.MaxLength = 10;
            this.tbCapacity.Name = "tbCapacity";
            this.tbCapacity.Size = new System.Drawing.Size(75, 21);
            this.tbCapacity.TabIndex = 31;
            this.tbCapacity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCapacity_KeyPress);
            // 
            // lbCapacityUnit
            // 
            this.lbCapacityUnit.AutoSize = true;
            this.lbCapacityUnit.Location = new System.Drawing.Point(176, 18);
            this.lbCapacityUnit.Name = "lbCapacityUnit";
            this.lbCapacityUnit.Size = new System.Drawing.Size(17, 12);
            this.lbCapacityUnit.TabIndex = 32;
            this.lbCapacityUnit.Text = "kW";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 33;
            this.label7.Text = "安装时间:";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(95, 47);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(214, 21);
            this.dateTimePicker1.TabIndex = 34;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // panelDetail
            // 
            this.panelDetail.Controls.Add(this.cbCommunicFlag);
            this.panelDetail.Controls.Add(this.labCommunicFlag);
            this.panelDetail.Controls.Add(this.tbCapacity);
            this.panelDetail.Controls.Add(this.lbCapacityUnit);
            this.panelDetail.Controls.Add(this.label7);
            this.panelDetail.Controls.Add(this.dateTimePicker1);
            this.panelDetail.Controls.Add(this.lbCapacity);
            this.panelDetail.Controls.Add(this.tbSlaveId);
            this.panelDetail.Controls.Add(this.cbSaveInver);
            this.panelDetail.Controls.Add(this.labDeviceAddr);
            this.panelDetail.Controls.Add(this.label9);
            this.panelDetail.Location = new System.Drawing.Point(15, 348);
            this.panelDetail.Name = "panelDetail";
            this.panelDetail.Size = new System.Drawing.Size(313, 140);
            this.panelDetail.TabIndex = 35;
            // 
            // cbCommunicFlag
            // 
            this.cbCommunicFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCommunicFlag.FormattingEnabled = true;
            this.cbCommunicFlag.Location = new System.Drawing.Point(95, 113);
            this.cbCommunicFlag.Name = "cbCommunicFlag";
            this.cbCommunicFlag.Size = new System.Drawing.Size(113, 20);
            this.cbCommunicFlag.TabIndex = 36;
            // 
            // labCommunicFlag
            // 
            this.labCommunicFlag.AutoSize = true;
            this.labCommunicFlag.Location = new System.Drawing.Point(10, 116);
            this.labCommunicFlag.Name = "labCommunicFlag";
            this.labCommunicFlag.Size = new System.Drawing.Size(89, 12);
            this.labCommunicFlag.TabIndex = 35;
            this.labCommunicFlag.Text = "通信中断条件：";
            // 
            // btnDetilSet
            // 
            this.btnDetilSet.Location = new System.Drawing.Point(17, 319);
            this.btnDetilSet.Name = "btnDetilSet";
            this.btnDetilSet.Size = new System.Drawing.Size(86, 23);
            this.btnDetilSet.TabIndex = 36;
            this.btnDetilSet.Text = "详细设置";
            this.btnDetilSet.UseVisualStyleBackColor = true;
            this.btnDetilSet.Click += new System.EventHandler(this.btnDetilSet_Click);
            // 
            // FormEditDevice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(336, 523);
            this.Controls.Add(this.btnDetilSet);
            this.Controls.Add(this.panelDetail);
            this.Controls.Add(this.gbSerial);
            this.Controls.Add(this.tbDeviceType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbDeviceName);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.gbTCP);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditDevice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改设备";
            this.Load += new System.EventHandler(this.FormEditDevice_Load);
            this.gbTCP.ResumeLayout(false);
            this.gbTCP.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbSerial.ResumeLayout(false);
            this.gbSerial.PerformLayout();
            this.panelDetail.ResumeLayout(false);
            this.panelDetail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labDeviceAddr;
        private System.Windows.Forms.TextBox tbDeviceName;
        private System.Windows.Forms.ComboBox cbStopBit;
        private System.Windows.Forms.ComboBox cbSaveInver;
        private System.Windows.Forms.ComboBox cbParityBit;
        private System.Windows.Forms.ComboBox cbDataBit;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.ComboBox cbBaudRate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox gbTCP;
        private System.Windows.Forms.TextBox tbIpPort;
        private System.Windows.Forms.TextBox tbIpAddr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radSerial;
        private System.Windows.Forms.RadioButton radTCP;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox gbSerial;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbSerialPort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.TextBox tbSlaveId;
        private System.Windows.Forms.TextBox tbDeviceType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbCapacity;
        private System.Windows.Forms.TextBox tbCapacity;
        private System.Windows.Forms.Label lbCapacityUnit;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Panel panelDetail;
        private System.Windows.Forms.Button btnDetilSet;
        private System.Windows.Forms.RadioButton radWiFi;
        private System.Windows.Forms.ComboBox cmbOther;
        private System.Windows.Forms.ComboBox cbCommunicFlag;
        private System.Windows.Forms.Label labCommunicFlag;
    }
}
