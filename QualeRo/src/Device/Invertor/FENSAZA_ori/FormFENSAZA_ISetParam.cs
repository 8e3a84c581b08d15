/*
 * Sets limit parameters and the clock of one device. On load the form puts localized text on its
 * labels and buttons and fills the four limit boxes with starting values. Each limit button checks
 * its box against a fixed inclusive range, then writes one holding register through the shared
 * MonitorManager: upper voltage to 1, lower voltage to 2, upper frequency to 3, lower frequency to
 * 4. The time button writes six registers from 5. Every write targets the deviceData of the device
 * given to the constructor.
 */
using System;
using System.Windows.Forms;
using Monitor;

namespace QualeRo.Device.Invertor.FENSAZA_ori
{
    public partial class FormFENSAZA_ISetParam : Form
    {
        #region 全局变量

        /// <summary>
        /// Fetched once when the form is built; every button handler sends its writes through this
        /// instance.
        /// </summary>
        MonitorManager manag = MonitorManager.getInstance();
        Monitor.Device device = null;
        #endregion

        #region 构造函数
        public FormFENSAZA_ISetParam(Monitor.Device device)
        {
            InitializeComponent();
            // Each handler reads device.deviceData, so a null device passed here fails only when a
            // button is clicked.
            this.device = device;

        }
        #endregion

        #region 窗体加载
        private void FormFENSAZA_ISetParam_Load(object sender, EventArgs e)
        {
            labVol_H.Text = Model.R.iString.fensaza_gridVol_H;
            labVol_L.Text = Model.R.iString.fensaza_gridVol_L;
            labFreq_H.Text = Model.R.iString.fensaza_gridFreq_H;
            labFreq_L.Text = Model.R.iString.fensaza_gridFreq_L;
            labTimeSet.Text = Model.R.iString.fensaza_timeSet;
            Text = Model.R.iString.fensaza_Parameterset;
            // All five buttons get the same caption, replacing the text the designer set.
            Button[] btn = { btnFreq_H, btnFreq_L, btnVol_H, btnVol_L, btnTimeSet };
            foreach (var item in btn)
            {
                item.Text = Model.R.iString.fensaza_set;
            }

            // Each starting value lies inside the range its handler checks: 2600 in [2500,2800],
            // 1800 in [1700,1900], 5200 in [5000,5300] and 4800 in [4700,5000]. Clicking a button
            // right after load therefore writes the value shown.
            txtVol_H.Text = "2600";
            txtVol_L.Text = "1800";
            txtFreq_H.Text = "5200";
            txtFreq_L.Text = "4800";
        }
        #endregion

        /// <summary>
        /// 设置时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTimeSet_Click(object sender, EventArgs e)
        {
            // The six values go to six consecutive registers starting at 5, in the order year,
            // month, day, hour, minute, second. The hour is taken from Value, 0 to 23, as the
            // picker's 24-hour "HH" format shows it.
            ushort[] date = { (ushort)setDateTime.Value.Year,
                              (ushort)setDateTime.Value.Month,
                              (ushort)setDateTime.Value.Day,
                              (ushort)setDateTime.Value.Hour,
                              (ushort)setDateTime.Value.Minute,
                              (ushort)setDateTime.Value.Second, };
            // The clock write and the four limit buttons each report what the write returned.
            if (manag.writeMultipleRegisters(device.deviceData, 5, date))
            {
                MessageBox.Show(Model.R.iString.fensaza_setSuccess, Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(Model.R.iString.fensaza_setFail, Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region 设置按钮
        //设置上电压限值
        private void btnVol_H_Click(object sender, EventArgs e)
        {
            // A blank box, or pasted text that is no number (paste passes the key filter), gets
            // the range message like a value out of range.
            UInt16 value;
            if (!UInt16.TryParse(txtVol_H.Text, out value) ||
                value < 2500 ||
                value > 2800)
            {
                // The bounds are inclusive, so 2500 and 2800 pass and 2499 fails. Text above 65535
                // fails TryParse and gets this same message.
                MessageBox.Show(Model.R.iString.eaktf_inputValueRange + "[2500,2800]", Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                // The number is written exactly as typed, with no scaling, so 2600 in the box
                // reaches register 1 as 2600.
                if (manag.writeSingleRegister(device.deviceData, 1, value))
                    MessageBox.Show(Model.R.iString.fensaza_setSuccess, Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(Model.R.iString.fensaza_setFail, Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //设置下电压限值
        private void btnVol_L_Click(object sender, EventArgs e)
        {
            UInt16 value;
            if (!UInt16.TryParse(txtVol_L.Text, out value) ||
                value < 1700 ||
                value > 1900)
            {
                MessageBox.Show(Model.R.iString.eaktf_inputValueRange + "[1700,1900]", Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                if (manag.writeSingleRegister(device.deviceData, 2, value))
                    MessageBox.Show(Model.R.iString.fensaza_setSuccess, Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(Model.R.iString.fensaza_setFail, Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //设置上频率限值
        private void btnFreq_H_Click(object sender, EventArgs e)
        {
            UInt16 value;
            // This range and the lower-frequency range share 5000. Each handler checks only its
            // own box, so nothing stops the upper limit from being set below the lower one.
            if (!UInt16.TryParse(txtFreq_H.Text, out value) ||
                value < 5000 ||
                value > 5300)
            {
                MessageBox.Show(Model.R.iString.eaktf_inputValueRange + "[5000,5300]", Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                if (manag.writeSingleRegister(device.deviceData, 3, value))
                    MessageBox.Show(Model.R.iString.fensaza_setSuccess, Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(Model.R.iString.fensaza_setFail, Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //设置下频率值
        private void btnFreq_L_Click(object sender, EventArgs e)
        {
            UInt16 value;
            if (!UInt16.TryParse(txtFreq_L.Text, out value) ||
                value < 4700 ||
                value > 5000)
            {
                MessageBox.Show(Model.R.iString.eaktf_inputValueRange + "[4700,5000]", Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                if (manag.writeSingleRegister(device.deviceData, 4, value))
                    MessageBox.Show(Model.R.iString.fensaza_setSuccess, Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(Model.R.iString.fensaza_setFail, Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        //输入验证，只能输入整数
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // (char)8 is backspace. Any other non-digit key, such as a minus sign or a decimal
            // point, is dropped by setting Handled, so only whole non-negative numbers can be
            // typed. Char.IsDigit also accepts Unicode digits from other scripts; UInt16.TryParse
            // rejects those, which then leads to the range message.
            if (!(Char.IsDigit(e.KeyChar)) && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }

        }
    }
}
