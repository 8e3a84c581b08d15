namespace QualeRo.Menu
{
    partial class FormSystemSetting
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txWritOutTime = new System.Windows.Forms.TextBox();
            this.txReadOutTime = new System.Windows.Forms.TextBox();
            this.lbReadOutTime = new System.Windows.Forms.Label();
            this.lbWriteOutTime = new System.Windows.Forms.Label();
            this.cbLang = new System.Windows.Forms.ComboBox();
            this.labLang = new DevExpress.XtraEditors.LabelControl();
            this.label18 = new System.Windows.Forms.Label();
            this.tbScreenRefreshInterval = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbScrennTitle = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cbAutoStart = new System.Windows.Forms.CheckBox();
            this.btTab1Default = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tbSO2 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbCO2 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbPrice = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbAlertEmail = new System.Windows.Forms.CheckBox();
            this.cbAlertNotify = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbSMTPSubject = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbSSLEnable = new System.Windows.Forms.ComboBox();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.tbSMTPTimeout = new System.Windows.Forms.TextBox();
            this.tbSMTPPort = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSMTPHost = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btEmailTest = new System.Windows.Forms.Button();
            this.tbTestEmailAddress = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lbUser6 = new System.Windows.Forms.Label();
            this.cbUser6 = new System.Windows.Forms.CheckBox();
            this.lbUser5 = new System.Windows.Forms.Label();
            this.cbUser5 = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lbUser4 = new System.Windows.Forms.Label();
            this.lbUser3 = new System.Windows.Forms.Label();
            this.lbUser2 = new System.Windows.Forms.Label();
            this.lbUser1 = new System.Windows.Forms.Label();
            this.cbUser4 = new System.Windows.Forms.CheckBox();
            this.cbUser3 = new System.Windows.Forms.CheckBox();
            this.cbUser2 = new System.Windows.Forms.CheckBox();
            this.cbUser1 = new System.Windows.Forms.CheckBox();
            this.btDeleteEmailUser = new System.Windows.Forms.Button();
            this.btEditEmailUser = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(10, 10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(387, 419);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txWritOutTime);
            this.tabPage1.Controls.Add(this.txReadOutTime);
            this.tabPage1.Controls.Add(this.lbReadOutTime);
            this.tabPage1.Controls.Add(this.lbWriteOutTime);
            this.tabPage1.Controls.Add(this.cbLang);
            this.tabPage1.Controls.Add(this.labLang);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.tbScreenRefreshInterval);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.tbScrennTitle);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.cbAutoStart);
            this.tabPage1.Controls.Add(this.btTab1Default);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.tbSO2);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.tbCO2);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.tbPrice);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.cbAlertEmail);
            this.tabPage1.Controls.Add(this.cbAlertNotify);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(379, 394);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "常规";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // txWritOutTime
            // 
            this.txWritOutTime.Location = new System.Drawing.Point(228, 267);
            this.txWritOutTime.MaxLength = 5;
            this.txWritOutTime.Name = "txWritOutTime";
            this.txWritOutTime.Size = new System.Drawing.Size(122, 21);
            this.txWritOutTime.TabIndex = 20;
            this.txWritOutTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxNumber_KeyPress);
            // 
            // txReadOutTime
            // 
            this.txReadOutTime.Location = new System.Drawing.Point(228, 235);
            this.txReadOutTime.MaxLength = 5;
            this.txReadOutTime.Name = "txReadOutTime";
            this.txReadOutTime.Size = new System.Drawing.Size(122, 21);
            this.txReadOutTime.TabIndex = 20;
            this.txReadOutTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxNumber_KeyPress);
            // 
            // lbReadOutTime
            // 
            this.lbReadOutTime.AutoSize = true;
            this.lbReadOutTime.Location = new System.Drawing.Point(29, 238);
            this.lbReadOutTime.Name = "lbReadOutTime";
            this.lbReadOutTime.Size = new System.Drawing.Size(101, 12);
            this.lbReadOutTime.TabIndex = 19;
            this.lbReadOutTime.Text = "设备读超时(ms)：";
            // 
            // lbWriteOutTime
            // 
            this.lbWriteOutTime.AutoSize = true;
            this.lbWriteOutTime.Location = new System.Drawing.Point(29, 267);
            this.lbWriteOutTime.Name = "lbWriteOutTime";
            this.lbWriteOutTime.Size = new System.Drawing.Size(89, 12);
            this.lbWriteOutTime.TabIndex = 19;
            this.lbWriteOutTime.Text = "设备写超时(ms)";
            // 
            // cbLang
            // 
            this.cbLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLang.FormattingEnabled = true;
            this.cbLang.Location = new System.Drawing.Point(230, 90);
            this.cbLang.Name = "cbLang";
            this.cbLang.Size = new System.Drawing.Size(121, 20);
            this.cbLang.TabIndex = 18;
            // 
            // labLang
            // 
            this.labLang.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labLang.Location = new System.Drawing.Point(31, 95);
            this.labLang.Name = "labLang";
            this.labLang.Size = new System.Drawing.Size(132, 12);
            this.labLang.TabIndex = 17;
            this.labLang.Text = "界面语言切换(重启有效)";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(353, 167);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(17, 12);
            this.label18.TabIndex = 16;
            this.label18.Text = "秒";
            // 
            // tbScreenRefreshInterval
            // 
            this.tbScreenRefreshInterval.Location = new System.Drawing.Point(229, 161);
            this.tbScreenRefreshInterval.MaxLength = 10;
            this.tbScreenRefreshInterval.Name = "tbScreenRefreshInterval";
            this.tbScreenRefreshInterval.Size = new System.Drawing.Size(122, 21);
            this.tbScreenRefreshInterval.TabIndex = 15;
            this.tbScreenRefreshInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxNumber_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(29, 167);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(101, 12);
            this.label17.TabIndex = 14;
            this.label17.Text = "全屏界面切换频率";
            // 
            // tbScrennTitle
            // 
            this.tbScrennTitle.Location = new System.Drawing.Point(229, 125);
            this.tbScrennTitle.MaxLength = 20;
            this.tbScrennTitle.Name = "tbScrennTitle";
            this.tbScrennTitle.Size = new System.Drawing.Size(121, 21);
            this.tbScrennTitle.TabIndex = 13;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(29, 131);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(101, 12);
            this.label16.TabIndex = 12;
            this.label16.Text = "全屏界面电站标题";
            // 
            // cbAutoStart
            // 
            this.cbAutoStart.AutoSize = true;
            this.cbAutoStart.Location = new System.Drawing.Point(31, 63);
            this.cbAutoStart.Name = "cbAutoStart";
            this.cbAutoStart.Size = new System.Drawing.Size(84, 16);
            this.cbAutoStart.TabIndex = 11;
            this.cbAutoStart.Text = "开机自启动";
            this.cbAutoStart.UseVisualStyleBackColor = true;
            // 
            // btTab1Default
            // 
            this.btTab1Default.Location = new System.Drawing.Point(229, 365);
            this.btTab1Default.Name = "btTab1Default";
            this.btTab1Default.Size = new System.Drawing.Size(121, 23);
            this.btTab1Default.TabIndex = 10;
            this.btTab1Default.Text = "恢复默认";
            this.btTab1Default.UseVisualStyleBackColor = true;
            this.btTab1Default.Click += new System.EventHandler(this.btTab1Default_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(352, 337);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 12);
            this.label15.TabIndex = 9;
            this.label15.Text = "kg";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(353, 301);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 12);
            this.label13.TabIndex = 8;
            this.label13.Text = "kg";
            // 
            // tbSO2
            // 
            this.tbSO2.Location = new System.Drawing.Point(229, 333);
            this.tbSO2.MaxLength = 10;
            this.tbSO2.Name = "tbSO2";
            this.tbSO2.Size = new System.Drawing.Size(121, 21);
            this.tbSO2.TabIndex = 7;
            this.tbSO2.Text = "1";
            this.tbSO2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxNumber_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(29, 339);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(125, 12);
            this.label12.TabIndex = 6;
            this.label12.Text = "每kwH发电量减排SO2：";
            // 
            // tbCO2
            // 
            this.tbCO2.Location = new System.Drawing.Point(229, 297);
            this.tbCO2.MaxLength = 10;
            this.tbCO2.Name = "tbCO2";
            this.tbCO2.Size = new System.Drawing.Size(121, 21);
            this.tbCO2.TabIndex = 5;
            this.tbCO2.Text = "1";
            this.tbCO2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxNumber_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(29, 303);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(125, 12);
            this.label11.TabIndex = 4;
            this.label11.Text = "每kwH发电量减排CO2：";
            // 
            // tbPrice
            // 
            this.tbPrice.Location = new System.Drawing.Point(229, 197);
            this.tbPrice.MaxLength = 10;
            this.tbPrice.Name = "tbPrice";
            this.tbPrice.Size = new System.Drawing.Size(121, 21);
            this.tbPrice.TabIndex = 3;
            this.tbPrice.Text = "1";
            this.tbPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxNumber_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(29, 203);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "当前电价：";
            // 
            // cbAlertEmail
            // 
            this.cbAlertEmail.AutoSize = true;
            this.cbAlertEmail.Location = new System.Drawing.Point(198, 31);
            this.cbAlertEmail.Name = "cbAlertEmail";
            this.cbAlertEmail.Size = new System.Drawing.Size(96, 16);
            this.cbAlertEmail.TabIndex = 1;
            this.cbAlertEmail.Text = "告警邮件提醒";
            this.cbAlertEmail.UseVisualStyleBackColor = true;
            // 
            // cbAlertNotify
            // 
            this.cbAlertNotify.AutoSize = true;
            this.cbAlertNotify.Location = new System.Drawing.Point(31, 31);
            this.cbAlertNotify.Name = "cbAlertNotify";
            this.cbAlertNotify.Size = new System.Drawing.Size(96, 16);
            this.cbAlertNotify.TabIndex = 0;
            this.cbAlertNotify.Text = "告警弹框提醒";
            this.cbAlertNotify.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.btEmailTest);
            this.tabPage2.Controls.Add(this.tbTestEmailAddress);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(379, 394);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "邮件服务器设置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.label7.Location = new System.Drawing.Point(101, 370);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(221, 12);
            this.label7.TabIndex = 35;
            this.label7.Text = "填写接收地址用于测试账号是否设置正确";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbSMTPSubject);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.cbSSLEnable);
            this.groupBox1.Controls.Add(this.tbPassword);
            this.groupBox1.Controls.Add(this.tbUserName);
            this.groupBox1.Controls.Add(this.tbSMTPTimeout);
            this.groupBox1.Controls.Add(this.tbSMTPPort);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tbSMTPHost);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(350, 309);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "账号设置:";
            // 
            // tbSMTPSubject
            // 
            this.tbSMTPSubject.Location = new System.Drawing.Point(150, 230);
            this.tbSMTPSubject.MaxLength = 30;
            this.tbSMTPSubject.Name = "tbSMTPSubject";
            this.tbSMTPSubject.Size = new System.Drawing.Size(172, 21);
            this.tbSMTPSubject.TabIndex = 13;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 238);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 12;
            this.label10.Text = "邮件标题";
            // 
            // cbSSLEnable
            // 
            this.cbSSLEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSSLEnable.FormattingEnabled = true;
            this.cbSSLEnable.Location = new System.Drawing.Point(150, 272);
            this.cbSSLEnable.Name = "cbSSLEnable";
            this.cbSSLEnable.Size = new System.Drawing.Size(64, 20);
            this.cbSSLEnable.TabIndex = 11;
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(150, 188);
            this.tbPassword.MaxLength = 30;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(172, 21);
            this.tbPassword.TabIndex = 10;
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // tbUserName
            // 
            this.tbUserName.Location = new System.Drawing.Point(150, 146);
            this.tbUserName.MaxLength = 30;
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(172, 21);
            this.tbUserName.TabIndex = 9;
            // 
            // tbSMTPTimeout
            // 
            this.tbSMTPTimeout.Location = new System.Drawing.Point(150, 104);
            this.tbSMTPTimeout.MaxLength = 5;
            this.tbSMTPTimeout.Name = "tbSMTPTimeout";
            this.tbSMTPTimeout.Size = new System.Drawing.Size(172, 21);
            this.tbSMTPTimeout.TabIndex = 8;
            this.tbSMTPTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSMTPTimeout_KeyPress);
            // 
            // tbSMTPPort
            // 
            this.tbSMTPPort.Location = new System.Drawing.Point(150, 62);
            this.tbSMTPPort.MaxLength = 5;
            this.tbSMTPPort.Name = "tbSMTPPort";
            this.tbSMTPPort.Size = new System.Drawing.Size(172, 21);
            this.tbSMTPPort.TabIndex = 7;
            this.tbSMTPPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSMTPPort_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 280);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "使用SSL加密:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 196);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "密码:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 154);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "账户名:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 112);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "超时时间(毫秒):";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "SMTP服务器端口:";
            // 
            // tbSMTPHost
            // 
            this.tbSMTPHost.Location = new System.Drawing.Point(150, 20);
            this.tbSMTPHost.MaxLength = 30;
            this.tbSMTPHost.Name = "tbSMTPHost";
            this.tbSMTPHost.Size = new System.Drawing.Size(172, 21);
            this.tbSMTPHost.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "SMTP服务器:";
            // 
            // btEmailTest
            // 
            this.btEmailTest.Location = new System.Drawing.Point(285, 338);
            this.btEmailTest.Name = "btEmailTest";
            this.btEmailTest.Size = new System.Drawing.Size(75, 23);
            this.btEmailTest.TabIndex = 33;
            this.btEmailTest.Text = "发送";
            this.btEmailTest.UseVisualStyleBackColor = true;
            this.btEmailTest.Click += new System.EventHandler(this.btEmailTest_Click);
            // 
            // tbTestEmailAddress
            // 
            this.tbTestEmailAddress.Location = new System.Drawing.Point(103, 339);
            this.tbTestEmailAddress.MaxLength = 30;
            this.tbTestEmailAddress.Name = "tbTestEmailAddress";
            this.tbTestEmailAddress.Size = new System.Drawing.Size(162, 21);
            this.tbTestEmailAddress.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(30, 344);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 31;
            this.label9.Text = "测试邮件:";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lbUser6);
            this.tabPage3.Controls.Add(this.cbUser6);
            this.tabPage3.Controls.Add(this.lbUser5);
            this.tabPage3.Controls.Add(this.cbUser5);
            this.tabPage3.Controls.Add(this.label14);
            this.tabPage3.Controls.Add(this.lbUser4);
            this.tabPage3.Controls.Add(this.lbUser3);
            this.tabPage3.Controls.Add(this.lbUser2);
            this.tabPage3.Controls.Add(this.lbUser1);
            this.tabPage3.Controls.Add(this.cbUser4);
            this.tabPage3.Controls.Add(this.cbUser3);
            this.tabPage3.Controls.Add(this.cbUser2);
            this.tabPage3.Controls.Add(this.cbUser1);
            this.tabPage3.Controls.Add(this.btDeleteEmailUser);
            this.tabPage3.Controls.Add(this.btEditEmailUser);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(379, 394);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "邮件接收人设置";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lbUser6
            // 
            this.lbUser6.AutoSize = true;
            this.lbUser6.Location = new System.Drawing.Point(130, 249);
            this.lbUser6.Name = "lbUser6";
            this.lbUser6.Size = new System.Drawing.Size(17, 12);
            this.lbUser6.TabIndex = 31;
            this.lbUser6.Text = "00";
            // 
            // cbUser6
            // 
            this.cbUser6.AutoSize = true;
            this.cbUser6.Location = new System.Drawing.Point(54, 247);
            this.cbUser6.Name = "cbUser6";
            this.cbUser6.Size = new System.Drawing.Size(60, 16);
            this.cbUser6.TabIndex = 30;
            this.cbUser6.Text = "账号:6";
            this.cbUser6.UseVisualStyleBackColor = true;
            // 
            // lbUser5
            // 
            this.lbUser5.AutoSize = true;
            this.lbUser5.Location = new System.Drawing.Point(130, 219);
            this.lbUser5.Name = "lbUser5";
            this.lbUser5.Size = new System.Drawing.Size(17, 12);
            this.lbUser5.TabIndex = 29;
            this.lbUser5.Text = "00";
            // 
            // cbUser5
            // 
            this.cbUser5.AutoSize = true;
            this.cbUser5.Location = new System.Drawing.Point(54, 217);
            this.cbUser5.Name = "cbUser5";
            this.cbUser5.Size = new System.Drawing.Size(60, 16);
            this.cbUser5.TabIndex = 28;
            this.cbUser5.Text = "账号:5";
            this.cbUser5.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(52, 69);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(83, 12);
            this.label14.TabIndex = 27;
            this.label14.Text = "Email账号列表";
            // 
            // lbUser4
            // 
            this.lbUser4.AutoSize = true;
            this.lbUser4.Location = new System.Drawing.Point(130, 189);
            this.lbUser4.Name = "lbUser4";
            this.lbUser4.Size = new System.Drawing.Size(17, 12);
            this.lbUser4.TabIndex = 26;
            this.lbUser4.Text = "00";
            // 
            // lbUser3
            // 
            this.lbUser3.AutoSize = true;
            this.lbUser3.Location = new System.Drawing.Point(130, 159);
            this.lbUser3.Name = "lbUser3";
            this.lbUser3.Size = new System.Drawing.Size(17, 12);
            this.lbUser3.TabIndex = 25;
            this.lbUser3.Text = "00";
            // 
            // lbUser2
            // 
            this.lbUser2.AutoSize = true;
            this.lbUser2.Location = new System.Drawing.Point(130, 129);
            this.lbUser2.Name = "lbUser2";
            this.lbUser2.Size = new System.Drawing.Size(17, 12);
            this.lbUser2.TabIndex = 24;
            this.lbUser2.Text = "00";
            // 
            // lbUser1
            // 
            this.lbUser1.AutoSize = true;
            this.lbUser1.Location = new System.Drawing.Point(130, 99);
            this.lbUser1.Name = "lbUser1";
            this.lbUser1.Size = new System.Drawing.Size(17, 12);
            this.lbUser1.TabIndex = 23;
            this.lbUser1.Text = "00";
            // 
            // cbUser4
            // 
            this.cbUser4.AutoSize = true;
            this.cbUser4.Location = new System.Drawing.Point(54, 187);
            this.cbUser4.Name = "cbUser4";
            this.cbUser4.Size = new System.Drawing.Size(60, 16);
            this.cbUser4.TabIndex = 22;
            this.cbUser4.Text = "账号:4";
            this.cbUser4.UseVisualStyleBackColor = true;
            // 
            // cbUser3
            // 
            this.cbUser3.AutoSize = true;
            this.cbUser3.Location = new System.Drawing.Point(54, 157);
            this.cbUser3.Name = "cbUser3";
            this.cbUser3.Size = new System.Drawing.Size(60, 16);
            this.cbUser3.TabIndex = 21;
            this.cbUser3.Text = "账号:3";
            this.cbUser3.UseVisualStyleBackColor = true;
            // 
            // cbUser2
            // 
            this.cbUser2.AutoSize = true;
            this.cbUser2.Location = new System.Drawing.Point(54, 127);
            this.cbUser2.Name = "cbUser2";
            this.cbUser2.Size = new System.Drawing.Size(60, 16);
            this.cbUser2.TabIndex = 20;
            this.cbUser2.Text = "账号:2";
            this.cbUser2.UseVisualStyleBackColor = true;
            // 
            // cbUser1
            // 
            this.cbUser1.AutoSize = true;
            this.cbUser1.Location = new System.Drawing.Point(54, 97);
            this.cbUser1.Name = "cbUser1";
            this.cbUser1.Size = new System.Drawing.Size(60, 16);
            this.cbUser1.TabIndex = 19;
            this.cbUser1.Text = "账号:1";
            this.cbUser1.UseVisualStyleBackColor = true;
            // 
            // btDeleteEmailUser
            // 
            this.btDeleteEmailUser.Location = new System.Drawing.Point(149, 30);
            this.btDeleteEmailUser.Name = "btDeleteEmailUser";
            this.btDeleteEmailUser.Size = new System.Drawing.Size(75, 23);
            this.btDeleteEmailUser.TabIndex = 18;
            this.btDeleteEmailUser.Text = "删除";
            this.btDeleteEmailUser.UseVisualStyleBackColor = true;
            this.btDeleteEmailUser.Click += new System.EventHandler(this.btDeleteEmailUser_Click);
            // 
            // btEditEmailUser
            // 
            this.btEditEmailUser.Location = new System.Drawing.Point(54, 30);
            this.btEditEmailUser.Name = "btEditEmailUser";
            this.btEditEmailUser.Size = new System.Drawing.Size(75, 23);
            this.btEditEmailUser.TabIndex = 17;
            this.btEditEmailUser.Text = "修改";
            this.btEditEmailUser.UseVisualStyleBackColor = true;
            this.btEditEmailUser.Click += new System.EventHandler(this.btEditEmailUser_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(243, 440);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(324, 440);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // FormSystemSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(407, 469);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSystemSetting";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 10, 40);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.btCancel_Click);
            this.Load += new System.EventHandler(this.FormSystemSetting_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox tbTestEmailAddress;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btDeleteEmailUser;
        private System.Windows.Forms.Button btEditEmailUser;
        private System.Windows.Forms.Button btEmailTest;
        public System.Windows.Forms.Label lbUser6;
        public System.Windows.Forms.CheckBox cbUser6;
        public System.Windows.Forms.Label lbUser5;
        public System.Windows.Forms.CheckBox cbUser5;
        public System.Windows.Forms.Label lbUser4;
        public System.Windows.Forms.Label lbUser3;
        public System.Windows.Forms.Label lbUser2;
        public System.Windows.Forms.CheckBox cbUser4;
        public System.Windows.Forms.CheckBox cbUser3;
        public System.Windows.Forms.CheckBox cbUser2;
        public System.Windows.Forms.CheckBox cbUser1;
        public System.Windows.Forms.Label lbUser1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbSSLEnable;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.TextBox tbUserName;
        private System.Windows.Forms.TextBox tbSMTPTimeout;
        private System.Windows.Forms.TextBox tbSMTPPort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbSMTPHost;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cbAlertEmail;
        private System.Windows.Forms.CheckBox cbAlertNotify;
        private System.Windows.Forms.TextBox tbPrice;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbSMTPSubject;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbSO2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbCO2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btTab1Default;
        private System.Windows.Forms.CheckBox cbAutoStart;
        private System.Windows.Forms.TextBox tbScrennTitle;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbScreenRefreshInterval;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cbLang;
        private DevExpress.XtraEditors.LabelControl labLang;
        private System.Windows.Forms.TextBox txWritOutTime;
        private System.Windows.Forms.TextBox txReadOutTime;
        private System.Windows.Forms.Label lbReadOutTime;
        private System.Windows.Forms.Label lbWriteOutTime;
    }
}
