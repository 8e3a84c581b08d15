namespace QualeRo.Device.Invertor.FENSAZA {
    partial class FormFensaZaSetParam {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbNationCode = new System.Windows.Forms.ComboBox();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.btnSetNationCode = new System.Windows.Forms.Button();
            this.btnSetGenerate = new System.Windows.Forms.Button();
            this.btnSetPowerLower = new System.Windows.Forms.Button();
            this.btnSetLanguage = new System.Windows.Forms.Button();
            this.txGenerate = new System.Windows.Forms.TextBox();
            this.txSetPowerLower = new System.Windows.Forms.TextBox();
            this.dgvParamSet = new System.Windows.Forms.DataGridView();
            this.txNationCode = new System.Windows.Forms.TextBox();
            this.txPowerLower = new System.Windows.Forms.TextBox();
            this.txLaguage = new System.Windows.Forms.TextBox();
            this.dgvCurrentParam = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnLetSet = new System.Windows.Forms.Button();
            this.cbBackflowPrevent = new System.Windows.Forms.ComboBox();
            this.cbRelays = new System.Windows.Forms.ComboBox();
            this.cbInvertCurrent = new System.Windows.Forms.ComboBox();
            this.cbPvProtect = new System.Windows.Forms.ComboBox();
            this.cbResCurrent = new System.Windows.Forms.ComboBox();
            this.cbIsLand = new System.Windows.Forms.ComboBox();
            this.txBackflowPrevent = new System.Windows.Forms.TextBox();
            this.txRelays = new System.Windows.Forms.TextBox();
            this.txPvProtect = new System.Windows.Forms.TextBox();
            this.txInvertCurrent = new System.Windows.Forms.TextBox();
            this.txResCurrent = new System.Windows.Forms.TextBox();
            this.txIsland = new System.Windows.Forms.TextBox();
            this.btnSetDefaltParam = new System.Windows.Forms.Button();
            this.btnClearTotalEnergy = new System.Windows.Forms.Button();
            this.btnClearHistoryFault = new System.Windows.Forms.Button();
            this.dgvDefaultParameter = new System.Windows.Forms.DataGridView();
            this.dgvControlParam = new System.Windows.Forms.DataGridView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnExport = new System.Windows.Forms.Button();
            this.dgvFaultLoad = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.txtProductBase = new System.Windows.Forms.TextBox();
            this.txtBrand = new System.Windows.Forms.TextBox();
            this.txtProductDate = new System.Windows.Forms.TextBox();
            this.txtMachineCode = new System.Windows.Forms.TextBox();
            this.txtFactory = new System.Windows.Forms.TextBox();
            this.txtType = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtMastVer = new System.Windows.Forms.TextBox();
            this.txtMonitVer = new System.Windows.Forms.TextBox();
            this.txtFirmVer = new System.Windows.Forms.TextBox();
            this.txtProVer = new System.Windows.Forms.TextBox();
            this.labDeviceInfo = new System.Windows.Forms.Label();
            this.labVersion = new System.Windows.Forms.Label();
            this.dgvDeviceInfo = new System.Windows.Forms.DataGridView();
            this.dgvVersion = new System.Windows.Forms.DataGridView();
            this.label5 = new System.Windows.Forms.Label();
            this.lbDeviceName = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParamSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrentParam)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDefaultParameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvControlParam)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFaultLoad)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVersion)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(558, 421);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cbNationCode);
            this.tabPage1.Controls.Add(this.cbLanguage);
            this.tabPage1.Controls.Add(this.btnSetNationCode);
            this.tabPage1.Controls.Add(this.btnSetGenerate);
            this.tabPage1.Controls.Add(this.btnSetPowerLower);
            this.tabPage1.Controls.Add(this.btnSetLanguage);
            this.tabPage1.Controls.Add(this.txGenerate);
            this.tabPage1.Controls.Add(this.txSetPowerLower);
            this.tabPage1.Controls.Add(this.dgvParamSet);
            this.tabPage1.Controls.Add(this.txNationCode);
            this.tabPage1.Controls.Add(this.txPowerLower);
            this.tabPage1.Controls.Add(this.txLaguage);
            this.tabPage1.Controls.Add(this.dgvCurrentParam);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(550, 395);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "设备设置";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.DodgerBlue;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(8, 227);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 8;
            this.label2.Text = "参数设置";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.DodgerBlue;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(8, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 7;
            this.label1.Text = "当前值";
            // 
            // cbNationCode
            // 
            this.cbNationCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNationCode.FormattingEnabled = true;
            this.cbNationCode.Items.AddRange(new object[] {
            "MAX",
            "CQC",
            "TUV"});
            this.cbNationCode.Location = new System.Drawing.Point(251, 367);
            this.cbNationCode.Name = "cbNationCode";
            this.cbNationCode.Size = new System.Drawing.Size(100, 20);
            this.cbNationCode.TabIndex = 6;
            // 
            // cbLanguage
            // 
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Location = new System.Drawing.Point(251, 259);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(100, 20);
            this.cbLanguage.TabIndex = 6;
            // 
            // btnSetNationCode
            // 
            this.btnSetNationCode.Location = new System.Drawing.Point(419, 365);
            this.btnSetNationCode.Name = "btnSetNationCode";
            this.btnSetNationCode.Size = new System.Drawing.Size(75, 25);
            this.btnSetNationCode.TabIndex = 5;
            this.btnSetNationCode.Text = "设置";
            this.btnSetNationCode.UseVisualStyleBackColor = true;
            this.btnSetNationCode.Click += new System.EventHandler(this.btnSetNationCode_Click);
            // 
            // btnSetGenerate
            // 
            this.btnSetGenerate.Location = new System.Drawing.Point(419, 330);
            this.btnSetGenerate.Name = "btnSetGenerate";
            this.btnSetGenerate.Size = new System.Drawing.Size(75, 25);
            this.btnSetGenerate.TabIndex = 5;
            this.btnSetGenerate.Text = "设置";
            this.btnSetGenerate.UseVisualStyleBackColor = true;
            this.btnSetGenerate.Click += new System.EventHandler(this.btnSetGenerate_Click);
            // 
            // btnSetPowerLower
            // 
            this.btnSetPowerLower.Location = new System.Drawing.Point(419, 293);
            this.btnSetPowerLower.Name = "btnSetPowerLower";
            this.btnSetPowerLower.Size = new System.Drawing.Size(75, 25);
            this.btnSetPowerLower.TabIndex = 5;
            this.btnSetPowerLower.Text = "设置";
            this.btnSetPowerLower.UseVisualStyleBackColor = true;
            this.btnSetPowerLower.Click += new System.EventHandler(this.btnSetPowerLower_Click);
            // 
            // btnSetLanguage
            // 
            this.btnSetLanguage.Location = new System.Drawing.Point(419, 256);
            this.btnSetLanguage.Name = "btnSetLanguage";
            this.btnSetLanguage.Size = new System.Drawing.Size(75, 25);
            this.btnSetLanguage.TabIndex = 5;
            this.btnSetLanguage.Text = "设置";
            this.btnSetLanguage.UseVisualStyleBackColor = true;
            this.btnSetLanguage.Click += new System.EventHandler(this.btnSetLanguage_Click);
            // 
            // txGenerate
            // 
            this.txGenerate.Location = new System.Drawing.Point(251, 332);
            this.txGenerate.MaxLength = 9;
            this.txGenerate.Name = "txGenerate";
            this.txGenerate.Size = new System.Drawing.Size(100, 21);
            this.txGenerate.TabIndex = 4;
            this.txGenerate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txSetPowerLower_KeyPress);
            // 
            // txSetPowerLower
            // 
            this.txSetPowerLower.Location = new System.Drawing.Point(251, 295);
            this.txSetPowerLower.MaxLength = 4;
            this.txSetPowerLower.Name = "txSetPowerLower";
            this.txSetPowerLower.Size = new System.Drawing.Size(100, 21);
            this.txSetPowerLower.TabIndex = 4;
            this.txSetPowerLower.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txSetPowerLower_KeyPress);
            // 
            // dgvParamSet
            // 
            this.dgvParamSet.AllowUserToAddRows = false;
            this.dgvParamSet.AllowUserToDeleteRows = false;
            this.dgvParamSet.AllowUserToResizeColumns = false;
            this.dgvParamSet.AllowUserToResizeRows = false;
            this.dgvParamSet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvParamSet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvParamSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvParamSet.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvParamSet.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvParamSet.Enabled = false;
            this.dgvParamSet.Location = new System.Drawing.Point(3, 216);
            this.dgvParamSet.Name = "dgvParamSet";
            this.dgvParamSet.RowTemplate.Height = 23;
            this.dgvParamSet.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvParamSet.Size = new System.Drawing.Size(544, 176);
            this.dgvParamSet.TabIndex = 3;
            this.dgvParamSet.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            // 
            // txNationCode
            // 
            this.txNationCode.Location = new System.Drawing.Point(251, 115);
            this.txNationCode.Name = "txNationCode";
            this.txNationCode.ReadOnly = true;
            this.txNationCode.Size = new System.Drawing.Size(100, 21);
            this.txNationCode.TabIndex = 2;
            // 
            // txPowerLower
            // 
            this.txPowerLower.Location = new System.Drawing.Point(251, 78);
            this.txPowerLower.Name = "txPowerLower";
            this.txPowerLower.ReadOnly = true;
            this.txPowerLower.Size = new System.Drawing.Size(100, 21);
            this.txPowerLower.TabIndex = 2;
            // 
            // txLaguage
            // 
            this.txLaguage.Location = new System.Drawing.Point(251, 41);
            this.txLaguage.Name = "txLaguage";
            this.txLaguage.ReadOnly = true;
            this.txLaguage.Size = new System.Drawing.Size(100, 21);
            this.txLaguage.TabIndex = 2;
            // 
            // dgvCurrentParam
            // 
            this.dgvCurrentParam.AllowUserToAddRows = false;
            this.dgvCurrentParam.AllowUserToDeleteRows = false;
            this.dgvCurrentParam.AllowUserToResizeColumns = false;
            this.dgvCurrentParam.AllowUserToResizeRows = false;
            this.dgvCurrentParam.BackgroundColor = System.Drawing.Color.White;
            this.dgvCurrentParam.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCurrentParam.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCurrentParam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCurrentParam.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvCurrentParam.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvCurrentParam.Enabled = false;
            this.dgvCurrentParam.Location = new System.Drawing.Point(3, 3);
            this.dgvCurrentParam.Name = "dgvCurrentParam";
            this.dgvCurrentParam.RowTemplate.Height = 23;
            this.dgvCurrentParam.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvCurrentParam.Size = new System.Drawing.Size(544, 154);
            this.dgvCurrentParam.TabIndex = 1;
            this.dgvCurrentParam.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.btnLetSet);
            this.tabPage2.Controls.Add(this.cbBackflowPrevent);
            this.tabPage2.Controls.Add(this.cbRelays);
            this.tabPage2.Controls.Add(this.cbInvertCurrent);
            this.tabPage2.Controls.Add(this.cbPvProtect);
            this.tabPage2.Controls.Add(this.cbResCurrent);
            this.tabPage2.Controls.Add(this.cbIsLand);
            this.tabPage2.Controls.Add(this.txBackflowPrevent);
            this.tabPage2.Controls.Add(this.txRelays);
            this.tabPage2.Controls.Add(this.txPvProtect);
            this.tabPage2.Controls.Add(this.txInvertCurrent);
            this.tabPage2.Controls.Add(this.txResCurrent);
            this.tabPage2.Controls.Add(this.txIsland);
            this.tabPage2.Controls.Add(this.btnSetDefaltParam);
            this.tabPage2.Controls.Add(this.btnClearTotalEnergy);
            this.tabPage2.Controls.Add(this.btnClearHistoryFault);
            this.tabPage2.Controls.Add(this.dgvDefaultParameter);
            this.tabPage2.Controls.Add(this.dgvControlParam);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(550, 395);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "控制使能";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.DodgerBlue;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(8, 332);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 7;
            this.label4.Text = "默认设置";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.DodgerBlue;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(8, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 6;
            this.label3.Text = "控制使能";
            // 
            // btnLetSet
            // 
            this.btnLetSet.Location = new System.Drawing.Point(386, 251);
            this.btnLetSet.Name = "btnLetSet";
            this.btnLetSet.Size = new System.Drawing.Size(100, 25);
            this.btnLetSet.TabIndex = 5;
            this.btnLetSet.Text = "使能设置";
            this.btnLetSet.UseVisualStyleBackColor = true;
            this.btnLetSet.Click += new System.EventHandler(this.btnLetSet_Click);
            // 
            // cbBackflowPrevent
            // 
            this.cbBackflowPrevent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBackflowPrevent.FormattingEnabled = true;
            this.cbBackflowPrevent.Location = new System.Drawing.Point(386, 216);
            this.cbBackflowPrevent.Name = "cbBackflowPrevent";
            this.cbBackflowPrevent.Size = new System.Drawing.Size(100, 20);
            this.cbBackflowPrevent.TabIndex = 4;
            // 
            // cbRelays
            // 
            this.cbRelays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRelays.FormattingEnabled = true;
            this.cbRelays.Location = new System.Drawing.Point(386, 184);
            this.cbRelays.Name = "cbRelays";
            this.cbRelays.Size = new System.Drawing.Size(100, 20);
            this.cbRelays.TabIndex = 4;
            // 
            // cbInvertCurrent
            // 
            this.cbInvertCurrent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInvertCurrent.FormattingEnabled = true;
            this.cbInvertCurrent.Location = new System.Drawing.Point(386, 124);
            this.cbInvertCurrent.Name = "cbInvertCurrent";
            this.cbInvertCurrent.Size = new System.Drawing.Size(100, 20);
            this.cbInvertCurrent.TabIndex = 4;
            // 
            // cbPvProtect
            // 
            this.cbPvProtect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPvProtect.FormattingEnabled = true;
            this.cbPvProtect.Location = new System.Drawing.Point(386, 155);
            this.cbPvProtect.Name = "cbPvProtect";
            this.cbPvProtect.Size = new System.Drawing.Size(100, 20);
            this.cbPvProtect.TabIndex = 4;
            // 
            // cbResCurrent
            // 
            this.cbResCurrent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResCurrent.FormattingEnabled = true;
            this.cbResCurrent.Location = new System.Drawing.Point(386, 95);
            this.cbResCurrent.Name = "cbResCurrent";
            this.cbResCurrent.Size = new System.Drawing.Size(100, 20);
            this.cbResCurrent.TabIndex = 4;
            // 
            // cbIsLand
            // 
            this.cbIsLand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIsLand.FormattingEnabled = true;
            this.cbIsLand.Location = new System.Drawing.Point(386, 66);
            this.cbIsLand.Name = "cbIsLand";
            this.cbIsLand.Size = new System.Drawing.Size(100, 20);
            this.cbIsLand.TabIndex = 4;
            // 
            // txBackflowPrevent
            // 
            this.txBackflowPrevent.Location = new System.Drawing.Point(218, 217);
            this.txBackflowPrevent.Name = "txBackflowPrevent";
            this.txBackflowPrevent.ReadOnly = true;
            this.txBackflowPrevent.Size = new System.Drawing.Size(100, 21);
            this.txBackflowPrevent.TabIndex = 3;
            // 
            // txRelays
            // 
            this.txRelays.Location = new System.Drawing.Point(218, 186);
            this.txRelays.Name = "txRelays";
            this.txRelays.ReadOnly = true;
            this.txRelays.Size = new System.Drawing.Size(100, 21);
            this.txRelays.TabIndex = 3;
            // 
            // txPvProtect
            // 
            this.txPvProtect.Location = new System.Drawing.Point(218, 156);
            this.txPvProtect.Name = "txPvProtect";
            this.txPvProtect.ReadOnly = true;
            this.txPvProtect.Size = new System.Drawing.Size(100, 21);
            this.txPvProtect.TabIndex = 3;
            // 
            // txInvertCurrent
            // 
            this.txInvertCurrent.Location = new System.Drawing.Point(218, 126);
            this.txInvertCurrent.Name = "txInvertCurrent";
            this.txInvertCurrent.ReadOnly = true;
            this.txInvertCurrent.Size = new System.Drawing.Size(100, 21);
            this.txInvertCurrent.TabIndex = 3;
            // 
            // txResCurrent
            // 
            this.txResCurrent.Location = new System.Drawing.Point(218, 97);
            this.txResCurrent.Name = "txResCurrent";
            this.txResCurrent.ReadOnly = true;
            this.txResCurrent.Size = new System.Drawing.Size(100, 21);
            this.txResCurrent.TabIndex = 3;
            // 
            // txIsland
            // 
            this.txIsland.Location = new System.Drawing.Point(218, 67);
            this.txIsland.Name = "txIsland";
            this.txIsland.ReadOnly = true;
            this.txIsland.Size = new System.Drawing.Size(100, 21);
            this.txIsland.TabIndex = 3;
            // 
            // btnSetDefaltParam
            // 
            this.btnSetDefaltParam.Location = new System.Drawing.Point(376, 361);
            this.btnSetDefaltParam.Name = "btnSetDefaltParam";
            this.btnSetDefaltParam.Size = new System.Drawing.Size(139, 27);
            this.btnSetDefaltParam.TabIndex = 2;
            this.btnSetDefaltParam.Text = "默认设置";
            this.btnSetDefaltParam.UseVisualStyleBackColor = true;
            this.btnSetDefaltParam.Click += new System.EventHandler(this.btnSetDefaltParam_Click);
            // 
            // btnClearTotalEnergy
            // 
            this.btnClearTotalEnergy.Location = new System.Drawing.Point(194, 361);
            this.btnClearTotalEnergy.Name = "btnClearTotalEnergy";
            this.btnClearTotalEnergy.Size = new System.Drawing.Size(139, 27);
            this.btnClearTotalEnergy.TabIndex = 2;
            this.btnClearTotalEnergy.Text = "清除总发电量";
            this.btnClearTotalEnergy.UseVisualStyleBackColor = true;
            this.btnClearTotalEnergy.Click += new System.EventHandler(this.btnClearTotalEnergy_Click);
            // 
            // btnClearHistoryFault
            // 
            this.btnClearHistoryFault.Location = new System.Drawing.Point(11, 361);
            this.btnClearHistoryFault.Name = "btnClearHistoryFault";
            this.btnClearHistoryFault.Size = new System.Drawing.Size(139, 27);
            this.btnClearHistoryFault.TabIndex = 2;
            this.btnClearHistoryFault.Text = "清除历史故障";
            this.btnClearHistoryFault.UseVisualStyleBackColor = true;
            this.btnClearHistoryFault.Click += new System.EventHandler(this.btnClearHistoryFault_Click);
            // 
            // dgvDefaultParameter
            // 
            this.dgvDefaultParameter.AllowUserToAddRows = false;
            this.dgvDefaultParameter.AllowUserToDeleteRows = false;
            this.dgvDefaultParameter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDefaultParameter.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDefaultParameter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDefaultParameter.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvDefaultParameter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvDefaultParameter.Enabled = false;
            this.dgvDefaultParameter.Location = new System.Drawing.Point(3, 327);
            this.dgvDefaultParameter.Name = "dgvDefaultParameter";
            this.dgvDefaultParameter.ReadOnly = true;
            this.dgvDefaultParameter.RowTemplate.Height = 23;
            this.dgvDefaultParameter.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvDefaultParameter.Size = new System.Drawing.Size(544, 66);
            this.dgvDefaultParameter.TabIndex = 1;
            this.dgvDefaultParameter.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            // 
            // dgvControlParam
            // 
            this.dgvControlParam.AllowUserToAddRows = false;
            this.dgvControlParam.AllowUserToDeleteRows = false;
            this.dgvControlParam.AllowUserToResizeColumns = false;
            this.dgvControlParam.AllowUserToResizeRows = false;
            this.dgvControlParam.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvControlParam.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvControlParam.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvControlParam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvControlParam.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvControlParam.Enabled = false;
            this.dgvControlParam.Location = new System.Drawing.Point(3, 3);
            this.dgvControlParam.Name = "dgvControlParam";
            this.dgvControlParam.RowTemplate.Height = 23;
            this.dgvControlParam.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvControlParam.Size = new System.Drawing.Size(544, 242);
            this.dgvControlParam.TabIndex = 0;
            this.dgvControlParam.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dgvControlParam.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvControlParam_Paint);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.btnExport);
            this.tabPage3.Controls.Add(this.dgvFaultLoad);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(550, 395);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "故障下载";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExport.Location = new System.Drawing.Point(432, 370);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(95, 23);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // dgvFaultLoad
            // 
            this.dgvFaultLoad.AllowUserToAddRows = false;
            this.dgvFaultLoad.AllowUserToDeleteRows = false;
            this.dgvFaultLoad.AllowUserToResizeColumns = false;
            this.dgvFaultLoad.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFaultLoad.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvFaultLoad.ColumnHeadersVisible = false;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFaultLoad.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgvFaultLoad.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvFaultLoad.Enabled = false;
            this.dgvFaultLoad.Location = new System.Drawing.Point(0, 0);
            this.dgvFaultLoad.Name = "dgvFaultLoad";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFaultLoad.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvFaultLoad.RowHeadersVisible = false;
            this.dgvFaultLoad.RowTemplate.Height = 23;
            this.dgvFaultLoad.Size = new System.Drawing.Size(550, 367);
            this.dgvFaultLoad.TabIndex = 0;
            this.dgvFaultLoad.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvFaultLoad_Paint);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.txtProductBase);
            this.tabPage4.Controls.Add(this.txtBrand);
            this.tabPage4.Controls.Add(this.txtProductDate);
            this.tabPage4.Controls.Add(this.txtMachineCode);
            this.tabPage4.Controls.Add(this.txtFactory);
            this.tabPage4.Controls.Add(this.txtType);
            this.tabPage4.Controls.Add(this.txtName);
            this.tabPage4.Controls.Add(this.txtMastVer);
            this.tabPage4.Controls.Add(this.txtMonitVer);
            this.tabPage4.Controls.Add(this.txtFirmVer);
            this.tabPage4.Controls.Add(this.txtProVer);
            this.tabPage4.Controls.Add(this.labDeviceInfo);
            this.tabPage4.Controls.Add(this.labVersion);
            this.tabPage4.Controls.Add(this.dgvDeviceInfo);
            this.tabPage4.Controls.Add(this.dgvVersion);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(550, 395);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "设备信息";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // txtProductBase
            // 
            this.txtProductBase.Location = new System.Drawing.Point(301, 369);
            this.txtProductBase.Multiline = true;
            this.txtProductBase.Name = "txtProductBase";
            this.txtProductBase.ReadOnly = true;
            this.txtProductBase.Size = new System.Drawing.Size(144, 22);
            this.txtProductBase.TabIndex = 6;
            // 
            // txtBrand
            // 
            this.txtBrand.Location = new System.Drawing.Point(301, 285);
            this.txtBrand.Multiline = true;
            this.txtBrand.Name = "txtBrand";
            this.txtBrand.ReadOnly = true;
            this.txtBrand.Size = new System.Drawing.Size(144, 22);
            this.txtBrand.TabIndex = 6;
            // 
            // txtProductDate
            // 
            this.txtProductDate.Location = new System.Drawing.Point(301, 341);
            this.txtProductDate.Multiline = true;
            this.txtProductDate.Name = "txtProductDate";
            this.txtProductDate.ReadOnly = true;
            this.txtProductDate.Size = new System.Drawing.Size(144, 22);
            this.txtProductDate.TabIndex = 7;
            // 
            // txtMachineCode
            // 
            this.txtMachineCode.Location = new System.Drawing.Point(301, 313);
            this.txtMachineCode.Multiline = true;
            this.txtMachineCode.Name = "txtMachineCode";
            this.txtMachineCode.ReadOnly = true;
            this.txtMachineCode.Size = new System.Drawing.Size(144, 22);
            this.txtMachineCode.TabIndex = 4;
            // 
            // txtFactory
            // 
            this.txtFactory.Location = new System.Drawing.Point(301, 257);
            this.txtFactory.Multiline = true;
            this.txtFactory.Name = "txtFactory";
            this.txtFactory.ReadOnly = true;
            this.txtFactory.Size = new System.Drawing.Size(144, 22);
            this.txtFactory.TabIndex = 7;
            // 
            // txtType
            // 
            this.txtType.Location = new System.Drawing.Point(301, 229);
            this.txtType.Multiline = true;
            this.txtType.Name = "txtType";
            this.txtType.ReadOnly = true;
            this.txtType.Size = new System.Drawing.Size(144, 22);
            this.txtType.TabIndex = 4;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(301, 201);
            this.txtName.Multiline = true;
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(144, 22);
            this.txtName.TabIndex = 5;
            // 
            // txtMastVer
            // 
            this.txtMastVer.Location = new System.Drawing.Point(301, 116);
            this.txtMastVer.Multiline = true;
            this.txtMastVer.Name = "txtMastVer";
            this.txtMastVer.ReadOnly = true;
            this.txtMastVer.Size = new System.Drawing.Size(144, 22);
            this.txtMastVer.TabIndex = 3;
            // 
            // txtMonitVer
            // 
            this.txtMonitVer.Location = new System.Drawing.Point(301, 88);
            this.txtMonitVer.Multiline = true;
            this.txtMonitVer.Name = "txtMonitVer";
            this.txtMonitVer.ReadOnly = true;
            this.txtMonitVer.Size = new System.Drawing.Size(144, 22);
            this.txtMonitVer.TabIndex = 3;
            // 
            // txtFirmVer
            // 
            this.txtFirmVer.Location = new System.Drawing.Point(301, 60);
            this.txtFirmVer.Multiline = true;
            this.txtFirmVer.Name = "txtFirmVer";
            this.txtFirmVer.ReadOnly = true;
            this.txtFirmVer.Size = new System.Drawing.Size(144, 22);
            this.txtFirmVer.TabIndex = 3;
            // 
            // txtProVer
            // 
            this.txtProVer.Location = new System.Drawing.Point(301, 32);
            this.txtProVer.Multiline = true;
            this.txtProVer.Name = "txtProVer";
            this.txtProVer.ReadOnly = true;
            this.txtProVer.Size = new System.Drawing.Size(144, 22);
            this.txtProVer.TabIndex = 3;
            // 
            // labDeviceInfo
            // 
            this.labDeviceInfo.AutoSize = true;
            this.labDeviceInfo.BackColor = System.Drawing.Color.DodgerBlue;
            this.labDeviceInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labDeviceInfo.ForeColor = System.Drawing.SystemColors.Window;
            this.labDeviceInfo.Location = new System.Drawing.Point(8, 178);
            this.labDeviceInfo.Name = "labDeviceInfo";
            this.labDeviceInfo.Size = new System.Drawing.Size(56, 17);
            this.labDeviceInfo.TabIndex = 2;
            this.labDeviceInfo.Text = "设备信息";
            // 
            // labVersion
            // 
            this.labVersion.AutoSize = true;
            this.labVersion.BackColor = System.Drawing.Color.DodgerBlue;
            this.labVersion.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labVersion.ForeColor = System.Drawing.SystemColors.Window;
            this.labVersion.Location = new System.Drawing.Point(8, 9);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new System.Drawing.Size(32, 17);
            this.labVersion.TabIndex = 2;
            this.labVersion.Text = "版本";
            // 
            // dgvDeviceInfo
            // 
            this.dgvDeviceInfo.AllowUserToAddRows = false;
            this.dgvDeviceInfo.AllowUserToDeleteRows = false;
            this.dgvDeviceInfo.AllowUserToResizeColumns = false;
            this.dgvDeviceInfo.AllowUserToResizeRows = false;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDeviceInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvDeviceInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDeviceInfo.ColumnHeadersVisible = false;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDeviceInfo.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgvDeviceInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvDeviceInfo.Enabled = false;
            this.dgvDeviceInfo.Location = new System.Drawing.Point(0, 168);
            this.dgvDeviceInfo.MultiSelect = false;
            this.dgvDeviceInfo.Name = "dgvDeviceInfo";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDeviceInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvDeviceInfo.RowHeadersVisible = false;
            this.dgvDeviceInfo.RowTemplate.Height = 23;
            this.dgvDeviceInfo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvDeviceInfo.Size = new System.Drawing.Size(550, 227);
            this.dgvDeviceInfo.TabIndex = 1;
            this.dgvDeviceInfo.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dgvDeviceInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvDeviceInfo_Paint);
            // 
            // dgvVersion
            // 
            this.dgvVersion.AllowUserToAddRows = false;
            this.dgvVersion.AllowUserToDeleteRows = false;
            this.dgvVersion.AllowUserToResizeColumns = false;
            this.dgvVersion.AllowUserToResizeRows = false;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVersion.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvVersion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVersion.ColumnHeadersVisible = false;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVersion.DefaultCellStyle = dataGridViewCellStyle16;
            this.dgvVersion.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvVersion.Enabled = false;
            this.dgvVersion.Location = new System.Drawing.Point(0, 0);
            this.dgvVersion.MultiSelect = false;
            this.dgvVersion.Name = "dgvVersion";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVersion.RowHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvVersion.RowHeadersVisible = false;
            this.dgvVersion.RowTemplate.Height = 23;
            this.dgvVersion.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvVersion.Size = new System.Drawing.Size(550, 141);
            this.dgvVersion.TabIndex = 0;
            this.dgvVersion.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dgvVersion.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvVersion_Paint);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(315, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "设备名称:";
            // 
            // lbDeviceName
            // 
            this.lbDeviceName.AutoSize = true;
            this.lbDeviceName.BackColor = System.Drawing.Color.Transparent;
            this.lbDeviceName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDeviceName.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbDeviceName.Location = new System.Drawing.Point(387, 2);
            this.lbDeviceName.Name = "lbDeviceName";
            this.lbDeviceName.Size = new System.Drawing.Size(45, 17);
            this.lbDeviceName.TabIndex = 1;
            this.lbDeviceName.Text = "label5";
            // 
            // FormFensaZaSetParam
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(558, 421);
            this.Controls.Add(this.lbDeviceName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFensaZaSetParam";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "参数设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFensaZaSetParam_FormClosing);
            this.Load += new System.EventHandler(this.FormFensaZaSetParam_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParamSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrentParam)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDefaultParameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvControlParam)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFaultLoad)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVersion)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dgvCurrentParam;
        private System.Windows.Forms.TextBox txNationCode;
        private System.Windows.Forms.TextBox txPowerLower;
        private System.Windows.Forms.TextBox txLaguage;
        private System.Windows.Forms.DataGridView dgvParamSet;
        private System.Windows.Forms.TextBox txGenerate;
        private System.Windows.Forms.TextBox txSetPowerLower;
        private System.Windows.Forms.Button btnSetNationCode;
        private System.Windows.Forms.Button btnSetGenerate;
        private System.Windows.Forms.Button btnSetPowerLower;
        private System.Windows.Forms.Button btnSetLanguage;
        private System.Windows.Forms.ComboBox cbNationCode;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.DataGridView dgvControlParam;
        private System.Windows.Forms.DataGridView dgvDefaultParameter;
        private System.Windows.Forms.Button btnSetDefaltParam;
        private System.Windows.Forms.Button btnClearTotalEnergy;
        private System.Windows.Forms.Button btnClearHistoryFault;
        private System.Windows.Forms.TextBox txBackflowPrevent;
        private System.Windows.Forms.TextBox txRelays;
        private System.Windows.Forms.TextBox txPvProtect;
        private System.Windows.Forms.TextBox txInvertCurrent;
        private System.Windows.Forms.TextBox txResCurrent;
        private System.Windows.Forms.TextBox txIsland;
        private System.Windows.Forms.ComboBox cbBackflowPrevent;
        private System.Windows.Forms.ComboBox cbRelays;
        private System.Windows.Forms.ComboBox cbInvertCurrent;
        private System.Windows.Forms.ComboBox cbPvProtect;
        private System.Windows.Forms.ComboBox cbResCurrent;
        private System.Windows.Forms.ComboBox cbIsLand;
        private System.Windows.Forms.Button btnLetSet;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbDeviceName;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridView dgvFaultLoad;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.DataGridView dgvDeviceInfo;
        private System.Windows.Forms.DataGridView dgvVersion;
        private System.Windows.Forms.Label labDeviceInfo;
        private System.Windows.Forms.Label labVersion;
        private System.Windows.Forms.TextBox txtProVer;
        private System.Windows.Forms.TextBox txtMastVer;
        private System.Windows.Forms.TextBox txtMonitVer;
        private System.Windows.Forms.TextBox txtFirmVer;
        private System.Windows.Forms.TextBox txtProductBase;
        private System.Windows.Forms.TextBox txtBrand;
        private System.Windows.Forms.TextBox txtProductDate;
        private System.Windows.Forms.TextBox txtMachineCode;
        private System.Windows.Forms.TextBox txtFactory;
        private System.Windows.Forms.TextBox txtType;
        private System.Windows.Forms.TextBox txtName;
    }
}
