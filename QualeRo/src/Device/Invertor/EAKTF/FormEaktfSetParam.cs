using System;
using System.Windows.Forms;
using Model;
using Monitor;
using QualeRo.App;

namespace QualeRo.Device.Invertor.EAKTF
{
    /// <summary>
    /// EAKTF 更多设置：列出协议文件里的保持寄存器（名称、当前值、单位），当前值打开时直接从设备读；
    /// 填了设置值的行用 06 功能码写入，写完重新读一遍。
    /// </summary>
    public partial class FormEaktfSetParam : Form
    {
        private Monitor.SubDevice.Invertor invertor;
        private MonitorManager manager = MonitorManager.getInstance();

        public FormEaktfSetParam(Monitor.SubDevice.Invertor invertor)
        {
            InitializeComponent();
            this.invertor = invertor;

            this.Text = R.iString.fensaza_Parameterset;
            colName.HeaderText = R.iString.common_signal;
            colValue.HeaderText = R.iString.fensaza_currentValue;
            colSet.HeaderText = R.iString.fensaza_setValue;
            btnSet.Text = R.iString.fensaza_set;
        }

        private void FormEaktfSetParam_Load(object sender, EventArgs e)
        {
            if (invertor.signalHoldRegisters != null)
            {
                foreach (AnalogSignal s in invertor.signalHoldRegisters.Values)
                {
                    // The Tag must hold the address as a boxed ushort, because readParams and
                    // btnSet_Click unbox it with a (ushort) cast. UNIT_NO leaves the unit column
                    // blank.
                    int i = dgvParams.Rows.Add(s.signal.name, "", s.signal.unit == AnalogSignalType.UNIT_NO ? "" : s.signal.unit, "");
                    dgvParams.Rows[i].Tag = s.signal.address;
                }
            }
            // This runs during Load on the UI thread with one device request per row, so the form
            // appears only after every register has been tried.
            readParams();
        }

        /// <summary>
        /// 逐个读寄存器的原始值；读不到的当前值留空，读完统一提示一次失败。
        /// </summary>
        private void readParams()
        {
            bool ok = true;
            foreach (DataGridViewRow row in dgvParams.Rows)
            {
                try
                {
                    // The raw register word is shown with no unit factor applied. Any exception
                    // for a row, including a failed unbox, only blanks that row's cell.
                    row.Cells[colValue.Index].Value = manager.readHoldingRegisters(invertor.deviceData, (ushort)row.Tag, 1)[0];
                }
                catch (Exception)
                {
                    row.Cells[colValue.Index].Value = "";
                    ok = false;
                }
            }
            if (!ok)
                MessageUtil.showMessage(MessageUtil.AppMessageTip.FAILED);
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // This commits a cell still in edit mode, otherwise its typed text would not yet be in
            // Value.
            dgvParams.EndEdit();
            // 先检查所有填了的设置值，有一个不是 0~65535 的整数就一个也不写
            ushort value;
            foreach (DataGridViewRow row in dgvParams.Rows)
            {
                string text = Convert.ToString(row.Cells[colSet.Index].Value).Trim();
                if (text.Length > 0 && !ushort.TryParse(text, out value))
                {
                    MessageBox.Show(string.Format(R.iString.eaktf_mustInteger, 0, 65535), R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dgvParams.CurrentCell = row.Cells[colSet.Index];
                    return;
                }
            }
            bool written = false, ok = true;
            foreach (DataGridViewRow row in dgvParams.Rows)
            {
                // Blank cells fail TryParse and are skipped here. The loop above has already
                // rejected every other text that fails.
                if (!ushort.TryParse(Convert.ToString(row.Cells[colSet.Index].Value).Trim(), out value))
                    continue;
                written = true;
                // The write comes before && ok, so a failed row never skips the remaining writes.
                // ok ends false if any write failed.
                ok = manager.writeSingleRegister(invertor.deviceData, (ushort)row.Tag, value) && ok;
                // The set cell is cleared whether or not its write succeeded.
                row.Cells[colSet.Index].Value = "";
            }
            // With no set value filled in, no message is shown and nothing is read again.
            if (!written)
                return;
            MessageUtil.showMessage(ok ? MessageUtil.AppMessageTip.SUCCESS : MessageUtil.AppMessageTip.FAILED);
            readParams();
        }
    }
}
