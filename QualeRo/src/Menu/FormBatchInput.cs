/*
 * Imports a batch of devices described in an XML file. When the form loads, the user picks a file,
 * and load parses it into DeviceData entries kept in datas and shows one preview row per entry in
 * dgDeviceInfo. Any exception while reading or parsing shows a format error and closes the form.
 * Clicking the import button passes each entry in order to addSingleDeviceWithTCP. That method
 * rejects duplicates, stores the device, creates its own database file and table, reports it
 * through the addDevice callback and registers it with MonitorManager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Model;
using Monitor;
using System.IO;
using System.Xml;

namespace QualeRo.Menu
{
    /// <summary>
    /// 批量导入设备界面
    /// </summary>
    public partial class FormBatchInput : Form
    {
        /// <summary>
        /// 添加设备的回调接口
        /// </summary>
        private AddDevice addDevice = null;

        /// <summary>
        /// 待导入的设备数据
        /// </summary>
        private List<Model.DeviceData> datas = new List<Model.DeviceData>();

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="addDevice">添加设备的回调接口</param>
        public FormBatchInput(AddDevice addDevice)
        {
            // addDevice may be null; addSingleDeviceWithTCP checks it before calling.
            InitializeComponent();
            this.addDevice = addDevice;
        }

        /// <summary>
        /// 添加TCP设备
        /// </summary>
        /// <param name="deviceData">设备详情</param>
        /// <returns>成功：true,失败：false</returns>
        private bool addSingleDeviceWithTCP(DeviceData deviceData)
        {
            //判断设备是否已存在，根据ip port islave_addr三个属性判断
            // A serial device is looked up by its com name and slave id, as the monitor keys its
            // ports; the fixed ip and port that serial entries get name no port.
            if (deviceData.portType == SolarType.PortType.MODBUS_SERIAL
                ? MonitorManager.getInstance().isDeviceExist(deviceData.com, deviceData.slaveId)
                : MonitorManager.getInstance().isDeviceExist(deviceData.ip, deviceData.port, deviceData.slaveId))
            {
                // The message is formatted in two passes. The first pass inserts the localized
                // labels and leaves literal {0}:{1} and {2} placeholders in msg. The second pass
                // fills those with ip, port and slave id.
                string msg = string.Format("{0} {1}{2}{3} {4} {5}",
                    Model.R.iString.addDevice_port, "{0}:{1}", "\r\n",
                    Model.R.iString.addDevice_slaveAddr, "{2}",
                    Model.R.iString.addDevice_salveExist);
                string reminder = string.Format(msg,
                    deviceData.ip,
                    deviceData.port,
                    deviceData.slaveId);
                MessageBox.Show(reminder, Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // For a duplicate, nothing is inserted into the database and nothing is
                // registered.
                return false;
            }

            // The steps run in this order, and a failure in a later step does not undo the earlier
            // ones. For example, a device inserted into the database stays there if createDBFile
            // throws, and only the error box is shown.
            try
            {
                //插入数据库
                DAO.DeviceDao.insertDevice(deviceData);

                //进行分库后，每个设备都有它自己的数据库（db）及数据表（etb）
                createDBFile(deviceData.id, deviceData.deviceTypeId, deviceData.protocolId);
                
                //成功则回传给主界面（列表控件）
                if (addDevice != null) addDevice(deviceData);

                //同时向“监控管理器”添加该设备
                MonitorManager.getInstance().addDevice(deviceData, true);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Model.R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// 加载文件
        /// </summary>
        /// <param name="doc"></param>
        public void load(XmlDocument doc,string fileName)
        {
            // ip stays null if the root has no solar_ip child.
            string ip = null;
            // 创建列表控件的行数, 设置默认参数

            XmlNode node = doc.LastChild;
            // The last top-level node must contain a DeviceDescrip element; otherwise
            // deviceStrings is null, and the exception reaches the catch in FormBatchInput_Load.
            XmlNode deviceStrings = node.SelectSingleNode("DeviceDescrip");
            XmlNodeList lists = node.ChildNodes;
            // If several solar_ip children exist, the last one wins, and every network device in
            // the file shares that address.
            foreach (XmlNode child in lists)
            {
                if (child.Name == "solar_ip")
                    ip = child.InnerText;
            }
            DeviceData deviceData;
            foreach (XmlNode child in deviceStrings.ChildNodes)
            {
                deviceData = new DeviceData();
                // A missing addr gives slave id 1. A value that is not a number in ushort range
                // makes ushort.Parse throw.
                deviceData.slaveId = (child.Attributes["addr"] == null) ? ((ushort)1) : ushort.Parse(child.Attributes["addr"].Value);
                // These defaults are the same for every imported device, whatever the file says.
                deviceData.createDateTime = DateTime.Now;
                deviceData.devcieInstallDateTime = DateTime.Now;
                deviceData.writeDBInterval = 60;
                deviceData.readTimeout = 4000;
                deviceData.writeTimeout = 4000;
                deviceData.interruptType = 0;
                deviceData.deviceTypeId = 1;
                // The attribute is read under the name protocoId exactly. When it is missing or
                // has any value other than "2" or "5", the device gets protocol 1 with capacity
                // 35.
                if (child.Attributes["protocoId"] == null)
                {
                    deviceData.protocolId = 1;
                    deviceData.capacity = 35;
                    deviceData.fileName = "eapv.xml";
                }
                else if (child.Attributes["protocoId"].Value.Equals("2"))
                {
                    deviceData.protocolId = 2;
                    deviceData.capacity = 5;
                    deviceData.fileName = "fensaza.xml";
                }
                else if (child.Attributes["protocoId"].Value.Equals("5"))
                {
                    deviceData.protocolId = 5;
                    deviceData.capacity = 500;
                    deviceData.fileName = "eaktf.xml";
                }
                else
                {
                    deviceData.protocolId = 1;
                    deviceData.capacity = 35;
                    deviceData.fileName = "eapv.xml";
                }

                // A missing portType or "1" means Modbus TCP, and "2" means serial. Any other
                // value, such as "3", falls to the WiFi RTU branch.
                if (child.Attributes["portType"] == null || child.Attributes["portType"].Value.Equals("1"))
                {
                    deviceData.portType = SolarType.PortType.MODBUS_TCP_IP;
                    deviceData.ip = ip;
                    // The default name is the fourth dotted part of ip, then an underscore and the
                    // slave id, so an address ending in .7 with addr 3 gives "7_3". This needs
                    // solar_ip with at least four dotted parts; a null ip or fewer parts throws.
                    string[] ipStrs = deviceData.ip.Split('.');
                    deviceData.name = (child.Attributes["name"] == null) ? (ipStrs[3] + "_" + deviceData.slaveId.ToString()) : child.Attributes["name"].Value;
                    deviceData.port = (child.Attributes["port"] == null) ? 502 : int.Parse(child.Attributes["port"].Value);
                    deviceData.com = "com0";
                    deviceData.baudrate = 9600;
                    deviceData.dataBit = 8;
                    deviceData.stopBit = 1;
                    deviceData.parity = 0;
                }
                else if (child.Attributes["portType"].Value.Equals("2"))
                {
                    deviceData.portType = SolarType.PortType.MODBUS_SERIAL;
                    deviceData.ip = "192.168.162.23";
                    deviceData.port = 502;
                    deviceData.com = child.Attributes["com"] == null ? "com1" : child.Attributes["com"].Value;
                    // The default name joins the com name and slave id, so com "com3" with addr 2
                    // gives "com3_2".
                    deviceData.name = child.Attributes["name"] == null ? (deviceData.com + "_" + deviceData.slaveId.ToString()) : child.Attributes["name"].Value;
                    deviceData.baudrate = (child.Attributes["baudrate"] == null) ? 9600 : int.Parse(child.Attributes["baudrate"].Value);
                    deviceData.dataBit = (child.Attributes["dataBit"] == null) ? 8 : int.Parse(child.Attributes["dataBit"].Value);
                    deviceData.stopBit = (child.Attributes["stopBit"] == null) ? 1 : int.Parse(child.Attributes["stopBit"].Value);
                    deviceData.parity = (child.Attributes["parity"] == null) ? 0 : int.Parse(child.Attributes["parity"].Value);
                }
                else
                {
                    deviceData.portType = SolarType.PortType.MODBUS_WIFI_RTU;
                    deviceData.ip = ip;
                    string[] ipStrs = deviceData.ip.Split('.');
                    deviceData.name = (child.Attributes["name"] == null) ? (ipStrs[3] + "_" + deviceData.slaveId.ToString()) : child.Attributes["name"].Value;
                    // The WiFi branch matches the TCP branch except that its default port is 8899
                    // instead of 502.
                    deviceData.port = (child.Attributes["port"] == null) ? 8899 : int.Parse(child.Attributes["port"].Value);
                    deviceData.com = "com0";
                    deviceData.baudrate = 9600;
                    deviceData.dataBit = 8;
                    deviceData.stopBit = 1;
                    deviceData.parity = 0;
                }
                // datas is never cleared, so the grid and the import cover every entry parsed
                // since the form was created.
                datas.Add(deviceData);
            }

            // Rows are created first, one per device. Their cells are then filled by index in the
            // same column order that initDataGridView adds.
            this.initDataGridView(datas.Count);
            for (int i = 0; i < datas.Count; i++)
            {
                dgDeviceInfo.Rows[i].Cells[0].Value = datas[i].name;
                // The type label follows protocolId: 2 and 5 get their own labels, and any other
                // id gets the protocol-1 label.
                if (datas[i].protocolId == 2)
                    dgDeviceInfo.Rows[i].Cells[1].Value = "EA1-5KLPV";
                else if (datas[i].protocolId == 5)
                    dgDeviceInfo.Rows[i].Cells[1].Value = "EA100/500KTF";
                else
                    dgDeviceInfo.Rows[i].Cells[1].Value = "EA30/35KTLSI";
                // The connection column shows the com name for serial devices and the ip for all
                // others.
                if (datas[i].portType == SolarType.PortType.MODBUS_SERIAL)
                    dgDeviceInfo.Rows[i].Cells[2].Value = datas[i].com;
                else
                    dgDeviceInfo.Rows[i].Cells[2].Value = datas[i].ip;
                dgDeviceInfo.Rows[i].Cells[3].Value = datas[i].port;
                dgDeviceInfo.Rows[i].Cells[4].Value = datas[i].baudrate;
                dgDeviceInfo.Rows[i].Cells[5].Value = datas[i].dataBit;
                dgDeviceInfo.Rows[i].Cells[6].Value = datas[i].stopBit;
                dgDeviceInfo.Rows[i].Cells[7].Value = datas[i].parity;
                dgDeviceInfo.Rows[i].Cells[8].Value = datas[i].slaveId;
            }
        }

        /// <summary>
        /// 创建数据库的存储文件
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="protocolId"></param>
        private void createDBFile(int deviceId,int deviceTypeId, int protocolId)
        {
            //设备的固定勤求对应Invertor类中函数，用Monitor获取到deviceType
            //通过deviceType生成设备的请求……
            string dbFilePath = string.Format("{0}\\db\\{1}.db",Application.StartupPath, deviceId);
            // The file path is built from the device id, so device 12 gets db\12.db under the
            // application start folder. The table is created after the file is added.
            DAO.DataDao.addDbFile(dbFilePath);

            //建表
            DAO.DataDao.createTable(deviceId, MonitorManager.getInstance().getDeviceType(deviceTypeId, protocolId));
        }

        //初始化列表控件函数
        //count为所选XML文档里逆变器的数量
        private void initDataGridView(int count) {
            // Columns are added on every call.
            this.dgDeviceInfo.ColumnHeadersVisible = true;
            this.dgDeviceInfo.RowHeadersVisible = false;

            //加入表头内容
            this.dgDeviceInfo.Columns.Add("设备名称", "设备名称");
            
            this.dgDeviceInfo.Columns.Add("设备类型", "设备类型");
            this.dgDeviceInfo.Columns.Add("连接方式", "连接方式");
            this.dgDeviceInfo.Columns.Add("端口号", "端口号");
            this.dgDeviceInfo.Columns.Add("波特率", "波特率");
            this.dgDeviceInfo.Columns.Add("数据位", "数据位");
            this.dgDeviceInfo.Columns.Add("停止位", "停止位");
            this.dgDeviceInfo.Columns.Add("校验位", "校验位");
            this.dgDeviceInfo.Columns.Add("从机地址", "从机地址");

            DataGridViewRow dataRow = null;
            for (int i = 0; i < count; i++)
            {
                // Each row gets a clone of every column's cell template, so its cell count matches
                // the column count before Rows.Add.
                dataRow = new DataGridViewRow();
                foreach (DataGridViewColumn dc in dgDeviceInfo.Columns)
                    dataRow.Cells.Add(dc.CellTemplate.Clone() as DataGridViewCell);
                dgDeviceInfo.Rows.Add(dataRow);
            }

            dgDeviceInfo.ClearSelection();
            dgDeviceInfo.TabStop = false;
            // load overwrites this empty name right after this method returns. With zero devices
            // there is no row 0, so this throws, and FormBatchInput_Load shows the format error
            // and closes the form.
            dgDeviceInfo.Rows[0].Cells[0].Value = "";
            dgDeviceInfo.Rows[0].DefaultCellStyle.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormBatchInput_Load(object sender, EventArgs e)
        {
            // Cancelling the file dialog closes the form without loading anything.
            OpenFileDialog file = new OpenFileDialog();
            //设定打开的文件类型
            file.Filter = "文本文件(*.xml)|*.xml";
            if (file.ShowDialog() == DialogResult.OK)
            {
                string fileName = file.FileName;

                //打开Xml文件
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // With a null resolver, external resources such as DTDs are not fetched while
                    // the document loads.
                    doc.XmlResolver = null;
                    using (FileStream fs = File.Open(fileName, FileMode.Open))
                        doc.Load(fs);
                    load(doc, fileName);
                }
                catch
                {
                    // Every failure here shows the same message, whether it comes from opening the
                    // file, malformed XML or load itself.
                    MessageBox.Show("文档格式错误，请检查！", "提示", MessageBoxButtons.OK);
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }



        private void btnAddDevice_Click(object sender, EventArgs e)
        {
            // Cancelling the confirmation leaves the form open with the preview intact.
            if (DialogResult.OK == MessageBox.Show("确定导入设备?", "导入设备", MessageBoxButtons.OKCancel))
            {
                // Import stops at the first device that is a duplicate or fails to store. Devices
                // handled before it remain added, and the success message is not shown.
                bool imported = true;
                foreach (DeviceData data in datas)
                {
                    if (!addSingleDeviceWithTCP(data))
                    {
                        imported = false;
                        break;
                    }
                }
                if (imported)
                    MessageBox.Show("设备导入成功！");
                // After the user confirms, the form closes whether or not every device was
                // imported.
                this.Close();
            }
        }
    }
}
