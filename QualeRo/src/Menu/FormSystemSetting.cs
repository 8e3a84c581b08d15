/*
 * Backs the system settings dialog. On load it fills three tabs from stored preferences, the mail
 * service's configuration and the user table; on OK it validates the general and mail-server tabs
 * before writing them back. The constructor localizes captions and fills the SSL and language
 * drop-downs. The Load handler then binds the six recipient check boxes and labels into arrays
 * before the tabs are filled, so those arrays hold controls only after Load. The recipient tab
 * acts on the database at once through UserDao, while the other two tabs change nothing until OK
 * passes checkTab1 and checkTab2.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alert.Mail;
using Model;
using DAO;
using QualeRo.Preference;
using QualeRo.Util;

namespace QualeRo.Menu
{
    public partial class FormSystemSetting : Form
    {
        public const string SETTING_EMAIL_SERVER = "email_server";

        /// <summary>
        /// Slot i of checkBoxes and slot i of labelUsers describe the same recipient row. Both
        /// arrays stay full of nulls until FormSystemSetting_Load assigns the designer controls, so
        /// initUsers and the recipient buttons depend on Load having run first.
        /// </summary>
        CheckBox[] checkBoxes = new CheckBox[6];
        Label[] labelUsers = new Label[6];

        public FormSystemSetting()
        {
            // InitializeComponent creates every control, so initlang must come after it. initlang
            // also adds the SSL and language items, which must exist before initTab1 and initTab2
            // set SelectedIndex during Load.
            InitializeComponent();
            initlang();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void initlang()
        {
            //修改界面控件
            this.Text = R.iString.common_system;
            // Replaces the designer's fixed Chinese captions with strings from R.iString, so the
            // form shows whatever language that resource class serves.
            tabPage1.Text = R.iString.system_normal;
            cbAlertNotify.Text = R.iString.system_alarmPopRemind;
            cbAlertEmail.Text = R.iString.system_alarmMailRemind;
            cbAutoStart.Text = R.iString.system_automatStart;
            label16.Text = R.iString.system_fallScreenTitle;
            label17.Text = R.iString.system_switchFrquency;
            label8.Text = R.iString.system_ElecPrice;
            label11.Text = R.iString.system_reductCo2;
            label12.Text = R.iString.system_reductSo2;
            label18.Text = R.iString.editDevice_second;
            btTab1Default.Text = R.iString.system_default;

            tabPage2.Text = R.iString.system_mailServeSet;

            groupBox1.Text = R.iString.system_accountSet;
            label1.Text=R.iString.system_smtpServe;
            label2.Text=R.iString.system_smtpPort;
            label3.Text=R.iString.system_timeOut;
            label4.Text=R.iString.system_account;
            label5.Text=R.iString.system_password;
            label10.Text=R.iString.system_mailTitle;
            label6.Text=R.iString.system_SSLencrypt;
            label9.Text = R.iString.system_testMail;
            btEmailTest.Text = R.iString.system_send;
            label7.Text = R.iString.system_testMailConfirm;

            tabPage3.Text = R.iString.system_mailRecvSet;
            btEditEmailUser.Text = R.iString.system_edit;
            btDeleteEmailUser.Text = R.iString.system_delete;
            label14.Text = R.iString.system_emilAccountList;

            // Each recipient check box reads as the localized prefix followed by its slot number,
            // for example the prefix then "3: " for the third row.
            cbUser1.Text = string.Format("{0}{1}", R.iString.system_number, "1: ");
            cbUser2.Text = string.Format("{0}{1}", R.iString.system_number, "2: ");
            cbUser3.Text = string.Format("{0}{1}", R.iString.system_number, "3: ");
            cbUser4.Text = string.Format("{0}{1}", R.iString.system_number, "4: ");
            cbUser5.Text = string.Format("{0}{1}", R.iString.system_number, "5: ");
            cbUser6.Text = string.Format("{0}{1}", R.iString.system_number, "6: ");

            lbReadOutTime.Text = R.iString.system_readOutTime;
            lbWriteOutTime.Text = R.iString.system_writeOutTime;

            // The item order is a contract. Index 0 means SSL off and index 1 means SSL on:
            // initTab2 maps enableSsl to 1 or 0, and getMailServerInfo and btEmailTest map index 0
            // to false.
            cbSSLEnable.Items.Add(R.iString.system_no);
            cbSSLEnable.Items.Add(R.iString.system_yes);

            // Index 0 stands for "zh-CN" and index 1 for "en-US". initTab1 selects by that
            // mapping, treating any language other than "zh-CN" as 1, and btOK_Click writes it
            // back the same way.
            cbLang.Items.Add(R.iString.fensaza_chinese);
            cbLang.Items.Add(R.iString.fensaza_english);

            btOK.Text = R.iString.common_ok;
            btCancel.Text = R.iString.common_cancel;
            labLang.Text = R.iString.system_langSwitch;

        }

        #region "窗口加载函数"

        /// <summary>
        /// 窗口加载
        /// </summary>
        private void FormSystemSetting_Load(object sender, EventArgs e)
        {
            // The arrays let initUsers and the edit and delete handlers loop over the six rows by
            // index instead of naming each control.
            checkBoxes[0] = cbUser1;
            checkBoxes[1] = cbUser2;
            checkBoxes[2] = cbUser3;
            checkBoxes[3] = cbUser4;
            checkBoxes[4] = cbUser5;
            checkBoxes[5] = cbUser6;

            labelUsers[0] = lbUser1;
            labelUsers[1] = lbUser2;
            labelUsers[2] = lbUser3;
            labelUsers[3] = lbUser4;
            labelUsers[4] = lbUser5;
            labelUsers[5] = lbUser6;


            // initUsers is last because it reads the two arrays filled just above. initTab1 and
            // initTab2 only touch named controls.
            initTab1();
            initTab2();
            initUsers();
        }

        #endregion

        #region "Tab1函数"
        /// <summary>
        /// 初始化tab1
        /// </summary>
        void initTab1()
        {
            //语言
            if (MyCulture.Lang == "zh-CN") cbLang.SelectedIndex = 0;
            else cbLang.SelectedIndex = 1;

            //是否邮件告警
            cbAlertEmail.Checked = QualeRo.Preference.Preference.AlertEmail;
            //是否弹框提醒
            cbAlertNotify.Checked = QualeRo.Preference.Preference.AlertNotify;
            //是否设为开机自启动
            cbAutoStart.Checked = Util.Common.isAutoStart("QualeRo", Application.ExecutablePath);
            //电价参数
            tbPrice.Text = Preference.Preference.Price.ToString();
            //减排CO2参数
            tbCO2.Text = Preference.Preference.FactorCO2.ToString();
            //减排SO2参数
            tbSO2.Text = Preference.Preference.FactorSO2.ToString();

            //全屏界面标题
            if (Preference.Preference.ScreenTitle.Length < 1)
                tbScrennTitle.Text = R.iString.system_pvPowerPlant;
            else tbScrennTitle.Text = Preference.Preference.ScreenTitle;

            //全频率界面切换频率
            tbScreenRefreshInterval.Text = Preference.Preference.ScreenRefreshInterval.ToString();

            //设备读超时
            txReadOutTime.Text = Preference.Preference.ReadOutTime.ToString();

            //设备写超时
            txWritOutTime.Text = Preference.Preference.WriteOutTime.ToString();

        }

        /// <summary>
        /// 检查Tab1状态
        /// </summary>
        /// <returns></returns>
        private bool checkTab1()
        {
            // Every failed check shows its own message box and clears this flag. Later checks that
            // do not test the flag still run, so one click can show several messages.
            bool isSuccess = true;
            //check 电价
            if (string.IsNullOrEmpty(tbPrice.Text))
            {
                // An empty price fails here, and the parse check below is skipped because the flag
                // is already false.
                MessageBox.Show(R.iString.system_priceNotEmpty, R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                isSuccess = false;
            }

            // The parsed value is thrown away; TryParse only decides validity. btOK_Click parses
            // the text again with double.Parse, which succeeds because this check passed with the
            // same culture.
            double value = 0.0;
            if (isSuccess == true && !double.TryParse(tbPrice.Text, out value))
            {
                MessageBox.Show(R.iString.system_priceMoreThanZero, R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                isSuccess = false;
            }

            //check 减排CO2
            if (string.IsNullOrEmpty(tbCO2.Text))
            {
                // This empty check does not test isSuccess, so it can report after a price
                // failure. The parse check below runs only while no earlier check has failed.
                MessageBox.Show(R.iString.system_co2ValueNotEmpty, R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                isSuccess = false;
            }

            value = 0.0;
            if (isSuccess == true && !double.TryParse(tbCO2.Text, out value))
            {
                MessageBox.Show(R.iString.system_co2ValueMoreThanZero, R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                isSuccess = false;
            }

            //check 减排SO2
            if (string.IsNullOrEmpty(tbSO2.Text))
            {
                // Like the CO2 check, this runs no matter what happened earlier, and its parse
                // check depends on the flag.
                MessageBox.Show(R.iString.system_So2ValueNotEmpty, R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
                isSuccess = false;
            }

            value = 0.0;
            if (isSuccess == true && !double.TryParse(tbSO2.Text, out value))
            {
                MessageBox.Show(R.iString.system_So2ValueMoreThanZero, R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                isSuccess = false;
            }

            //check 全屏界面标题
            if (isSuccess == true && string.IsNullOrEmpty(tbScrennTitle.Text))
            {
                // The title box takes any characters, so only emptiness is rejected. A title of
                // spaces passes.
                MessageBox.Show(R.iString.system_fullScreenTitleNotEmpty, R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                isSuccess = false;
            }

            //check 全频率界面切换频率
            // It is saved with int.Parse and becomes the slideshow timer's interval, so it must be
            // a whole number of seconds from 1 up.
            int refreshInterval;
            // The keypress filter allows '.', so a value such as "2.5" can be typed, but
            // int.TryParse rejects it here. A value of "0" is rejected by the lower bound.
            if (isSuccess == true && (!int.TryParse(tbScreenRefreshInterval.Text, out refreshInterval) || refreshInterval < 1))
            {
                MessageBox.Show(R.iString.system_switchFrequentNotEmpty, R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                isSuccess = false;
            }

            //check 设备读超时
            int readOutTime;
            // Accepts whole numbers from 20 to 10000 inclusive, whatever the earlier checks found.
            // For example, "15" fails the lower bound and "12000" fails the upper one. MaxLength 5
            // in the designer still allows up to "99999", so the upper bound is what enforces the
            // range.
            if (!int.TryParse(txReadOutTime.Text, out readOutTime) || readOutTime > 10000 || readOutTime < 20)
            {
                MessageBox.Show(R.iString.system_outTimeRange, R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                isSuccess = false;
            }

            //check 设备写超时
            int writeOutTime;
            // The same 20 to 10000 rule as the read timeout, with the same message, so two
            // messages appear if both are out of range.
            if (!int.TryParse(txWritOutTime.Text, out writeOutTime) || writeOutTime > 10000 || writeOutTime < 20)
            {
                MessageBox.Show(R.iString.system_outTimeRange, R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                isSuccess = false;
            }
            
            // btOK_Click only runs checkTab2 when this returns true.
            return isSuccess;

        }
          

        /// <summary>
        /// 只能输入数字，'.'
        /// </summary>
        private void TextBoxNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejects any typed character that is not a control key, a digit or '.'. Setting
            // Handled stops the character from reaching the text box. Control keys stay allowed so
            // Backspace still works.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }

            // 只允许一个句点
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                // A second '.' is blocked when the box already contains one, so "1.2" cannot
                // become "1.2.". The handler filters typed characters only, so text changed in
                // code goes through unchecked.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 恢复默认button
        /// </summary>
        private void btTab1Default_Click(object sender, EventArgs e)
        {
            // Only the numeric fields, title and interval are reset. The alert, auto-start and
            // language choices keep their current state. ToString uses the current culture, which
            // double.TryParse in checkTab1 also uses, so these defaults pass validation.
            tbPrice.Text = 1.ToString();
            tbCO2.Text = 0.997.ToString();
            tbSO2.Text = 0.03.ToString();
            txReadOutTime.Text = 4000.ToString();
            txWritOutTime.Text = 4000.ToString();

            // Unlike initTab1, which falls back to a localized plant title, this default is a
            // fixed English string.
            tbScrennTitle.Text = "PV Station";
            tbScreenRefreshInterval.Text = 10.ToString();
        }


        #endregion

        #region "Tab2函数"

        /// <summary>
        /// 初始化tab2
        /// </summary>
        void initTab2()
        {
            // Gives the SSL box a selection before the stored configuration is read; the line
            // after the field loads replaces it with the stored choice.
            cbSSLEnable.SelectedIndex = 0;
            //读取邮件服务器设置
            MailServerInfo info = MailService.getInstance().getConfig();
            // Fills the fields from the configuration returned by MailService rather than from the
            // Preference store that btOK_Click writes to.
            tbSMTPHost.Text = info.host;
            tbSMTPPort.Text = info.port.ToString();
            tbSMTPTimeout.Text = info.timeout.ToString();
            tbUserName.Text = info.userName;
            tbPassword.Text = info.password;

            // An empty stored subject shows the localized default alarm subject instead of a blank
            // field. This reads Length, so the stored subject is expected to be non-null.
            if (info.subject.Length < 1) tbSMTPSubject.Text = R.iString.system_emailAlarm;
            else 
                tbSMTPSubject.Text = info.subject;

            cbSSLEnable.SelectedIndex = info.enableSsl ? 1 : 0;
        }

        /// <summary>
        /// Port digits only: unlike TextBoxNumber_KeyPress, '.' is not allowed, because the value
        /// is later read with int.Parse.
        /// </summary>
        private void tbSMTPPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只允许输入整数和删除键
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digits-only filter as the port box, since the timeout is also read with int.Parse.
        /// </summary>
        private void tbSMTPTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只允许输入整数和删除键
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 检查Tab2状态
        /// </summary>
        /// <returns></returns>
        bool checkTab2()
        {
            // The checks are chained with &&, so the first failure stops the rest. msg then holds
            // only that check's text, and a single error box is shown.
            bool isSuccess = true;
            string msg = string.Empty;
            //检查SMTP服务器
            isSuccess = isSuccess && checkTab2SMTPHost(ref msg);
            //检查SMTP服务器端口
            isSuccess = isSuccess && checkTab2SMTPPort(ref msg);
            //检查SMTP连接超时
            isSuccess = isSuccess && checkTab2SMTPTimeout(ref msg);
            //检查账号名
            isSuccess = isSuccess && checkTab2UserName(ref msg);
            //检查密码
            isSuccess = isSuccess && checkTab2Password(ref msg);
            //检查邮件标题
            isSuccess = isSuccess && checkTab2Subject(ref msg);
            if (!isSuccess)
            {
                // Only one message can appear here, unlike checkTab1, which may show several.
                MessageBox.Show(msg, R.iString.common_reminder,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return isSuccess;
        }

        /// <summary>
        /// 获取邮件服务器信息
        /// </summary>
        /// <returns></returns>
        MailServerInfo getMailServerInfo()
        {
            // Uses int.Parse without guarding, so it must only be called after checkTab2 has
            // passed. btOK_Click keeps that order.
            MailServerInfo info = new MailServerInfo()
            {
                host = tbSMTPHost.Text,   //SMTP服务器
                port = int.Parse(tbSMTPPort.Text),   //SMTP服务器端口
                subject = tbSMTPSubject.Text, //邮件标题信息
                userName = tbUserName.Text,  //账户名 
                password = tbPassword.Text,   //账号密码
                timeout = int.Parse(tbSMTPTimeout.Text),  //SMTP服务器连接超时
                enableSsl = cbSSLEnable.SelectedIndex == 0 ? false : true  //使用SSL加密
            };

            return info;
        }

        /// <summary>
        /// 检查SMTP服务器
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        bool checkTab2SMTPHost(ref string msg)
        {
            // Only emptiness is checked; the host text is not otherwise validated.
            if (string.IsNullOrEmpty(tbSMTPHost.Text))
            {
                msg = R.iString.system_SMTPaddrNotEmpty;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查SMTP服务器端口
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        bool checkTab2SMTPPort(ref string msg)
        {
            if (string.IsNullOrEmpty(tbSMTPPort.Text))
            {
                msg = R.iString.system_SMTPortNotEmpty;
                return false;
            }
            // The initial 25 is overwritten by TryParse in every case, so it never reaches the
            // range check.
            int m = 25;
            if (!int.TryParse(tbSMTPPort.Text, out m))
            {
                msg = R.iString.system_SMTPortRange;
                return false;
            }
            // Port range is 1 to 65535. For example, "0" and "65536" are rejected, and "465"
            // passes.
            if (m < 1 || m > 65535)
            {
                msg = R.iString.system_SMTPortRange;
                return false;
            }
            return true;
        }

        /// <summary>
        /// SMTP连接超时
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        bool checkTab2SMTPTimeout(ref string msg)
        {
            if (string.IsNullOrEmpty(tbSMTPTimeout.Text))
            {
                msg = R.iString.system_timeOutNotEmpty;
                return false;
            }
            // As with the port, TryParse always overwrites this starting value.
            int m = 2000;
            if (!int.TryParse(tbSMTPTimeout.Text, out m))
            {
                msg = R.iString.system_timeOUtRange;
                return false;
            }
            // Accepts 500 to 20000 milliseconds inclusive; "499" and "20001" are both rejected
            // with the range message.
            if (m < 500 || m > 20000)
            {
                msg = R.iString.system_timeOUtRange;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查账户名
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        bool checkTab2UserName(ref string msg)
        {
            if (string.IsNullOrEmpty(tbUserName.Text))
            {
                msg = R.iString.system_userNameNotEMpty;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查密码
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        bool checkTab2Password(ref string msg)
        {
            // Only emptiness is checked. The box masks input with the system password character
            // but stores the plain text.
            if (string.IsNullOrEmpty(tbPassword.Text))
            {
                msg = R.iString.system_passwordNotEmpty;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查邮件标题
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        bool checkTab2Subject(ref string msg)
        {
            // The test send below does not use the subject, yet it still runs this check through
            // checkTab2.
            if (string.IsNullOrEmpty(tbSMTPSubject.Text))
            {
                msg = R.iString.system_mailTitleNotEmpty;
                return false;
            }
            return true;
        }


        /// <summary>
        /// 测试邮件
        /// </summary>
        private void btEmailTest_Click(object sender, EventArgs e)
        {
            //检查邮件地址是否有效
            if (string.IsNullOrEmpty(tbTestEmailAddress.Text)
                || !tbTestEmailAddress.Text.Contains("@"))
            {
                // The address check only needs a non-empty string containing '@'. It runs before
                // the server settings, so a bad address is reported first.
                MessageBox.Show(R.iString.system_testMailFormatError,
                    R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The send uses the values on screen, so they must pass the same checks as saving.
            // Nothing is saved by the test.
            if (!checkTab2()) return;

            string host = tbSMTPHost.Text;   //SMTP服务器
            int port = int.Parse(tbSMTPPort.Text);   //SMTP服务器端口
            string userName = tbUserName.Text;  //账户名 
            string password = tbPassword.Text;   //账号密码
            bool ssl = cbSSLEnable.SelectedIndex == 0 ? false : true;  //使用SSL加密
            string to = tbTestEmailAddress.Text;
            try
            {
                // The timeout passed is a fixed 5000, not the value in tbSMTPTimeout, and the
                // subject field is not passed.
                new Alert.Mail.MailTest().setService(host, userName, password, 5000, port, ssl)
                    .test(to);
                MessageBox.Show(R.iString.system_testMailSendSuccess,
                    R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception)
            {
                // Any exception from setting up or sending is reported as one generic failure, and
                // the exception itself is dropped.
                MessageBox.Show(R.iString.system_testMailSendFail,
                    R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
      
        #endregion

        #region "Tab3函数"

        /// <summary>
        /// 初始化Tab3邮件账号列表
        /// </summary>
        void initUsers()
        {
            //初始化状态
            for (int i = 0; i < 6; i++)
            {
                // Clears all six rows first, so rows with no user show "N/A". A null Tag marks the
                // slot as empty, which the edit and delete handlers test.
                labelUsers[i].Text = "N/A";
                labelUsers[i].Tag = null;
                checkBoxes[i].Checked = false;
            }

            try
            {
                // Users are placed into slots in list order, and k counts only the users that have
                // an email. For example, users with emails "x", "", "y" fill slot 0 with "x" and
                // slot 1 with "y", and slots 2 to 5 stay "N/A".
                List<UserData> users = UserDao.getUsers();
                int k = 0;
                for (int i = 0; i < users.Count; i++)
                {
                    if (string.IsNullOrEmpty(users[i].email))
                        continue;
                    Label lb = labelUsers[k];
                    lb.Text = users[i].email;
                    // The label's Tag keeps the UserData so edit and delete can reach the record,
                    // including its id, without another query.
                    lb.Tag = users[i];
                    k++;
                    // Stops once six emails are shown; further users with emails are not listed on
                    // this tab.
                    if (k >= 6) break;
                }
            }
            catch (Exception)
            {
                // If loading fails, the rows keep the cleared "N/A" state from above.
                MessageBox.Show(R.iString.system_databaseOperatorError,
                    R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 编辑账号
        /// </summary>
        private void btEditEmailUser_Click(object sender, EventArgs e)
        {
            // index ends up as the last checked row, and r counts the checked rows, so the action
            // only goes ahead when exactly one row is checked.
            int index = -1;
            int r = 0;
            for (int i = 0; i < 6; i++)
            {
                if (checkBoxes[i].Checked)
                {
                    index = i;
                    r++;
                }
            }
            if (r != 1)
            {
                MessageBox.Show(R.iString.system_onlyEditOneAccount,
                    R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            Label lb = labelUsers[index];
            UserData user = null;
            DialogResult result = DialogResult.None;
            // A filled slot opens the edit dialog for its user. An empty slot opens the add dialog
            // with a fresh UserData, so checking an "N/A" row adds a new recipient.
            if (lb.Tag != null)   //编辑
            {                
                user = (UserData)lb.Tag;
                result = new FormEditAlertOfUser(user).ShowDialog();
            }
            else  //新增
            {
                user = new UserData();
                result = new FormAddAlertOfUser(user).ShowDialog();
            }
            // The list, and with it every check box, is reloaded only when the dialog returns OK.
            // Otherwise the selection stays as it was.
            if (result == DialogResult.OK)
                initUsers();
        }

        /// <summary>
        /// 删除账号
        /// </summary>
        private void btDeleteEmailUser_Click(object sender, EventArgs e)
        {
            // Checked rows that are empty are skipped, so checking only "N/A" rows leads to the
            // "select one" message.
            List<UserData> users = new List<UserData>();
            for (int i = 0; i < 6; i++)
            {
                if (checkBoxes[i].Checked)
                {
                    Label lb = labelUsers[i];
                    if (lb.Tag == null) continue;
                    UserData user = (UserData)lb.Tag;
                    users.Add(user);
                }
            }
            if (users.Count< 1)
            {
                MessageBox.Show(R.iString.system_mustSelectOneAccount,
                    R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                // Users are deleted one by one by id. If one delete throws, the rest of the loop
                // is skipped; the ones already deleted stay deleted.
                foreach (UserData u in users)
                {
                    UserDao.deleteUser(u.id);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(R.iString.system_databaseOperatorError,
                    R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reloads the list whether or not the deletes succeeded, so the rows show what the
            // database now holds and every check box is cleared.
            initUsers();
        }

        #endregion

        #region "通用操作"


        /// <summary>
        /// 确定按钮
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            // The && means checkTab2 only runs after checkTab1 passes. That way the mail-server
            // error box cannot appear on top of the general-tab messages.
            bool isSuccess = true;
            isSuccess = isSuccess && checkTab1();
            isSuccess = isSuccess && checkTab2();
            if (isSuccess)
            {
                // The settings below are written one after another. If a later step throws, the
                // earlier ones stay saved and the form stays open with the failure message.
                try
                {
                    //*********Tab1************
                    //系统语言
                    if (cbLang.SelectedIndex == 0) MyCulture.Lang = "zh-CN";
                    else MyCulture.Lang = "en-US";
                    
                    //电价
                    Preference.Preference.Price = double.Parse(tbPrice.Text);
                    
                    //减排CO2
                    Preference.Preference.FactorCO2 = double.Parse(tbCO2.Text);
                    
                    //减排SO2
                    Preference.Preference.FactorSO2 = double.Parse(tbSO2.Text);

                    //全屏界面标题
                    Preference.Preference.ScreenTitle = tbScrennTitle.Text;

                    //全频率界面切换频率
                    Preference.Preference.ScreenRefreshInterval = int.Parse(tbScreenRefreshInterval.Text);
                    //是否邮件告警
                    Preference.Preference.AlertEmail = cbAlertEmail.Checked;
                    //是否弹框提醒
                    Preference.Preference.AlertNotify = cbAlertNotify.Checked;
                    //*********Tab2************
                    Preference.Preference.MailServerInfo = getMailServerInfo();

                    //设备读超时
                    Preference.Preference.ReadOutTime = int.Parse(txReadOutTime.Text);

                    //设备写超时
                    Preference.Preference.WriteOutTime = int.Parse(txWritOutTime.Text);

                    // The auto-start entry is updated last, using the same "QualeRo" name that
                    // initTab1 passes to isAutoStart.
                    if (cbAutoStart.Checked)
                        Util.Common.setAutoStart("QualeRo", Application.ExecutablePath);
                    else Util.Common.removeAutoStart("QualeRo");

                    MessageBox.Show(R.iString.editDevice_editSuccess,
                        R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    

                    // The form closes only after a successful save. After a failure it stays open
                    // so the values can be corrected.
                    Close();
                }
                catch (Exception)
                {
                    MessageBox.Show(R.iString.editDevice_editFail,
                        R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            // The designer also wires this handler to the form's FormClosing event. Closing by any
            // means therefore comes here, and the first two tabs lose any edits not saved with OK.
            Close();
        }

        #endregion



    }
}
