namespace QualeRo.Menu
{
    partial class FormModbusAddressProbe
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
            this.components = new System.ComponentModel.Container();
            this.gbConnection = new System.Windows.Forms.GroupBox();
            this.cbConnection = new System.Windows.Forms.ComboBox();
            this.gbSerial = new System.Windows.Forms.GroupBox();
            this.cbParity = new System.Windows.Forms.ComboBox();
            this.cbStopBit = new System.Windows.Forms.ComboBox();
            this.cbDatabit = new System.Windows.Forms.ComboBox();
            this.cbBaudRate = new System.Windows.Forms.ComboBox();
            this.cbCom = new System.Windows.Forms.ComboBox();
            this.gbTcp = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbPort = new System.Windows.Forms.TextBox();
            this.tbIP = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btStart = new System.Windows.Forms.Button();
            this.tbReadTimeout = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.btCancel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbFunctionCode = new System.Windows.Forms.ComboBox();
            this.tbCount = new System.Windows.Forms.TextBox();
            this.tbStartAddress = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.gbProbeParas = new System.Windows.Forms.GroupBox();
            this.cbProbeMultiple = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbConnection.SuspendLayout();
            this.gbSerial.SuspendLayout();
            this.gbTcp.SuspendLayout();
            this.gbProbeParas.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbConnection
            // 
            this.gbConnection.Controls.Add(this.cbConnection);
            this.gbConnection.Location = new System.Drawing.Point(14, 13);
            this.gbConnection.Name = "gbConnection";
            this.gbConnection.Size = new System.Drawing.Size(274, 58);
            this.gbConnection.TabIndex = 0;
            this.gbConnection.TabStop = false;
            this.gbConnection.Text = "连接";
            // 
            // cbConnection
            // 
            this.cbConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConnection.FormattingEnabled = true;
            this.cbConnection.Items.AddRange(new object[] {
            "Modbus RTU",
            "Modbus TCP/IP",
            "Modbus UDP/IP",
            "Modbus RTU over TCP/IP",
            "Modbus RTU over UPD/IP"});
            this.cbConnection.Location = new System.Drawing.Point(17, 24);
            this.cbConnection.Name = "cbConnection";
            this.cbConnection.Size = new System.Drawing.Size(236, 20);
            this.cbConnection.TabIndex = 0;
            this.cbConnection.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // gbSerial
            // 
            this.gbSerial.Controls.Add(this.cbParity);
            this.gbSerial.Controls.Add(this.cbStopBit);
            this.gbSerial.Controls.Add(this.cbDatabit);
            this.gbSerial.Controls.Add(this.cbBaudRate);
            this.gbSerial.Controls.Add(this.cbCom);
            this.gbSerial.Location = new System.Drawing.Point(14, 81);
            this.gbSerial.Name = "gbSerial";
            this.gbSerial.Size = new System.Drawing.Size(118, 231);
            this.gbSerial.TabIndex = 1;
            this.gbSerial.TabStop = false;
            this.gbSerial.Text = "串口设置";
            // 
            // cbParity
            // 
            this.cbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParity.FormattingEnabled = true;
            this.cbParity.Items.AddRange(new object[] {
            "None Parity",
            "Even Parity",
            "Odd Parity"});
            this.cbParity.Location = new System.Drawing.Point(17, 199);
            this.cbParity.Name = "cbParity";
            this.cbParity.Size = new System.Drawing.Size(84, 20);
            this.cbParity.TabIndex = 4;
            // 
            // cbStopBit
            // 
            this.cbStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStopBit.FormattingEnabled = true;
            this.cbStopBit.Items.AddRange(new object[] {
            "None",
            "1 Stop Bit",
            "2 Stop Bit"});
            this.cbStopBit.Location = new System.Drawing.Point(17, 156);
            this.cbStopBit.Name = "cbStopBit";
            this.cbStopBit.Size = new System.Drawing.Size(84, 20);
            this.cbStopBit.TabIndex = 3;
            // 
            // cbDatabit
            // 
            this.cbDatabit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDatabit.FormattingEnabled = true;
            this.cbDatabit.Items.AddRange(new object[] {
            "7",
            "8"});
            this.cbDatabit.Location = new System.Drawing.Point(17, 109);
            this.cbDatabit.Name = "cbDatabit";
            this.cbDatabit.Size = new System.Drawing.Size(84, 20);
            this.cbDatabit.TabIndex = 2;
            // 
            // cbBaudRate
            // 
            this.cbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBaudRate.FormattingEnabled = true;
            this.cbBaudRate.Items.AddRange(new object[] {
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "56000",
            "57600"});
            this.cbBaudRate.Location = new System.Drawing.Point(17, 65);
            this.cbBaudRate.Name = "cbBaudRate";
            this.cbBaudRate.Size = new System.Drawing.Size(84, 20);
            this.cbBaudRate.TabIndex = 1;
            // 
            // cbCom
            // 
            this.cbCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCom.FormattingEnabled = true;
            this.cbCom.Location = new System.Drawing.Point(17, 21);
            this.cbCom.Name = "cbCom";
            this.cbCom.Size = new System.Drawing.Size(84, 20);
            this.cbCom.TabIndex = 0;
            // 
            // gbTcp
            // 
            this.gbTcp.Controls.Add(this.label2);
            this.gbTcp.Controls.Add(this.label1);
            this.gbTcp.Controls.Add(this.tbPort);
            this.gbTcp.Controls.Add(this.tbIP);
            this.gbTcp.Location = new System.Drawing.Point(14, 318);
            this.gbTcp.Name = "gbTcp";
            this.gbTcp.Size = new System.Drawing.Size(274, 76);
            this.gbTcp.TabIndex = 2;
            this.gbTcp.TabStop = false;
            this.gbTcp.Text = "TCP/IP设置";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(198, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "Port:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "IP:";
            // 
            // tbPort
            // 
            this.tbPort.Location = new System.Drawing.Point(200, 40);
            this.tbPort.MaxLength = 5;
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(53, 21);
            this.tbPort.TabIndex = 1;
            this.tbPort.Text = "502";
            this.tbPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txAmount_KeyPress);
            // 
            // tbIP
            // 
            this.tbIP.Location = new System.Drawing.Point(17, 40);
            this.tbIP.MaxLength = 15;
            this.tbIP.Name = "tbIP";
            this.tbIP.Size = new System.Drawing.Size(169, 21);
            this.tbIP.TabIndex = 0;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(14, 407);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(274, 23);
            this.progressBar1.TabIndex = 3;
            // 
            // btStart
            // 
            this.btStart.Location = new System.Drawing.Point(213, 440);
            this.btStart.Name = "btStart";
            this.btStart.Size = new System.Drawing.Size(75, 23);
            this.btStart.TabIndex = 4;
            this.btStart.Text = "开始";
            this.btStart.UseVisualStyleBackColor = true;
            this.btStart.Click += new System.EventHandler(this.btStart_Click);
            // 
            // tbReadTimeout
            // 
            this.tbReadTimeout.Location = new System.Drawing.Point(22, 43);
            this.tbReadTimeout.MaxLength = 5;
            this.tbReadTimeout.Name = "tbReadTimeout";
            this.tbReadTimeout.Size = new System.Drawing.Size(68, 21);
            this.tbReadTimeout.TabIndex = 5;
            this.tbReadTimeout.Text = "2000";
            this.tbReadTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txAmount_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "超时时间（毫秒）：";
            // 
            // backgroundWorker1
            //
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(14, 439);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "中止";
            this.toolTip1.SetToolTip(this.btCancel, "注意：中止可能会等待一些时间");
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "功能码：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 155);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "个数：";
            // 
            // cbFunctionCode
            // 
            this.cbFunctionCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFunctionCode.DropDownWidth = 140;
            this.cbFunctionCode.FormattingEnabled = true;
            this.cbFunctionCode.Items.AddRange(new object[] {
            "01: COIL STATUS",
            "02: INPUT STATUS",
            "03: HOLDING REGISTER",
            "04: INPUT REGISTER"});
            this.cbFunctionCode.Location = new System.Drawing.Point(22, 90);
            this.cbFunctionCode.Name = "cbFunctionCode";
            this.cbFunctionCode.Size = new System.Drawing.Size(104, 20);
            this.cbFunctionCode.TabIndex = 5;
            // 
            // tbCount
            // 
            this.tbCount.Location = new System.Drawing.Point(22, 170);
            this.tbCount.MaxLength = 3;
            this.tbCount.Name = "tbCount";
            this.tbCount.Size = new System.Drawing.Size(68, 21);
            this.tbCount.TabIndex = 9;
            this.tbCount.Text = "1";
            this.tbCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txAmount_KeyPress);
            // 
            // tbStartAddress
            // 
            this.tbStartAddress.Location = new System.Drawing.Point(22, 131);
            this.tbStartAddress.MaxLength = 5;
            this.tbStartAddress.Name = "tbStartAddress";
            this.tbStartAddress.Size = new System.Drawing.Size(68, 21);
            this.tbStartAddress.TabIndex = 11;
            this.tbStartAddress.Text = "1";
            this.tbStartAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txAmount_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 116);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "起始地址：";
            // 
            // gbProbeParas
            // 
            this.gbProbeParas.Controls.Add(this.cbProbeMultiple);
            this.gbProbeParas.Controls.Add(this.label3);
            this.gbProbeParas.Controls.Add(this.tbStartAddress);
            this.gbProbeParas.Controls.Add(this.tbReadTimeout);
            this.gbProbeParas.Controls.Add(this.label6);
            this.gbProbeParas.Controls.Add(this.label4);
            this.gbProbeParas.Controls.Add(this.tbCount);
            this.gbProbeParas.Controls.Add(this.label5);
            this.gbProbeParas.Controls.Add(this.cbFunctionCode);
            this.gbProbeParas.Location = new System.Drawing.Point(143, 81);
            this.gbProbeParas.Name = "gbProbeParas";
            this.gbProbeParas.Size = new System.Drawing.Size(145, 231);
            this.gbProbeParas.TabIndex = 12;
            this.gbProbeParas.TabStop = false;
            this.gbProbeParas.Text = "探测参数";
            // 
            // cbProbeMultiple
            // 
            this.cbProbeMultiple.AutoSize = true;
            this.cbProbeMultiple.Location = new System.Drawing.Point(22, 203);
            this.cbProbeMultiple.Name = "cbProbeMultiple";
            this.cbProbeMultiple.Size = new System.Drawing.Size(96, 16);
            this.cbProbeMultiple.TabIndex = 12;
            this.cbProbeMultiple.Text = "是否探测多个";
            this.toolTip1.SetToolTip(this.cbProbeMultiple, "选中后，探测到有效地址后不会立即结束，而是会继续探测，直到最大地址255");
            this.cbProbeMultiple.UseVisualStyleBackColor = true;
            // 
            // FormModbusAddressProbe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(297, 472);
            this.Controls.Add(this.gbProbeParas);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btStart);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.gbTcp);
            this.Controls.Add(this.gbSerial);
            this.Controls.Add(this.gbConnection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormModbusAddressProbe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Modbus地址探测";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormModbusAddressProbe_FormClosing);
            this.Load += new System.EventHandler(this.FormModbusAddressProbe_Load);
            this.gbConnection.ResumeLayout(false);
            this.gbSerial.ResumeLayout(false);
            this.gbTcp.ResumeLayout(false);
            this.gbTcp.PerformLayout();
            this.gbProbeParas.ResumeLayout(false);
            this.gbProbeParas.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbConnection;
        private System.Windows.Forms.ComboBox cbConnection;
        private System.Windows.Forms.GroupBox gbSerial;
        private System.Windows.Forms.GroupBox gbTcp;
        private System.Windows.Forms.TextBox tbPort;
        private System.Windows.Forms.TextBox tbIP;
        private System.Windows.Forms.ComboBox cbParity;
        private System.Windows.Forms.ComboBox cbStopBit;
        private System.Windows.Forms.ComboBox cbDatabit;
        private System.Windows.Forms.ComboBox cbBaudRate;
        private System.Windows.Forms.ComboBox cbCom;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbReadTimeout;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbFunctionCode;
        private System.Windows.Forms.TextBox tbCount;
        private System.Windows.Forms.TextBox tbStartAddress;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox gbProbeParas;
        private System.Windows.Forms.CheckBox cbProbeMultiple;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
