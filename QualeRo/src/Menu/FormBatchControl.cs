using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using Monitor;
using Model;
using static Model.R;

namespace QualeRo.Menu
{
    public partial class FormBatchControl : Form
    {
        /// <summary>
        /// True from start until RunWorkerCompleted; FormClosing uses it to ask before leaving a
        /// running task.
        /// </summary>
        private bool isRunning = false; //任务是否处于运行状态
        /// <summary>
        /// Volatile because it is written on the UI thread and read inside DoWork on the worker
        /// thread.
        /// </summary>
        private volatile bool exit = false;
        public FormBatchControl()
        {
            InitializeComponent();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument is MyObjWrapper)
            {
                MyObjWrapper wrapper = (MyObjWrapper)e.Argument;

                MonitorManager mm = MonitorManager.getInstance();

                int percent = 0;

                MyBatchResult results = new MyBatchResult();

                bool ret;
                foreach (DeviceData dd in wrapper.ldd)
                {
                    // Checked before each device and each write so a confirmed close stops the
                    // loop at the next step instead of finishing every device.
                    if (exit) break;
                    // Counts devices done, not a percentage: btStart_Click sets the bar Maximum to
                    // the device count, so with 4 devices the reports are 1, 2, 3, 4 and reach a
                    // full bar.
                    percent++;
                    ret = true;
                    foreach (ModbusF06Message m in wrapper.f6)
                    {
                        if (exit) break;
                        // The && short-circuits, so after the first failed write the remaining
                        // writes for this device are skipped and the device is reported as failed.
                        ret = ret && mm.writeSingleRegister(dd, m.address, m.value);
                    }
                    foreach (ModbusF16Message m in wrapper.f16)
                    {
                        if (exit) break;
                        ret = ret && mm.writeMultipleRegisters(dd, m.address, m.value);
                    }
                    if (ret) results.successDevices.Add(dd.name);
                    else results.failedDevices.Add(dd.name);
                    // ReportProgress runs ProgressChanged on the UI thread, which is the only
                    // place the bar may be touched.
                    backgroundWorker1.ReportProgress(percent);
                    // One second pause after every device, the last one included, so a run of N
                    // devices takes at least N seconds.
                    Thread.Sleep(1000);
                }
                
                // On a confirmed close no Result is set, and RunWorkerCompleted also returns
                // early, so no summary box appears over a closing form.
                if (exit) return;
                // Result is 0 for all succeeded, -1 for a wrong argument type, or the
                // MyBatchResult when any device failed; RunWorkerCompleted tells these apart by
                // type.
                if (results.failedDevices.Count < 1)
                    e.Result = 0;
                else
                    e.Result = results;
            }
            else e.Result = -1;
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The flag is set from FormClosing, so late progress events skip touching controls of
            // a closing form.
            if (exit) return;
            progressBar1.Value = e.ProgressPercentage;
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (exit) return;

            // Buttons are enabled again only here, which keeps the device and command lists fixed
            // while the worker reads them.
            isRunning = false;
            
            btStart.Enabled = true;
            btAdd.Enabled = true;
            btRemove.Enabled = true;
            btCommmon.Enabled = true;

