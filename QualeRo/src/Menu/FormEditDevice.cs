/*
 * Lets the user edit a device that is already being monitored, then saves it both to the database
 * and to the running monitor. The constructor must run setupView before the Load event, because
 * FormEditDevice_Load selects items in lists that setupView builds. Load reads the device by id
 * from MonitorManager into upDevice, fills the controls and picks the serial or network layout.
 * btOK_Click checks the input and builds a new DeviceData, copying every field it does not edit
 * from upDevice. It rejects address clashes, then writes through DeviceDao and MonitorManager.
 * clickCount records whether the detail panel is open, and the radio handlers and
 * btnDetilSet_Click place the controls from it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using Model;
using Monitor;
using DAO;

namespace QualeRo.Menu
{
    /// <summary>
    /// 编辑设备窗体
    /// </summary>
    public partial class FormEditDevice : Form
    {
        /// <summary>
        /// Set once by the constructor; FormEditDevice_Load uses it to fetch upDevice, which
        /// btOK_Click then reads, so OK depends on Load having run.
        /// </summary>
        int deviceId;
        //修改前的Device
        Monitor.Device upDevice;

        #region 界面字符串资源数组
        //保存数据间隔
        private static readonly string[] writeDBIntervalArray ={                                                 
                                                                  1 + R.iString.editDevice_min,
                                                                  2 + R.iString.editDevice_min,
                                                                  3 + R.iString.editDevice_min,
                                                                  4 + R.iString.editDevice_min,
                                                                  5 + R.iString.editDevice_min,
                                                                  10 + R.iString.editDevice_min,
                                                                  15 + R.iString.editDevice_min,
                                                                  30 + R.iString.editDevice_min,
                                                                  45 + R.iString.editDevice_min,
                                                                  60 + R.iString.editDevice_min
                                                              };
        #endregion
        /// <summary>
        /// 编辑设备窗体的构造函数
        /// </summary>
        /// <param name="deviceId">指定的设备ID</param>
        public FormEditDevice(int deviceId)
        {
            // Must come first: initlang and setupView write to controls that only exist after this
            // call.
            InitializeComponent();

            this.deviceId = deviceId;

            // Replaces the designer's fixed texts with strings from the active resource set.
            initlang();

            //初始化视图
            setupView();
        }
        /// <summary>
        /// 界面资源初始化方法
        /// </summary>
        private void initlang()
        {
            this.Text = R.iString.Menue_editDevice;
            label1.Text = R.iString.addDevice_deviceType;
            label8.Text = R.iString.addDevice_deviceName;
            groupBox2.Text = R.iString.addDevice_connectType;
            radTCP.Text = R.iString.addDevice_internet;
            radSerial.Text = R.iString.addDevice_serial;
            label11.Text = R.iString.addDevice_IPaddress;
            label12.Text = R.iString.addDevice_port;
            gbSerial.Text = R.iString.addDevice_serial;
            label6.Text = R.iString.addDevice_serial;
            label2.Text = R.iString.addDevice_baudRate;
            label3.Text = R.iString.addDevice_dataBits;
            label4.Text = R.iString.addDevice_checkBits;
            label5.Text = R.iString.addDevice_stopBits;
            // The trailing " >>" marks the collapsed state; btnDetilSet_Click switches between
            // this form and a "<< " prefix as it opens and closes the detail panel.
            btnDetilSet.Text = string.Format("{0}{1}",R.iString.addDevice_detailSet,@" >>");
            lbCapacity.Text = R.iString.addDevice_Capcity;
            label7.Text = R.iString.addDevice_setUpTime;
            labDeviceAddr.Text = R.iString.addDevice_slaveAddr;
            btOK.Text = R.iString.common_ok;
            btCancel.Text = R.iString.common_cancel;
            label9.Text = R.iString.addDevice_storeInv;
            // radWiFi is shown as the "other" connection; its only choice is the single "Wifi-RTU"
            // item in cmbOther.
            radWiFi.Text = R.iString.addDevice_OtherConnect;
            labCommunicFlag.Text = R.iString.addDevice_interruptType;
        }
        /// <summary>
        /// 视图的初始化
        /// </summary>
        private void setupView()
        {
            //可用串口
            for (int i = 1; i < 256; i++)
            {
                // Fills COM1 to COM255, which is 255 names. Load later selects the stored port
                // name from this list.
                cbSerialPort.Items.Add("COM" + i);
            }

            //波特率
            cbSerialPort.SelectedIndex = 0;
            cbBaudRate.Items.Clear();
            cbBaudRate.Items.AddRange(new object[] { 600, 1200, 2400, 4800, 9600, 14400, 19200, 38400, 56000, 57600 });
            cbBaudRate.SelectedIndex = 4;
            //数据位
            cbDataBit.Items.Clear();
            cbDataBit.Items.Add(7);
            cbDataBit.Items.Add(8);
            cbDataBit.SelectedIndex = 1;
            //校验位
             cbParityBit.Items.Clear();

            // The order none, odd, even matters: the stored parity value is used directly as an
            // index into this list, both when loading and when saving.
            cbParityBit.Items.Add(R.iString.editDevice_noParity);
            cbParityBit.Items.Add(R.iString.editDevice_oddParity);
            cbParityBit.Items.Add(R.iString.editDevice_evenParity);
            cbParityBit.SelectedIndex = 0;
            //停止位
            cbStopBit.Items.Clear();
            cbStopBit.Items.Add(0);
            cbStopBit.Items.Add(1);
            cbStopBit.Items.Add(2);
            cbStopBit.SelectedIndex = 1;

            //存储间隔
            cbSaveInver.Items.Clear();
            // Replaces the designer's list with the ten entries of writeDBIntervalArray (1 to 60
            // minutes). getWriteDBInterval and setWriteDBInterval convert between these positions
            // and seconds.
            for (int i = 0; i < writeDBIntervalArray.Length; i++)
            {
                cbSaveInver.Items.Add(writeDBIntervalArray[i]);
            }
            cbSaveInver.SelectedIndex = 0; 
        }
        /// <summary>
        /// 窗体的加载函数
        /// </summary>
        private void FormEditDevice_Load(object sender, EventArgs e)
        {
            // Loads the current device. Every control below starts from its stored values.
            upDevice = MonitorManager.getInstance().getDevice(deviceId);

            tbDeviceType.Text = upDevice.deviceType.name;
            tbDeviceName.Text = upDevice.deviceData.name;
            // cmbOther has only one item, so index 0 is its only possible selection.
            cmbOther.SelectedIndex = 0;
            //设置串口
            cbSerialPort.SelectedItem = upDevice.deviceData.com;
            cbBaudRate.SelectedItem = upDevice.deviceData.baudrate;
            cbDataBit.SelectedItem = upDevice.deviceData.dataBit;
            // Out-of-range values are ignored, which leaves index 0 (no parity) from setupView. A
            // stored value of 2 selects even parity.
            if (upDevice.deviceData.parity >= 0 && upDevice.deviceData.parity < cbParityBit.Items.Count)
                cbParityBit.SelectedIndex = upDevice.deviceData.parity;
            cbStopBit.SelectedItem = upDevice.deviceData.stopBit;


            //设置网口
            tbIpAddr.Text = upDevice.deviceData.ip;
            tbIpPort.Text = upDevice.deviceData.port.ToString();

            //存储间隔
            cbSaveInver.SelectedIndex = setWriteDBInterval(upDevice.deviceData.writeDBInterval);

            tbSlaveId.Text = upDevice.deviceData.slaveId.ToString();

            //设置容量
            tbCapacity.Text = upDevice.deviceData.capacity.ToString();
            // Capacity can be edited only for device type 1. The box is still filled and parsed on
            // OK for every type.
            if (upDevice.deviceType.deviceTypeId == 1)
            {
                tbCapacity.Enabled = true;
            }
            else
            {
                tbCapacity.Enabled = false;
            }

            // 设置中断条件
            cbCommunicFlag.Items.Add(R.iString.addDevice_dataInterrupt);
            cbCommunicFlag.Items.Add(R.iString.addDevice_linkInterrupt);
            // A stored value of 1 selects the second item; 0 or any other value selects the first.
            cbCommunicFlag.SelectedIndex = upDevice.deviceData.interruptType == 1 ? 1 : 0;
            // Only when the OK resource text is exactly "OK" is the combo moved from x 95 to x 196
            // on its row.
            if (R.iString.common_ok.Equals("OK"))
            {
               cbCommunicFlag.Location = new System.Drawing.Point(196, 112);
            }
            //设置安装时间
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            // A format of spaces makes the picker look empty. It stays empty unless a stored
            // install time is assigned below, because that assignment raises ValueChanged and
            // switches to the full format. (Value, not Text: Mono parses Text with the format.)
            dateTimePicker1.CustomFormat = @"   ";
            // DateTime.MinValue means that no install time is stored. btOK_Click writes MinValue
            // back when the picker is still blank.
            if (upDevice.deviceData.devcieInstallDateTime != DateTime.MinValue)
                dateTimePicker1.Value = upDevice.deviceData.devcieInstallDateTime;

            // TCP/IP and WiFi-RTU share the network layout, with the detail panel collapsed.
            // Checking a radio here raises its CheckedChanged handler, which then hides gbSerial,
            // shows gbTCP and places the controls for clickCount 0. Any other port type matches
            // neither branch and leaves every radio unchecked, so OK would then take the network
            // path and save MODBUS_WIFI_RTU.
            if (upDevice.deviceData.portType == SolarType.PortType.MODBUS_TCP_IP||upDevice.deviceData.portType == SolarType.PortType.MODBUS_WIFI_RTU)//TCP/IP
            {
                panelDetail.Visible = false;
                btnDetilSet.Location = new System.Drawing.Point(15, 280);
                panelDetail.Location = new System.Drawing.Point(15, 258);
                btOK.Location = new System.Drawing.Point(169, 305);
                btCancel.Location = new System.Drawing.Point(253,305);
                this.Size = new System.Drawing.Size(342, 370);
                if (upDevice.deviceData.portType == SolarType.PortType.MODBUS_TCP_IP)
                {
                    radTCP.Checked = true;
                }
                else
                {
                    radWiFi.Checked = true;
                }
            }
            else if (upDevice.deviceData.portType == SolarType.PortType.MODBUS_SERIAL)//串口
            {
                // Serial layout with the detail panel collapsed. Setting radSerial.Checked raises
                // radSerial_CheckedChanged, which applies the same visibility and the collapsed
                // positions.
                gbSerial.Visible = true;
                gbTCP.Visible = false;
                panelDetail.Visible = false;
                btnDetilSet.Location = new System.Drawing.Point(15, 323);
                panelDetail.Location = new System.Drawing.Point(15, 348);
                btOK.Location = new System.Drawing.Point(169,355);
                btCancel.Location = new System.Drawing.Point(253, 355);
                this.Size = new System.Drawing.Size(342, 420);
                radSerial.Checked = true;
            }
           
            
            
        }
        /// <summary>
        /// 确定按键响应函数
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            // Typed text is limited to digits by tbAdrr_KeyPress and to three characters by
            // MaxLength, so it ranges from 0 to 999. Here an empty box or a value from 256 to 999
            // is rejected.
            if (string.IsNullOrEmpty(tbSlaveId.Text) || int.Parse(tbSlaveId.Text) > 255 || int.Parse(tbSlaveId.Text) < 0)
            {
                MessageBox.Show(R.iString.editDevice_addrRange,R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (string.IsNullOrEmpty(tbDeviceName.Text) || tbDeviceName.Text.Length < 3 || tbDeviceName.Text.Length > 25)
            {
                MessageBox.Show(R.iString.editDevice_nameRange, R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // A new object is built instead of changing upDevice.deviceData. The identity
                // fields copied below keep the id, type, protocol and file name unchanged.
                DeviceData deviceData = new DeviceData();

                deviceData.slaveId = ushort.Parse(tbSlaveId.Text);
                //存储到数据库的间隔
                deviceData.writeDBInterval = getWriteDBInterval(cbSaveInver.SelectedIndex);
                deviceData.name = tbDeviceName.Text;
                deviceData.id = upDevice.deviceData.id;
                deviceData.deviceTypeId = upDevice.deviceData.deviceTypeId;
                deviceData.protocolId = upDevice.deviceData.protocolId;
                deviceData.fileName = upDevice.deviceData.fileName;
                // Load always leaves one of the two items selected, so one of these branches runs.
                if (cbCommunicFlag.SelectedIndex == 0)
                    deviceData.interruptType = 0;
                else if (cbCommunicFlag.SelectedIndex == 1)
                    deviceData.interruptType = 1;
                // While the picker still shows the blank three-space format, its Text trims to
                // empty and the saved time is MinValue. After any value change it shows a full
                // date and Value is saved.
                if (dateTimePicker1.Text.Trim() == "")
                    deviceData.devcieInstallDateTime = DateTime.MinValue;
                else
                    deviceData.devcieInstallDateTime = dateTimePicker1.Value;


                // This try covers parsing and both updates. Any exception is shown by its message,
                // and the form stays open with no DialogResult set.
                try
                {
                    // The capacity is parsed even when its box is disabled. tbCapacity_KeyPress allows
                    // only digits and at most one decimal point, so an empty box or a lone point
                    // fails here and is reported by the catch below, the form staying open.
                    deviceData.capacity = double.Parse(tbCapacity.Text);
                    //重新初始化ip，端口，串口
                    deviceData.ip = upDevice.deviceData.ip;
                    deviceData.port = upDevice.deviceData.port;
                    deviceData.com = upDevice.deviceData.com;
                    deviceData.baudrate = upDevice.deviceData.baudrate;
                    deviceData.dataBit = upDevice.deviceData.dataBit;
                    deviceData.parity = upDevice.deviceData.parity;
                    deviceData.stopBit = upDevice.deviceData.stopBit;
                    // Besides the connection settings, the creation time, timeouts and unit fields
                    // are copied unchanged from the loaded device.
                    deviceData.createDateTime = upDevice.deviceData.createDateTime;
                    deviceData.readTimeout = upDevice.deviceData.readTimeout;
                    deviceData.writeTimeout = upDevice.deviceData.writeTimeout;
                    deviceData.unitId = upDevice.deviceData.unitId;
                    deviceData.unitName = upDevice.deviceData.unitName;

                    // Starting from the stored values means the transport that is not chosen keeps
                    // its old settings. For example, saving as serial leaves the previous ip and
                    // port in the record.
                    IPAddress ip;
                    if (radSerial.Checked)
                    {
                        deviceData.portType = SolarType.PortType.MODBUS_SERIAL;
                        deviceData.com = cbSerialPort.SelectedItem.ToString();
                        // The items are boxed ints, so ToString followed by int.Parse gives back,
                        // for example, 9600.
                        deviceData.baudrate = int.Parse(cbBaudRate.SelectedItem.ToString());
                        deviceData.dataBit = (int)cbDataBit.SelectedItem;
                        deviceData.parity = cbParityBit.SelectedIndex;
                        // The stop-bit index equals its value (see setupView).
                        deviceData.stopBit = cbStopBit.SelectedIndex;

                    }
                    else
                    {
                        // radWiFi is the only other radio, so anything but TCP is saved as
                        // WiFi-RTU here.
                        if (radTCP.Checked)
                        {
                            deviceData.portType = SolarType.PortType.MODBUS_TCP_IP;
                        }
                        else
                        {
                            deviceData.portType = SolarType.PortType.MODBUS_WIFI_RTU;
                        }
                        // IPAddress.TryParse also accepts short forms such as "10.1", which it
                        // reads as 10.0.0.1. The key filter allows only digits and dots.
                        if (!IPAddress.TryParse(tbIpAddr.Text, out ip))
                        {
                            MessageBox.Show(R.iString.editDevice_correctIp, R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // The port must be 1 to 65535. With MaxLength 5, anything up to 99999 can
                        // be typed, so 65536 to 99999 are rejected here.
                        if (string.IsNullOrEmpty(tbIpPort.Text) || int.Parse(tbIpPort.Text) < 1 || int.Parse(tbIpPort.Text) > 65535)
                        {
                            MessageBox.Show(R.iString.editDevice_portRange, R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        deviceData.ip = tbIpAddr.Text;
                        deviceData.port = int.Parse(tbIpPort.Text);
                    }
                    //如果当前连接的设备与换设备的连接位置一致
                    //     使用串口，串口或者IP地址发生改变
                    //     使用IP方式，地址改变，或者端口改变
                    string addrNew = radSerial.Checked ? deviceData.com : deviceData.ip;
                    string addrOld;
                    // The old address is the stored ip for both network types and the stored COM
                    // name otherwise. This lets it be compared with addrNew.
                    if (upDevice.deviceData.portType == SolarType.PortType.MODBUS_TCP_IP ||upDevice.deviceData.portType == SolarType.PortType.MODBUS_WIFI_RTU)
                        addrOld = upDevice.deviceData.ip;
                    else
                        addrOld = upDevice.deviceData.com;

                    // The lookup runs whenever the address or slave id changed, and always for
                    // network types. A serial device on COM3 with slave 1, edited only in name,
                    // skips the lookup.
                    if (
                        (addrNew != addrOld ||
                        upDevice.deviceData.slaveId != deviceData.slaveId ||
                        deviceData.portType != SolarType.PortType.MODBUS_SERIAL) &&
                        MonitorManager.getInstance().isDeviceExist(addrNew, deviceData.slaveId)
                        )
                    {
                        MessageBox.Show(R.iString.editDevice_exitDeviceAddr,
                                                           R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    //                                                 这个判断语句主要判断的是，IP地址和端口不冲突
                    if (
                        (addrNew != addrOld || upDevice.deviceData.port != deviceData.port ||
                        upDevice.deviceData.slaveId != deviceData.slaveId) &&
                        MonitorManager.getInstance().isDeviceExist(deviceData.ip, deviceData.port, deviceData.slaveId) && deviceData.portType != SolarType.PortType.MODBUS_SERIAL)
                    {
                        // Reached when, for a network type, the ip, port or slave id changed and
                        // another device already uses that ip, port and slave combination.
                        MessageBox.Show(R.iString.editDevice_exitDeviceAddr,
                                                           R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    //更新数据库
                    DeviceDao.updateDevice(deviceData);

                    //更新当前设备
                    MonitorManager.getInstance().modifyDevice(deviceData);

                    // The database is updated before the monitor. If DeviceDao throws, the monitor
                    // keeps the old data and the catch shows the error.
                    MessageBox.Show(R.iString.editDevice_editSuccess, R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // DialogResult OK tells the caller that the device was changed; Cancel sets
                    // None.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Model.R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
       /// <summary>
        /// TCP/IP设置
        /// </summary>
        private void radTCP_CheckedChanged(object sender, EventArgs e)
        {
            // Also wired to radWiFi. Each radio raises CheckedChanged when it is unchecked too, so
            // the test skips the call for the radio being cleared. clickCount 0 gives the
            // collapsed positions, and 1 gives the expanded ones.
            if (radTCP.Checked||radWiFi.Checked)
            {
                gbSerial.Visible = false;
                gbTCP.Visible = true;
                if (clickCount == 0)
                {
                    btnDetilSet.Location = new System.Drawing.Point(15, 280);
                    panelDetail.Location = new System.Drawing.Point(15, 258);
                    btOK.Location = new System.Drawing.Point(169, 302);
                    btCancel.Location = new System.Drawing.Point(253, 302);
                    this.Size = new System.Drawing.Size(342, 370);
                }
                else
                {
                    btnDetilSet.Location = new System.Drawing.Point(15, 263);
                    panelDetail.Location = new System.Drawing.Point(15, 288);
                    btOK.Location = new System.Drawing.Point(169, 435);
                    btCancel.Location = new System.Drawing.Point(253, 435);
                    this.Size = new System.Drawing.Size(342, 495);
                }
            }
        }
        /// <summary>
        /// 串口设置
        /// </summary>
        private void radSerial_CheckedChanged(object sender, EventArgs e)
        {
            // Runs only for the newly checked serial radio, and places the controls from
            // clickCount in the same way as the network handler.
            if (radSerial.Checked)
            {
                gbSerial.Visible = true;
                gbTCP.Visible = false;
                if (clickCount == 0)
                {
                    btnDetilSet.Location = new System.Drawing.Point(15, 323);
                    panelDetail.Location = new System.Drawing.Point(15, 348);
                    btOK.Location = new System.Drawing.Point(169, 355);
                    btCancel.Location = new System.Drawing.Point(253, 355);
                    this.Size = new System.Drawing.Size(342, 420);
                }
                else
                {
                    btnDetilSet.Location = new System.Drawing.Point(15, 333);
                    panelDetail.Location = new System.Drawing.Point(15, 348);
                    btOK.Location = new System.Drawing.Point(169, 493);
                    btCancel.Location = new System.Drawing.Point(253, 493);
                    this.Size = new System.Drawing.Size(342, 556);
                }
            }
        }
        /// <summary>
        /// 文本框事件的处理函数
        /// </summary>
        private void tbAdrr_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入数字
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
            {
                // Setting Handled drops the key. Only digits and backspace (8) reach the slave-id
                // and port boxes.
                e.Handled = true;//按下字符时不会触发该事件
            }
        }
        private void btCancel_Click(object sender, EventArgs e)
        {
            // Leaves DialogResult at None, so the caller does not see OK.
            this.DialogResult = DialogResult.None;
            this.Close();
        }

        /// <summary>
        /// ip地址框事件的处理函数
        /// </summary>
        private void tbIpAddr_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入数字
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != (char)46)
            {
                // Allows digits, backspace (8) and the dot (46) in the IP box; every other key is
                // dropped here.
                e.Handled = true;//按下字符时不会触发该事件
            }

        }
        /// <summary>
        /// 0 means the detail panel is collapsed and 1 means it is open. Only btnDetilSet_Click
        /// changes it, and the radio handlers read it.
        /// </summary>
        int clickCount = 0;

        /// <summary>
        /// 根据存储间隔的选项获取间隔秒数
        /// </summary>
        private int getWriteDBInterval(int index)
        {
            // Maps the list position to seconds: the minutes of writeDBIntervalArray times 60, so
            // index 9 gives 3600. Any other index, such as -1 when nothing is selected, gives 60.
            if (index == 0)
            {
                return 60;
            }
            else if (index == 1)
            {
                return 120;
            }
            else if (index == 2)
            {
                return 180;
            }
            else if (index == 3)
            {
                return 240;
            }
            else if (index == 4)
            {
                return 300;
            }
            else if (index == 5)
            {
                return 600;
            }
            else if (index == 6)
            {
                return 900;
            }
            else if (index == 7)
            {
                return 1800;
            }
            else if (index == 8)
            {
                return 2700;
            }
            else if (index == 9)
            {
                return 3600;
            }
            else
            {
                return 60;  
            }

        }
        /// <summary>
        /// The inverse of getWriteDBInterval. A stored value that is not on the list, such as 45,
        /// selects index 1. Saving without a change then writes 120.
        /// </summary>
        private int setWriteDBInterval(int writeDBInterval)
        {
            if (writeDBInterval == 60)
            {
                return 0;
            }
            else if (writeDBInterval == 120)
            {
                return 1;
            }
            else if (writeDBInterval == 180)
            {
                return 2;
            }
            else if (writeDBInterval == 240)
            {
                return 3;
            }
            else if (writeDBInterval == 300)
            {
                return 4;
            }
            else if (writeDBInterval == 600)
            {
                return 5;
            }
            else if (writeDBInterval == 900)
            {
                return 6;
            }
            else if (writeDBInterval == 1800)
            {
                return 7;
            }
            else if (writeDBInterval == 2700)
            {
                return 8;
            }
            else if (writeDBInterval == 3600)
            {
                return 9;
            }
            else
            {
                return 1;
            }

        }

        private void tbCapacity_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace, digits and '.' get through; everything else is
            // dropped. For example, "12.5" can be typed.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }

            // 只允许一个小数点
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                // A second '.' is dropped while the text already contains one. This also happens
                // when the existing point is selected and would be replaced.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any change of value, including the one Load assigns, switches from the blank format to a
        /// full timestamp. Nothing here switches back, so the picker cannot be blanked again while
        /// the dialog is open.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            dateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
        }
        /// <summary>
        /// 设置详细参数
        /// </summary>
        private void btnDetilSet_Click(object sender, EventArgs e)
        {
            // A four-way toggle on clickCount and the transport. When the panel is collapsed it
            // opens for serial or network; when it is open, serial collapses in the next branch
            // and everything else falls to the last branch.
            if (clickCount == 0 && radSerial.Checked)
            {
                btnDetilSet.Location = new System.Drawing.Point(15, 323);
                panelDetail.Location = new System.Drawing.Point(15, 348);
                btOK.Location = new System.Drawing.Point(169, 492);
                btCancel.Location = new System.Drawing.Point(253, 492);
                this.Size = new System.Drawing.Size(342, 553);
                panelDetail.Visible = true;
                btnDetilSet.Text = string.Format("{0}{1}", @"<< ",R.iString.addDevice_detailSet);
                clickCount = 1;
            }
            else if(clickCount == 0 && (radTCP.Checked ||radWiFi.Checked))
            {
                btnDetilSet.Location = new System.Drawing.Point(15, 280);
                panelDetail.Location = new System.Drawing.Point(15, 298);
                btOK.Location = new System.Drawing.Point(169, 442);
                btCancel.Location = new System.Drawing.Point(253, 442);
                this.Size = new System.Drawing.Size(342, 506);
                panelDetail.Visible = true;
                btnDetilSet.Text =string.Format("{0}{1}", @"<< ",R.iString.addDevice_detailSet);
                clickCount = 1;
            }
            else if (clickCount == 1 && radSerial.Checked)
            {
                btnDetilSet.Location = new System.Drawing.Point(15, 323);
                panelDetail.Location = new System.Drawing.Point(15, 348);
                btOK.Location = new System.Drawing.Point(169, 360);
                btCancel.Location = new System.Drawing.Point(253, 360);
                this.Size = new System.Drawing.Size(342, 425);
                // Hides the panel and goes back to the collapsed serial positions, resetting
                // clickCount to 0.
                panelDetail.Visible = false;
                btnDetilSet.Text =string.Format("{0}{1}", R.iString.addDevice_detailSet,@" >>");
                clickCount = 0;
            }
            else
            {
                // Covers an open panel with a network radio, or with no radio checked, and
                // collapses it to the shorter network layout.
                btnDetilSet.Location = new System.Drawing.Point(15, 280);
                panelDetail.Location = new System.Drawing.Point(15, 268);
                btOK.Location = new System.Drawing.Point(169, 315); 
                btCancel.Location = new System.Drawing.Point(253, 315);
                this.Size = new System.Drawing.Size(342, 378);
                panelDetail.Visible = false;
                btnDetilSet.Text =string.Format("{0}{1}", R.iString.addDevice_detailSet,@" >>");
                clickCount = 0;
            }
        }
    }
}
