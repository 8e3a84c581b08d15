using System;
using System.Windows.Forms;
using Monitor;

namespace QualeRo.Device.Invertor.FENSAZA_ori
{
    public partial class FormFENSAZA_ISetParam : Form
    {
        #region 全局变量

        /// <summary>
        /// Every write in this form goes through the single MonitorManager instance, addressed by
        /// device.deviceData.
        /// </summary>
        MonitorManager manag = MonitorManager.getInstance();
        Monitor.Device device = null;
        #endregion

        #region 构造函数
        public FormFENSAZA_ISetParam(Monitor.Device device)
        {
            InitializeComponent();
            this.device = device;

        }
        #endregion

        #region 窗体加载
        private void FormFENSAZA_ISetParam_Load(object sender, EventArgs e)
        {
            // Labels and button text are replaced at load with localized strings, so the designer
            // captions are only placeholders.
            labVol_H.Text = Model.R.iString.fensaza_gridVol_H;
            labVol_L.Text = Model.R.iString.fensaza_gridVol_L;
            labFreq_H.Text = Model.R.iString.fensaza_gridFreq_H;
            labFreq_L.Text = Model.R.iString.fensaza_gridFreq_L;
            labTimeSet.Text = Model.R.iString.fensaza_timeSet;
            Text = Model.R.iString.fensaza_Parameterset;
            Button[] btn = { btnFreq_H, btnFreq_L, btnVol_H, btnVol_L, btnTimeSet };
            foreach (var item in btn)
            {
                item.Text = Model.R.iString.fensaza_set;
            }

            // The defaults fall inside the ranges checked by the set buttons: 2600 in [2500,2800],
            // 1800 in [1700,1900], 5200 in [5000,5300] and 4800 in [4700,5000].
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
            // month, day, hour, minute, second. The hour is taken from Value, so it is 0 to 23
            // even though the picker shows a 12-hour "hh" format.
            ushort[] date = { (ushort)setDateTime.Value.Year,
                              (ushort)setDateTime.Value.Month,
                              (ushort)setDateTime.Value.Day,
                              (ushort)setDateTime.Value.Hour,
                              (ushort)setDateTime.Value.Minute,
                              (ushort)setDateTime.Value.Second, };
            // Only the clock write checks the return value. The four limit buttons report success
            // whatever writeSingleRegister returns.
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
            // The empty check runs first and || short-circuits, so Parse never sees a blank box.
            // Input is limited to digits and at most 4 characters, so Parse cannot overflow a
            // UInt16. Text that is only spaces still passes the check and makes Parse throw.
            if (txtVol_H.Text.Trim() == "" ||
                UInt16.Parse(txtVol_H.Text) < 2500 ||
                UInt16.Parse(txtVol_H.Text) > 2800)
            {
                MessageBox.Show(Model.R.iString.eaktf_inputValueRange + "[2500,2800]", Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                // The voltage upper limit is written to register 1, the lower to 2, and the
                // frequency upper and lower to 3 and 4.
                manag.writeSingleRegister(device.deviceData, 1, UInt16.Parse(txtVol_H.Text));
                MessageBox.Show(Model.R.iString.fensaza_setSuccess, Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //设置下电压限值
        private void btnVol_L_Click(object sender, EventArgs e)
        {
            if (txtVol_L.Text.Trim() == "" ||
                UInt16.Parse(txtVol_L.Text) < 1700 ||
                UInt16.Parse(txtVol_L.Text) > 1900)
            {
                MessageBox.Show(Model.R.iString.eaktf_inputValueRange + "[1700,1900]", Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                manag.writeSingleRegister(device.deviceData, 2, UInt16.Parse(txtVol_L.Text));
                MessageBox.Show(Model.R.iString.fensaza_setSuccess, Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //设置上频率限值
        private void btnFreq_H_Click(object sender, EventArgs e)
        {
            // The bounds are inclusive. 5000 is valid both as the upper frequency limit and as the
            // lower one.
            if (txtFreq_H.Text.Trim() == "" ||
                UInt16.Parse(txtFreq_H.Text) < 5000 ||
                UInt16.Parse(txtFreq_H.Text) > 5300)
            {
                MessageBox.Show(Model.R.iString.eaktf_inputValueRange + "[5000,5300]", Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                manag.writeSingleRegister(device.deviceData, 3, UInt16.Parse(txtFreq_H.Text));
                MessageBox.Show(Model.R.iString.fensaza_setSuccess, Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //设置下频率值
        private void btnFreq_L_Click(object sender, EventArgs e)
        {
            if (txtFreq_L.Text.Trim() == "" ||
                UInt16.Parse(txtFreq_L.Text) < 4700 ||
                UInt16.Parse(txtFreq_L.Text) > 5000)
            {
                MessageBox.Show(Model.R.iString.eaktf_inputValueRange + "[4700,5000]", Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                manag.writeSingleRegister(device.deviceData, 4, UInt16.Parse(txtFreq_L.Text));
                MessageBox.Show(Model.R.iString.fensaza_setSuccess, Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        //输入验证，只能输入整数
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char 8 is backspace, so it passes through for editing. Paste is not filtered by this
            // handler.
            if (!(Char.IsDigit(e.KeyChar)) && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }

        }
    }
}
