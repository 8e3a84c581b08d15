/*
 * Collects connection and probe settings, validates them, and runs a ModbusAddressProbe on a
 * BackgroundWorker, reporting progress and the final result. Start runs both validators; each
 * shows a message box and returns null on bad input. The two results are wrapped in a ParaWrapper
 * and passed to RunWorkerAsync. DoWork configures the probe through its fluent setters and blocks
 * in Poll; its callbacks feed progress, cancellation and the result back to the worker.
 * RunWorkerCompleted unlocks the controls and maps the result code to a message. The form cannot
 * be closed by the user while the worker is busy.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Net;
using System.Windows.Forms;
using Modbus.Device;
using Modbus.IO;

namespace QualeRo.Menu
{
    public partial class FormModbusAddressProbe : Form
    {
        /// <summary>
        /// Starts at construction time, so Start clicks within the first second after the form is
        /// created are also ignored.
        /// </summary>
        DateTime ClickTimestamp = DateTime.Now;
        public FormModbusAddressProbe()
        {
            InitializeComponent();
        }

        private ConnectionPara GetAndCheckParameters()
        {
            ConnectionPara para = new ConnectionPara();
            para.ConnectionType = cbConnection.SelectedIndex;
            para.Continue = cbProbeMultiple.Checked;
            int readTimeout = 2000;
            // TryParse overwrites the 2000 default with 0 on failure, so an empty or non-numeric
            // box fails here instead of falling back to 2000.
            if (!int.TryParse(tbReadTimeout.Text, out readTimeout) || readTimeout < 100 || readTimeout > 20000)
            {
                MessageBox.Show("读超时时间必须在100-20000之间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            para.ReadTimeout = readTimeout;

            bool ok = true;
            if (para.ConnectionType == 0)
            {
                para.PortName = cbCom.SelectedItem.ToString();
                para.BaudRate = int.Parse(cbBaudRate.SelectedItem.ToString());
                // Index 0 ("7") gives 7 data bits and index 1 ("8") gives 8.
                para.DataBits = cbDatabit.SelectedIndex + 7;
                // These arrays mirror the drop-down item order, so index 1 ("1 Stop Bit") maps to
                // StopBits.One.
                para.StopBits = new[] { StopBits.None, StopBits.One, StopBits.Two }[cbStopBit.SelectedIndex];
                para.Parity = new[] { Parity.None, Parity.Even, Parity.Odd }[cbParity.SelectedIndex];
            }
            else
            {
                IPAddress ip;
                int port = 502;
                // Each check is guarded by ok, so only the first failing check shows a message.
                if (ok && !IPAddress.TryParse(tbIP.Text, out ip))
                {
                    ok = false;
                    MessageBox.Show("IP填写错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                if (ok && !int.TryParse(tbPort.Text, out port))
                {
                    ok = false;
                    MessageBox.Show("端口必须为1-65535！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The key filter and MaxLength 5 still allow 0 and 65536 to 99999, which this
                // check rejects.
                if (ok && (port < 1 || port > 65535))
                {
                    ok = false;
                    MessageBox.Show("端口必须为1-65535！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                
                if (ok)
                {
                    // The IP is kept as the entered text, not as the parsed IPAddress.
                    para.IP = tbIP.Text;
                    para.Port = port;
                }
            }

            return ok ? para : null;
        }

        private ModbusReadPara GetAndCheckModbusParas()
        {
            ModbusReadPara result = new ModbusReadPara();
            // Maps drop-down indexes 0 to 3 onto function codes 1 to 4.
            result.FunctionCode = cbFunctionCode.SelectedIndex + 1;
            bool ok = true;
            //Start address.
            int value = 1;
            if (ok && !int.TryParse(tbStartAddress.Text, out value))
            {
                ok = false;
                MessageBox.Show("起始地址必须为0-65535！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (ok && (value < 0 || value > 65535))
            {
                ok = false;
                MessageBox.Show("起始地址必须为0-65535！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Count.
            int count = 1;
            if (ok && !int.TryParse(tbCount.Text, out count))
            {
                ok = false;
                MessageBox.Show("个数必须为1-127！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // tbCount allows three digits, so values such as 0 or 500 reach this check.
            if (ok && (count < 1 || count > 127))
            {
                ok = false;
                MessageBox.Show("个数必须为1-127！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (ok)
            {
                // Both values were range-checked above, so the ushort casts keep them unchanged.
                result.StartAddress = (ushort)value;
                result.Count = (ushort)count;
                return result;
            }
            return null;
        }

        /// <summary>
        /// true locks every input and enables only Cancel. false unlocks them and enables only the
        /// serial or the TCP group, matching the selected connection.
        /// </summary>
        private void SetControlsEnable(bool working)
        {
            if (working)
            {
                gbConnection.Enabled = false;
                gbProbeParas.Enabled = false;
                gbSerial.Enabled = false;
                gbTcp.Enabled = false;
                btStart.Enabled = false;
                btCancel.Enabled = true;
            }
            else
            {
                gbConnection.Enabled = true;
                gbProbeParas.Enabled = true;
                gbSerial.Enabled = cbConnection.SelectedIndex == 0;
                gbTcp.Enabled = !gbSerial.Enabled;
                btStart.Enabled = true;
                btCancel.Enabled = false;
            }
        }

        private void btStart_Click(object sender, EventArgs e)
        {
            // The timestamp moves only when a click is accepted. With clicks at 0 ms and 600 ms
            // the second is ignored, and one at 1100 ms is accepted.
            if ((DateTime.Now - ClickTimestamp).TotalMilliseconds < 1000)
            {
                return;
            }
            else
            {
                ClickTimestamp = DateTime.Now;
            }

            ConnectionPara para = GetAndCheckParameters();
            if (para == null) return;

            ModbusReadPara paras = GetAndCheckModbusParas();
            if (paras == null) return;

            ParaWrapper parawrapper = new ParaWrapper();
            parawrapper.Connection = para;
            parawrapper.ModbusReadSetting = paras;

            // start task
            this.SetControlsEnable(true);
            // A 0 to 255 bar with step 1, so each progress report advances it by one.
            progressBar1.Step = 1;
            progressBar1.Value = 0;
            progressBar1.Maximum = 255;
            progressBar1.Minimum = 0;
            // Start was disabled just above, which keeps this from being called while the worker
            // is busy.
            this.backgroundWorker1.RunWorkerAsync(parawrapper);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending. The probe stops when it next calls the
            // cancel check passed in DoWork.
            this.backgroundWorker1.CancelAsync();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            gbSerial.Enabled = cbConnection.SelectedIndex == 0;
            gbTcp.Enabled = cbConnection.SelectedIndex != 0;
        }

        private void FormModbusAddressProbe_Load(object sender, EventArgs e)
        {
            btCancel.Enabled = false;
            // Setting the index raises SelectedIndexChanged, which enables the TCP group and
            // disables the serial group.
            cbConnection.SelectedIndex = 1;
            // Lists COM1 to COM255 whether or not those ports exist.
            for (int i = 1; i < 256; i++)
            {
                cbCom.Items.Add("COM" + i);
            }
            cbCom.SelectedIndex = 0;
            // Defaults are 9600 baud, 8 data bits, 1 stop bit, no parity and function code 04.
            cbBaudRate.SelectedIndex = 4;
            cbDatabit.SelectedIndex = 1;
            cbStopBit.SelectedIndex = 1;
            cbParity.SelectedIndex = 0;
            cbFunctionCode.SelectedIndex = 3;
        }

        private void FormModbusAddressProbe_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user-initiated closes are blocked while the worker runs; other close reasons
            // proceed.
            if (e.CloseReason == CloseReason.UserClosing && backgroundWorker1.IsBusy)
            {
                e.Cancel = true;
            }
        }

        private void txAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits and backspace (8); every other character is discarded.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e) 
        {
            ParaWrapper wrapper = (ParaWrapper)e.Argument;
            // Poll runs synchronously on the worker thread, so the callbacks also run there.
            // ReportProgress marshals each step to the UI thread.
            new ModbusAddressProbe()
                .SetConectionInfos(wrapper.Connection)
                .SetModbusReadPara(wrapper.ModbusReadSetting)
                .SetReadData(4, 1, 1)
                .SetCancelCheck(() => backgroundWorker1.CancellationPending)
                .SetStepCallback(() => backgroundWorker1.ReportProgress(0))
                .SetFinishCallback((result)=>
                    {
                        // When Cancel is set, RunWorkerCompleted sees Cancelled and takes the
                        // cancel branch without reading Result, since reading Result in that state
                        // throws.
                        if (backgroundWorker1.CancellationPending)
                        {
                            e.Cancel = true;
                        }
                        e.Result = result;
                    })
                .Poll();
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int value = e.ProgressPercentage;
            // The step callback always reports 0, so each report steps once. A report of 255 would
            // jump straight to full.
            if (value == 255)
            {
                progressBar1.Value = 255;
            }
            else
            {
                progressBar1.PerformStep();
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Controls are unlocked before the message box is shown.
            this.SetControlsEnable(false);
            if (e.Cancelled)
            {
                MessageBox.Show("取消成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (e.Error != null)
            {
                MessageBox.Show("执行错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                ProbeResult result = (ProbeResult)e.Result;
                // 0 means success and lists the found addresses comma-separated, for example
                // "1,5". -1 means no address answered, 1 means the serial port or network could
                // not be opened, and any other code shows a generic failure.
                if (result.result == 0)
                {
                    string addrs = string.Join(",", result.addresses.ToArray());
                    MessageBox.Show("搜索成功！\r\n地址为：" + addrs, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (result.result == -1)
                {
                    MessageBox.Show("搜索失败：没有找到任何地址！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (result.result == 1)
                {
                    MessageBox.Show("IO打开失败，请检查串口或网络！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("搜索失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
    }
}