            if (e.Result is Int32)
            {
                int i = (int)e.Result;
                if (i == 0)
                    MessageBox.Show(iString.FormBatchControl_execute_success, iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else if (i == -1)
                    MessageBox.Show(iString.FormBatchControl_execute_failed_params, iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (e.Result is MyBatchResult)
            {
                MyBatchResult results = (MyBatchResult)e.Result;
                // Only the failed device names are listed, joined by commas, for example "A,B".
                string message = string.Format(iString.FormBatchControl_tip_result, string.Join(",", results.failedDevices.ToArray()));
                MessageBox.Show(message, iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btStart_Click(object sender, EventArgs e)
        {
            // Only checked devices, in list order, which is also the order they are written to.
            List<DeviceData> list = new List<DeviceData>();
            for (int i=0;i<clbDeviceList.Items.Count;i++)
            {
                if (!clbDeviceList.GetItemChecked(i)) continue;
                DeviceData dd = (DeviceData)clbDeviceList.Items[i];
                list.Add(dd);
            }

            List<ModbusF06Message> m6 = new List<ModbusF06Message>();
            List<ModbusF16Message> m16 = new List<ModbusF16Message>();
            // Items other than the two message types are ignored. Every 06 write for a device runs
            // before any 16 write, whatever order the queue shows.
            foreach (Object o in lbMessageList.Items)
            {
                if (o is ModbusF06Message)
                {
                    ModbusF06Message m = (ModbusF06Message)o;
                    m6.Add(m);
                }
                else if (o is ModbusF16Message)
                {
                    ModbusF16Message m = (ModbusF16Message)o;
                    m16.Add(m);
                }
            }

            if (list.Count < 1)
            {
                MessageBox.Show(iString.FormBatchControl_one_device_required, iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if ((m6.Count < 1) && (m16.Count < 1))
            {
                MessageBox.Show(iString.FormBatchControl_one_command_required, iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            MyObjWrapper wrapper = new MyObjWrapper();
            wrapper.ldd = list;
            wrapper.f6 = m6;
            wrapper.f16 = m16;

            // The bar runs from 0 to the device count, matching the per-device counter in DoWork.
            progressBar1.Maximum = list.Count;
            progressBar1.Value = 0;

            // The worker is started before the buttons are disabled; both happen on the UI thread,
            // so no click can come in between.
            backgroundWorker1.RunWorkerAsync(wrapper);

            btStart.Enabled = false;
            btAdd.Enabled = false;
            btRemove.Enabled = false;
            btCommmon.Enabled = false;
            isRunning = true;
        }

        private void FormBatchControl_Load(object sender, EventArgs e)
        {
            Dictionary<int, Monitor.Device> dl = MonitorManager.getInstance().getDeviceList();
            clbDeviceList.Items.Clear();
            foreach (KeyValuePair<int, Monitor.Device> kp in dl)
            {
                clbDeviceList.Items.Add(kp.Value.deviceData);
            }
            for (int i=0;i<clbDeviceList.Items.Count;i++)
            {
                // Every device starts checked, matching the select-all box, which also starts
                // checked.
                clbDeviceList.SetItemChecked(i, true);
            }

            progressBar1.Minimum = 0;
            progressBar1.Maximum = 0;
            progressBar1.Value = 0;
        }

        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < clbDeviceList.Items.Count; i++)
            {
                clbDeviceList.SetItemChecked(i, cbSelectAll.Checked);
            }
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            FormAddCommand fac = new FormAddCommand(this);
            fac.ShowDialog();
        }

        private void btRemove_Click(object sender, EventArgs e)
        {
            if (lbMessageList.SelectedIndex < 0)
            {
                MessageBox.Show(iString.FormBatchControl_one_item_required, iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                int sel = lbMessageList.SelectedIndex;
                lbMessageList.Items.RemoveAt(sel);
                // After removal, the selection moves to the item that took its place, or to the
                // new last item; on an empty list nothing is selected.
                if (sel > lbMessageList.Items.Count - 1)
                    sel = lbMessageList.Items.Count - 1;
                if (sel > -1)
                    lbMessageList.SelectedIndex = sel;
            }
        }

        private void btCommmon_Click(object sender, EventArgs e)
        {
            FormCommandList fcl = new FormCommandList(this);
            fcl.ShowDialog();
        }

        public void addMessage(ModbusF06Message m)
        {
            lbMessageList.Items.Add(m);
        }

        public void addMessage(ModbusF16Message m)
        {
            lbMessageList.Items.Add(m);
        }

        private void FormBatchControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isRunning)
            {
                // Yes lets the form close while the worker may still be mid-write; it only stops
                // at its next exit check. No cancels the close.
                if (MessageBox.Show(iString.FormBatchControl_in_task_exit, iString.common_reminder,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    exit = true;
                else
                    e.Cancel = true;
            }
        }
    }
}
