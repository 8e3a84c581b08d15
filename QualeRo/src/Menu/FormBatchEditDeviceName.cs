/*
 * Lists every monitored device in a checked list and, on confirmation, renames each checked string
 * inverter from a value read off the device itself. The click handler copies the checked entries
 * into mDeviceInfos and sets the progress bar maximum. editDeviceName then reads holding registers
 * per protocol, builds the name, and passes it to UpdateDevice. UpdateDevice saves it through
 * DeviceDao and notifies the device tree through the editName callback.
 */
using Monitor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Model;
using DAO;


namespace QualeRo.Menu
{
    public partial class FormBatchEditDeviceName : Form
    {
        /// <summary>
        /// Invoked by UpdateDevice with each saved DeviceData.
        /// </summary>
        updataNodeDeviceName editName = null; // 通知节点（设备）树组件
        /// <summary>
        /// Filled by btnStartTranst_Click from the checked items and read by editDeviceName.
        /// </summary>
        private List<CSelectDevice> mDeviceInfos = null;

        /// <summary>
        /// Fetched once, when the form is constructed, before the constructor body runs.
        /// </summary>
        Dictionary<int, Monitor.Device> devices = MonitorManager.getInstance().getDeviceList();

        public FormBatchEditDeviceName(updataNodeDeviceName editName)
        {
            InitializeComponent();
            this.editName = editName;
        }

        private void FormBatchEditDeviceName_Load(object sender, EventArgs e)
        {
            if (devices == null)
                return;

            // Removes the placeholder entries from the designer before the real devices are added.
            clbDeviceList.Items.Clear();

            CSelectDevice device;

            foreach (KeyValuePair<int, Monitor.Device> d in devices)
            {
                // Keeps the dictionary key as the id used later for MonitorManager.getDevice; the
                // name is what the list displays.
                device = new CSelectDevice(d.Key, d.Value.deviceData.name);
                clbDeviceList.Items.Add(device);

            }

            // Starts with everything checked, which matches cbSelectAll's initial checked state.
            for (int i = 0; i < clbDeviceList.Items.Count; ++i)
            {
                clbDeviceList.SetItemChecked(i, true);
            }

            progressBar1.Maximum = devices.Count;
            progressBar1.Minimum = 0;
            progressBar1.Maximum = 0;
            progressBar1.Value = 0;
        }

        private void editDeviceName()
        {

            ushort[] name = null;
            String devName = null;
            int progress = 0;

            MonitorManager monitor = MonitorManager.getInstance();

            for (int i = 0; i < mDeviceInfos.Count; ++i)
            {
                Monitor.Device device = monitor.getDevice(mDeviceInfos[i].deviceId); // 得到设备信息
                if (device.deviceData.deviceTypeId == 1) // 组串式逆变器
                {
                    try
                    {
                        // Concatenating chars onto a null string starts from empty, so this reset
                        // keeps the previous device's name out of the result.
                        devName = null;

                        if (device.deviceData.protocolId == 1 || device.deviceData.protocolId == 410)//ModbusRTU
                        {
                            // Reads 13 registers from 323, keeps each low byte, and decodes them
                            // with the system default code page; an empty result leaves devName
                            // null.
                            name = monitor.readHoldingRegisters(device.deviceData, 323, 13);
                            char[] finalName = Encoding.Default.GetChars(compress(name));
                            for (int h = 0; h < finalName.Length; h++)
                                devName += finalName[h];
                        }
                        else if (device.deviceData.protocolId == 411) // TCP协议
                        {
                            name = monitor.readHoldingRegisters(device.deviceData, 197, 13);
                            char[] finalName = Encoding.Default.GetChars(compress(name));
                            for (int h = 0; h < finalName.Length; h++)
                                devName += finalName[h];
                        }
                        else if (device.deviceData.protocolId == 2)//JSON
                        {
                            // Formats three registers, e.g. {12, 0x0307, 45} becomes
                            // "0012-03-07-0045", with the high and low bytes of the middle
                            // register giving the two middle fields.
                            name = monitor.readHoldingRegisters(device.deviceData, 5, 3);
                            int y = (name[0]);
                            int m = ((name[1] & 0xff00) >> 8);
                            int d = ((name[1]&0x00ff));
                            int n = (name[2]);
                            devName = String.Format("{0:D4}-{1:D2}-{2:D2}-{3:D4}", y, m, d, n);
                        }
                        else
                        {
                            devName = null;
                        }

                        // Covers unknown protocols and reads that decoded to no characters.
                        if (devName == null)
                        {
                            progressBar1.Maximum--;
                            continue;
                        }

                        UpdateDevice(devName, device.deviceData);

                        // Value only advances for devices that were actually renamed.
                        progressBar1.Value = ++progress;
                    }
                    catch (Exception)
                    {
                        // A failed read lowers the maximum by one, so the final Value == Maximum
                        // check can still pass. Devices skipped by the type check or the null name
                        // lower it too.
                        progressBar1.Maximum = --progressBar1.Maximum;
                    }
                }
                else
                    progressBar1.Maximum--;
            }

            // The message shows once every checked device was renamed, failed or skipped.
            if (progressBar1.Value == progressBar1.Maximum)
            {
                MessageBox.Show("组串设备名称更新完成!");
                progressBar1.Value = 0;
                btnStartTranst.Enabled = true;
            }
        }

        /// <summary>
        /// The name is set before saving, so the stored record and the tree notification both carry
        /// it.
        /// </summary>
        private void UpdateDevice(string newName,  DeviceData deviceData)
        {
            deviceData.name = newName;

            DeviceDao.updateDevice(deviceData);
            
            editName(deviceData);
        }

        /// <summary>
        /// Drops the high byte of every register, so {0x4142, 0x0043} becomes {0x42, 0x43}; output
        /// length equals input length.
        /// </summary>
        private byte[] compress(ushort[] value)
        {
            byte my_byte = 0;
            List<byte> my_list = new List<byte>();
            for (int i = 0; i < value.Length; ++i)
            {
                my_byte = (byte)(value[i] & 0xff);
                my_list.Add(my_byte);
            }
            return my_list.ToArray();
        }

        /// <summary>
        /// Runs the whole batch synchronously on the UI thread.
        /// </summary>
        private void btnStartTranst_Click(object sender, EventArgs e)
        {
            mDeviceInfos = new List<CSelectDevice>();

            for (int i = 0; i < clbDeviceList.Items.Count; ++i)
            {

                if (clbDeviceList.GetItemChecked(i))
                {
                    CSelectDevice items = (CSelectDevice)clbDeviceList.Items[i];

                    mDeviceInfos.Add(items);
                }
            }

            // With nothing checked, Maximum and Value are both 0, so the completion message
            // appears at once.
            progressBar1.Maximum = mDeviceInfos.Count;

            btnStartTranst.Enabled = false;
            editDeviceName();
            btnStartTranst.Enabled = true;
        }

        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < clbDeviceList.Items.Count; i++)
            {
                clbDeviceList.SetItemChecked(i, cbSelectAll.Checked);
            }
        }
    }

    /// <summary>
    /// Pairs a device id with the name shown in the list; ToString provides that display text.
    /// </summary>
    class CSelectDevice
    {
        public int deviceId { get; private set; }
        public string name { get; private set; }

        public CSelectDevice(int deviceId, string name)
        {
            this.deviceId = deviceId;
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
