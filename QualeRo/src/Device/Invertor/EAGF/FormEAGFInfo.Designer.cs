namespace QualeRo.Device.Invertor.EAGF
{
    partial class FormEAGFInfo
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.delayTurnOnVal = new System.Windows.Forms.NumericUpDown();
            this.DelayTurnOffVal = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.radCancelTest = new System.Windows.Forms.RadioButton();
            this.radlowTest = new System.Windows.Forms.RadioButton();
            this.radTurnOffInv = new System.Windows.Forms.RadioButton();
            this.radDelayTurnONInv = new System.Windows.Forms.RadioButton();
            this.radCanelTurnOff = new System.Windows.Forms.RadioButton();
            this.radTestOneMiute = new System.Windows.Forms.RadioButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSetSystemVal = new System.Windows.Forms.Button();
            this.mumAddrVal = new System.Windows.Forms.NumericUpDown();
            this.cmbStopBitVal = new System.Windows.Forms.ComboBox();
            this.cmbParityBitVal = new System.Windows.Forms.ComboBox();
            this.radClearDataRecord = new System.Windows.Forms.RadioButton();
            this.radClearEnergyData = new System.Windows.Forms.RadioButton();
            this.cmbProtoalTypeVal = new System.Windows.Forms.ComboBox();
            this.cmbBaute = new System.Windows.Forms.ComboBox();
            this.radStopBit = new System.Windows.Forms.RadioButton();
            this.radParityBit = new System.Windows.Forms.RadioButton();
            this.radProtoalType = new System.Windows.Forms.RadioButton();
            this.radBauate = new System.Windows.Forms.RadioButton();
            this.radAddr = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtControlVersion = new System.Windows.Forms.TextBox();
            this.txtCommictVerison = new System.Windows.Forms.TextBox();
            this.txtCurrentRank = new System.Windows.Forms.TextBox();
            this.txtDeviceCode = new System.Windows.Forms.TextBox();
            this.txtDeviceType = new System.Windows.Forms.TextBox();
            this.labVersion = new System.Windows.Forms.Label();
            this.dgvInfo = new System.Windows.Forms.DataGridView();
            this.gbTimeSet = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnTimeSet = new System.Windows.Forms.Button();
            this.setDateTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDeviceCurrentDate = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delayTurnOnVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelayTurnOffVal)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mumAddrVal)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).BeginInit();
            this.gbTimeSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl1.Location = new System.Drawing.Point(0, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(524, 369);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(516, 343);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "设置参数";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.delayTurnOnVal);
            this.groupBox3.Controls.Add(this.DelayTurnOffVal);
            this.groupBox3.Controls.Add(this.btnOK);
            this.groupBox3.Controls.Add(this.radCancelTest);
            this.groupBox3.Controls.Add(this.radlowTest);
            this.groupBox3.Controls.Add(this.radTurnOffInv);
            this.groupBox3.Controls.Add(this.radDelayTurnONInv);
            this.groupBox3.Controls.Add(this.radCanelTurnOff);
            this.groupBox3.Controls.Add(this.radTestOneMiute);
            this.groupBox3.Location = new System.Drawing.Point(3, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(510, 339);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "设备控制参数";
            // 
            // delayTurnOnVal
            // 
            this.delayTurnOnVal.Location = new System.Drawing.Point(212, 254);
            this.delayTurnOnVal.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.delayTurnOnVal.Name = "delayTurnOnVal";
            this.delayTurnOnVal.Size = new System.Drawing.Size(167, 21);
            this.delayTurnOnVal.TabIndex = 3;
            // 
            // DelayTurnOffVal
            // 
            this.DelayTurnOffVal.Location = new System.Drawing.Point(212, 212);
            this.DelayTurnOffVal.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.DelayTurnOffVal.Name = "DelayTurnOffVal";
            this.DelayTurnOffVal.Size = new System.Drawing.Size(167, 21);
            this.DelayTurnOffVal.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(212, 302);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(167, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // radCancelTest
            // 
            this.radCancelTest.AutoSize = true;
            this.radCancelTest.Location = new System.Drawing.Point(26, 121);
            this.radCancelTest.Name = "radCancelTest";
            this.radCancelTest.Size = new System.Drawing.Size(95, 16);
            this.radCancelTest.TabIndex = 0;
            this.radCancelTest.TabStop = true;
            this.radCancelTest.Text = "取消测试命令";
            this.radCancelTest.UseVisualStyleBackColor = true;
            // 
            // radlowTest
            // 
            this.radlowTest.AutoSize = true;
            this.radlowTest.Location = new System.Drawing.Point(26, 77);
            this.radlowTest.Name = "radlowTest";
            this.radlowTest.Size = new System.Drawing.Size(95, 16);
            this.radlowTest.TabIndex = 0;
            this.radlowTest.TabStop = true;
            this.radlowTest.Text = "电池低压测试";
            this.radlowTest.UseVisualStyleBackColor = true;
            // 
            // radTurnOffInv
            // 
            this.radTurnOffInv.AutoSize = true;
            this.radTurnOffInv.Location = new System.Drawing.Point(26, 209);
            this.radTurnOffInv.Name = "radTurnOffInv";
            this.radTurnOffInv.Size = new System.Drawing.Size(155, 16);
            this.radTurnOffInv.TabIndex = 0;
            this.radTurnOffInv.TabStop = true;
            this.radTurnOffInv.Text = "倒计时关闭逆变器(0~99)";
            this.radTurnOffInv.UseVisualStyleBackColor = true;
            // 
            // radDelayTurnONInv
            // 
            this.radDelayTurnONInv.AutoSize = true;
            this.radDelayTurnONInv.Location = new System.Drawing.Point(26, 253);
            this.radDelayTurnONInv.Name = "radDelayTurnONInv";
            this.radDelayTurnONInv.Size = new System.Drawing.Size(143, 16);
            this.radDelayTurnONInv.TabIndex = 0;
            this.radDelayTurnONInv.TabStop = true;
            this.radDelayTurnONInv.Text = "延时启动逆变器(0~99)";
            this.radDelayTurnONInv.UseVisualStyleBackColor = true;
            // 
            // radCanelTurnOff
            // 
            this.radCanelTurnOff.AutoSize = true;
            this.radCanelTurnOff.Location = new System.Drawing.Point(26, 165);
            this.radCanelTurnOff.Name = "radCanelTurnOff";
            this.radCanelTurnOff.Size = new System.Drawing.Size(107, 16);
            this.radCanelTurnOff.TabIndex = 0;
            this.radCanelTurnOff.TabStop = true;
            this.radCanelTurnOff.Text = "清除倒计时关机";
            this.radCanelTurnOff.UseVisualStyleBackColor = true;
            // 
            // radTestOneMiute
            // 
            this.radTestOneMiute.AutoSize = true;
            this.radTestOneMiute.Location = new System.Drawing.Point(26, 33);
            this.radTestOneMiute.Name = "radTestOneMiute";
            this.radTestOneMiute.Size = new System.Drawing.Size(107, 16);
            this.radTestOneMiute.TabIndex = 0;
            this.radTestOneMiute.TabStop = true;
            this.radTestOneMiute.Text = "电池测试一分钟";
            this.radTestOneMiute.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(516, 343);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "系统设置";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbTimeSet);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(516, 343);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSetSystemVal);
            this.groupBox1.Controls.Add(this.mumAddrVal);
            this.groupBox1.Controls.Add(this.cmbStopBitVal);
            this.groupBox1.Controls.Add(this.cmbParityBitVal);
            this.groupBox1.Controls.Add(this.radClearDataRecord);
            this.groupBox1.Controls.Add(this.radClearEnergyData);
            this.groupBox1.Controls.Add(this.cmbProtoalTypeVal);
            this.groupBox1.Controls.Add(this.cmbBaute);
            this.groupBox1.Controls.Add(this.radStopBit);
            this.groupBox1.Controls.Add(this.radParityBit);
            this.groupBox1.Controls.Add(this.radProtoalType);
            this.groupBox1.Controls.Add(this.radBauate);
            this.groupBox1.Controls.Add(this.radAddr);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(508, 233);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "系统信息设置";
            // 
            // btnSetSystemVal
            // 
            this.btnSetSystemVal.Location = new System.Drawing.Point(287, 206);
            this.btnSetSystemVal.Name = "btnSetSystemVal";
            this.btnSetSystemVal.Size = new System.Drawing.Size(170, 23);
            this.btnSetSystemVal.TabIndex = 2;
            this.btnSetSystemVal.Text = "确定";
            this.btnSetSystemVal.UseVisualStyleBackColor = true;
            this.btnSetSystemVal.Click += new System.EventHandler(this.btnSetSystemVal_Click);
            // 
            // mumAddrVal
            // 
            this.mumAddrVal.Location = new System.Drawing.Point(287, 15);
            this.mumAddrVal.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.mumAddrVal.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mumAddrVal.Name = "mumAddrVal";
            this.mumAddrVal.Size = new System.Drawing.Size(170, 21);
            this.mumAddrVal.TabIndex = 3;
            this.mumAddrVal.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmbStopBitVal
            // 
            this.cmbStopBitVal.FormattingEnabled = true;
            this.cmbStopBitVal.Location = new System.Drawing.Point(287, 139);
            this.cmbStopBitVal.Name = "cmbStopBitVal";
            this.cmbStopBitVal.Size = new System.Drawing.Size(170, 20);
            this.cmbStopBitVal.TabIndex = 2;
            // 
            // cmbParityBitVal
            // 
            this.cmbParityBitVal.FormattingEnabled = true;
            this.cmbParityBitVal.Location = new System.Drawing.Point(287, 109);
            this.cmbParityBitVal.Name = "cmbParityBitVal";
            this.cmbParityBitVal.Size = new System.Drawing.Size(170, 20);
            this.cmbParityBitVal.TabIndex = 2;
            // 
            // radClearDataRecord
            // 
            this.radClearDataRecord.AutoSize = true;
            this.radClearDataRecord.Location = new System.Drawing.Point(24, 175);
            this.radClearDataRecord.Name = "radClearDataRecord";
            this.radClearDataRecord.Size = new System.Drawing.Size(95, 16);
            this.radClearDataRecord.TabIndex = 0;
            this.radClearDataRecord.TabStop = true;
            this.radClearDataRecord.Text = "清空记录数据";
            this.radClearDataRecord.UseVisualStyleBackColor = true;
            // 
            // radClearEnergyData
            // 
            this.radClearEnergyData.AutoSize = true;
            this.radClearEnergyData.Location = new System.Drawing.Point(24, 206);
            this.radClearEnergyData.Name = "radClearEnergyData";
            this.radClearEnergyData.Size = new System.Drawing.Size(107, 16);
            this.radClearEnergyData.TabIndex = 0;
            this.radClearEnergyData.TabStop = true;
            this.radClearEnergyData.Text = "清空发电量数据";
            this.radClearEnergyData.UseVisualStyleBackColor = true;
            // 
            // cmbProtoalTypeVal
            // 
            this.cmbProtoalTypeVal.FormattingEnabled = true;
            this.cmbProtoalTypeVal.Location = new System.Drawing.Point(287, 78);
            this.cmbProtoalTypeVal.Name = "cmbProtoalTypeVal";
            this.cmbProtoalTypeVal.Size = new System.Drawing.Size(170, 20);
            this.cmbProtoalTypeVal.TabIndex = 2;
            // 
            // cmbBaute
            // 
            this.cmbBaute.FormattingEnabled = true;
            this.cmbBaute.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600"});
            this.cmbBaute.Location = new System.Drawing.Point(287, 47);
            this.cmbBaute.Name = "cmbBaute";
            this.cmbBaute.Size = new System.Drawing.Size(170, 20);
            this.cmbBaute.TabIndex = 2;
            // 
            // radStopBit
            // 
            this.radStopBit.AutoSize = true;
            this.radStopBit.Location = new System.Drawing.Point(24, 143);
            this.radStopBit.Name = "radStopBit";
            this.radStopBit.Size = new System.Drawing.Size(83, 16);
            this.radStopBit.TabIndex = 0;
            this.radStopBit.TabStop = true;
            this.radStopBit.Text = "停止位选择";
            this.radStopBit.UseVisualStyleBackColor = true;
            // 
            // radParityBit
            // 
            this.radParityBit.AutoSize = true;
            this.radParityBit.Location = new System.Drawing.Point(24, 113);
            this.radParityBit.Name = "radParityBit";
            this.radParityBit.Size = new System.Drawing.Size(83, 16);
            this.radParityBit.TabIndex = 0;
            this.radParityBit.TabStop = true;
            this.radParityBit.Text = "检验位选择";
            this.radParityBit.UseVisualStyleBackColor = true;
            // 
            // radProtoalType
            // 
            this.radProtoalType.AutoSize = true;
            this.radProtoalType.Location = new System.Drawing.Point(24, 82);
            this.radProtoalType.Name = "radProtoalType";
            this.radProtoalType.Size = new System.Drawing.Size(107, 16);
            this.radProtoalType.TabIndex = 0;
            this.radProtoalType.TabStop = true;
            this.radProtoalType.Text = "Modbus协议模式";
            this.radProtoalType.UseVisualStyleBackColor = true;
            // 
            // radBauate
            // 
            this.radBauate.AutoSize = true;
            this.radBauate.Location = new System.Drawing.Point(24, 51);
            this.radBauate.Name = "radBauate";
            this.radBauate.Size = new System.Drawing.Size(107, 16);
            this.radBauate.TabIndex = 0;
            this.radBauate.TabStop = true;
            this.radBauate.Text = "设备通讯波特率";
            this.radBauate.UseVisualStyleBackColor = true;
            // 
            // radAddr
            // 
            this.radAddr.AutoSize = true;
            this.radAddr.Location = new System.Drawing.Point(24, 20);
            this.radAddr.Name = "radAddr";
            this.radAddr.Size = new System.Drawing.Size(137, 16);
            this.radAddr.TabIndex = 0;
            this.radAddr.TabStop = true;
            this.radAddr.Text = "设备通讯地址(1~247)";
            this.radAddr.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtControlVersion);
            this.tabPage2.Controls.Add(this.txtCommictVerison);
            this.tabPage2.Controls.Add(this.txtCurrentRank);
            this.tabPage2.Controls.Add(this.txtDeviceCode);
            this.tabPage2.Controls.Add(this.txtDeviceType);
            this.tabPage2.Controls.Add(this.labVersion);
            this.tabPage2.Controls.Add(this.dgvInfo);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(516, 343);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "产品信息";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtControlVersion
            // 
            this.txtControlVersion.Location = new System.Drawing.Point(321, 169);
            this.txtControlVersion.Multiline = true;
            this.txtControlVersion.Name = "txtControlVersion";
            this.txtControlVersion.ReadOnly = true;
            this.txtControlVersion.Size = new System.Drawing.Size(144, 22);
            this.txtControlVersion.TabIndex = 6;
            // 
            // txtCommictVerison
            // 
            this.txtCommictVerison.Location = new System.Drawing.Point(321, 138);
            this.txtCommictVerison.Multiline = true;
            this.txtCommictVerison.Name = "txtCommictVerison";
            this.txtCommictVerison.ReadOnly = true;
            this.txtCommictVerison.Size = new System.Drawing.Size(144, 22);
            this.txtCommictVerison.TabIndex = 6;
            // 
            // txtCurrentRank
            // 
            this.txtCurrentRank.Location = new System.Drawing.Point(321, 104);
            this.txtCurrentRank.Multiline = true;
            this.txtCurrentRank.Name = "txtCurrentRank";
            this.txtCurrentRank.ReadOnly = true;
            this.txtCurrentRank.Size = new System.Drawing.Size(144, 22);
            this.txtCurrentRank.TabIndex = 7;
            // 
            // txtDeviceCode
            // 
            this.txtDeviceCode.Location = new System.Drawing.Point(321, 71);
            this.txtDeviceCode.Multiline = true;
            this.txtDeviceCode.Name = "txtDeviceCode";
            this.txtDeviceCode.ReadOnly = true;
            this.txtDeviceCode.Size = new System.Drawing.Size(144, 22);
            this.txtDeviceCode.TabIndex = 8;
            // 
            // txtDeviceType
            // 
            this.txtDeviceType.Location = new System.Drawing.Point(321, 39);
            this.txtDeviceType.Multiline = true;
            this.txtDeviceType.Name = "txtDeviceType";
            this.txtDeviceType.ReadOnly = true;
            this.txtDeviceType.Size = new System.Drawing.Size(144, 22);
            this.txtDeviceType.TabIndex = 5;
            // 
            // labVersion
            // 
            this.labVersion.AutoSize = true;
            this.labVersion.BackColor = System.Drawing.Color.DodgerBlue;
            this.labVersion.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labVersion.ForeColor = System.Drawing.SystemColors.Window;
            this.labVersion.Location = new System.Drawing.Point(19, 13);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new System.Drawing.Size(56, 17);
            this.labVersion.TabIndex = 4;
            this.labVersion.Text = "产品信息";
            // 
            // dgvInfo
            // 
            this.dgvInfo.AllowUserToAddRows = false;
            this.dgvInfo.AllowUserToDeleteRows = false;
            this.dgvInfo.AllowUserToResizeColumns = false;
            this.dgvInfo.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInfo.ColumnHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvInfo.Enabled = false;
            this.dgvInfo.Location = new System.Drawing.Point(3, 3);
            this.dgvInfo.MultiSelect = false;
            this.dgvInfo.Name = "dgvInfo";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvInfo.RowHeadersVisible = false;
            this.dgvInfo.RowTemplate.Height = 23;
            this.dgvInfo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvInfo.Size = new System.Drawing.Size(510, 192);
            this.dgvInfo.TabIndex = 1;
            // 
            // gbTimeSet
            // 
            this.gbTimeSet.Controls.Add(this.label2);
            this.gbTimeSet.Controls.Add(this.btnTimeSet);
            this.gbTimeSet.Controls.Add(this.setDateTime);
            this.gbTimeSet.Controls.Add(this.label1);
            this.gbTimeSet.Controls.Add(this.txtDeviceCurrentDate);
            this.gbTimeSet.Location = new System.Drawing.Point(8, 243);
            this.gbTimeSet.Name = "gbTimeSet";
            this.gbTimeSet.Size = new System.Drawing.Size(508, 104);
            this.gbTimeSet.TabIndex = 6;
            this.gbTimeSet.TabStop = false;
            this.gbTimeSet.Text = "时间设置";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "设置设备时间：";
            // 
            // btnTimeSet
            // 
            this.btnTimeSet.Location = new System.Drawing.Point(281, 75);
            this.btnTimeSet.Name = "btnTimeSet";
            this.btnTimeSet.Size = new System.Drawing.Size(170, 23);
            this.btnTimeSet.TabIndex = 3;
            this.btnTimeSet.Text = "确定";
            this.btnTimeSet.UseVisualStyleBackColor = true;
            this.btnTimeSet.Click += new System.EventHandler(this.btnTimeSet_Click);
            // 
            // setDateTime
            // 
            this.setDateTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.setDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.setDateTime.Location = new System.Drawing.Point(281, 46);
            this.setDateTime.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.setDateTime.MinDate = new System.DateTime(2012, 1, 1, 0, 0, 0, 0);
            this.setDateTime.Name = "setDateTime";
            this.setDateTime.Size = new System.Drawing.Size(170, 21);
            this.setDateTime.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "设备当前日期：";
            // 
            // txtDeviceCurrentDate
            // 
            this.txtDeviceCurrentDate.Location = new System.Drawing.Point(281, 14);
            this.txtDeviceCurrentDate.Name = "txtDeviceCurrentDate";
            this.txtDeviceCurrentDate.Size = new System.Drawing.Size(170, 21);
            this.txtDeviceCurrentDate.TabIndex = 1;
            // 
            // FormEAGFInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 372);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormEAGFInfo";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "离网参数信息";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delayTurnOnVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelayTurnOffVal)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mumAddrVal)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).EndInit();
            this.gbTimeSet.ResumeLayout(false);
            this.gbTimeSet.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dgvInfo;
        private System.Windows.Forms.TextBox txtCommictVerison;
        private System.Windows.Forms.TextBox txtCurrentRank;
        private System.Windows.Forms.TextBox txtDeviceCode;
        private System.Windows.Forms.TextBox txtDeviceType;
        private System.Windows.Forms.Label labVersion;
        private System.Windows.Forms.TextBox txtControlVersion;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radParityBit;
        private System.Windows.Forms.RadioButton radProtoalType;
        private System.Windows.Forms.RadioButton radBauate;
        private System.Windows.Forms.RadioButton radAddr;
        private System.Windows.Forms.RadioButton radStopBit;
        private System.Windows.Forms.ComboBox cmbStopBitVal;
        private System.Windows.Forms.ComboBox cmbParityBitVal;
        private System.Windows.Forms.ComboBox cmbProtoalTypeVal;
        private System.Windows.Forms.ComboBox cmbBaute;
        private System.Windows.Forms.Button btnSetSystemVal;
        private System.Windows.Forms.RadioButton radClearDataRecord;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.RadioButton radCancelTest;
        private System.Windows.Forms.RadioButton radlowTest;
        private System.Windows.Forms.RadioButton radTurnOffInv;
        private System.Windows.Forms.RadioButton radDelayTurnONInv;
        private System.Windows.Forms.RadioButton radCanelTurnOff;
        private System.Windows.Forms.RadioButton radTestOneMiute;
        private System.Windows.Forms.NumericUpDown delayTurnOnVal;
        private System.Windows.Forms.NumericUpDown DelayTurnOffVal;
        private System.Windows.Forms.NumericUpDown mumAddrVal;
        private System.Windows.Forms.RadioButton radClearEnergyData;
        private System.Windows.Forms.GroupBox gbTimeSet;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnTimeSet;
        private System.Windows.Forms.DateTimePicker setDateTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDeviceCurrentDate;
    }
}
