/*
 * Central registry that owns device types loaded from protocol XML, device objects keyed by device
 * id, and communication ports keyed by serial port name or "ip:port". addDevice places each device
 * on the existing port with its connection key, or builds a new one, so several slaves can share a
 * connection. start and stop switch polling on every port and send a system alert. Alerts from
 * devices are routed through the single registered receiver. Register reads and writes find the
 * port from the device's connection key and address the device by its slave id.
 */
using System;
using System.Collections.Generic;
using Monitor.Base;
using Monitor.Port;
using Model;
using Model.SolarType;
using DAO;
using Monitor.SubDevice;
using System.IO.Ports;
using System.IO;
using log4net;
using System.Reflection;

namespace Monitor
{
    /// <summary>
    /// 系统的主管理器
    /// </summary>
    public sealed class MonitorManager
    {
        private const string PATH_NAME_PROTOCOL = "protocol";
        private static MonitorManager instance = null;
        /// <summary>
        /// 返回系统中唯一对象
        /// </summary>
        /// <returns></returns>
        public static MonitorManager getInstance()
        {
            // Created on first call, after which every caller gets the same registry.
            if (instance == null)
                instance = new MonitorManager();
            return instance;
        }

        private readonly ILog log = LogManager.GetLogger(typeof(MonitorManager));

        /// <summary>
        /// Set by start and cleared by stop. It decides whether a port created later begins polling
        /// at once, and whether broadcastPollInterval does anything.
        /// </summary>
        private bool isPollStart = false;//是否已启动轮询
        private Model.Delegate.AlertCallback alertReciever = null;//报警信号接收者

        /// <summary>
        /// 协议里的设备类型列表
        /// key = deviceTypeId+protocolId
        /// </summary>
        private Dictionary<string, DeviceType> deviceTypes = new Dictionary<string, DeviceType>();

        /// <summary>
        /// key为设备id
        /// </summary>
        private Dictionary<int, Device> deviceList = new Dictionary<int, Device>();//deviceId->device

        /// <summary>
        /// key为com/ip
        /// 存放所有的通讯端口
        /// </summary>
        private Dictionary<string, MPort> portList = new Dictionary<string, MPort>();//所有的通讯对象

        /// <summary>
        /// Set by initProtocol and read by getProtocolDirection; null or empty selects the base
        /// protocol folder.
        /// </summary>
        private string Lang { get; set; }//语言文件夹

        private MonitorManager()
        {
            
        }

        /// <summary>
        /// 注册报警信号接收函数委托
        /// </summary>
        /// <param name="reciever">接收函数委托</param>
        public void registerAlertReciever(Model.Delegate.AlertCallback reciever)
        {
            // Only one receiver is kept, so registering again replaces the previous one.
            alertReciever = reciever;
        }

        /// <summary>
        /// Builds display text for an alert. SYSTEM alerts show the event text looked up by value.
        /// DEVICE alerts prefix the device name. SIGNAL02 alerts show device, signal name and the
        /// v0 or v1 label, chosen by whether value is "0". Other types, including SIGNAL01, return
        /// an empty string, and a non-system alert for an unknown device returns "N/A".
        /// </summary>
        public string parseAlertMessage(AlertData alertMessage)
        {
            string alertValue = string.Empty;
            if (alertMessage.type == AlertType.SYSTEM)
            {
                alertValue = string.Format("{0}->{1}", Model.R.iString.common_system, RSystemStrings.getString(alertMessage.value));
            }
            else
            {
                // Device alerts carry the device id, so a device removed since the alert was
                // raised yields "N/A".
                Device device = getInstance().getDevice(alertMessage.deviceId);
                if (device == null) return "N/A";
                if (alertMessage.type == AlertType.DEVICE)
                {
                    string deviceName = device.deviceData.name;
                    alertValue = string.Format("{0}->{1}", deviceName, RDeviceStrings.getString(alertMessage.value));
                }
                else if (alertMessage.type == AlertType.SIGNAL02)
                {
                    string deviceName = device.deviceData.name;
                    DigitalSignal signal;
                    // signalId holds the signal's register address, as DigitalSignal sets it, so
                    // it is the key into the discrete-input map.
                    if (device.signalDiscreteInputs.TryGetValue((ushort)alertMessage.signalId, out signal))
                        alertValue = string.Format("{0}->{1}->{2}", deviceName, signal.signal.name, alertMessage.value == "0" ? signal.signal.v0 : signal.signal.v1);
                    else
                    {
                        alertValue = string.Format("{0}->{1}->{2}", deviceName, "N/A", "N/A");
                    }
                }
            }
            return alertValue;
        }

        private void sendAlert(AlertData alertMessage)
        {
            if (alertReciever != null)
                alertReciever(alertMessage);
        }

        /// <summary>
        /// 获取协议文件路径
        /// </summary>
        /// <returns></returns>
        private string getProtocolDirection()
        {
            string basePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string defaultPath = string.Format("{0}{1}{2}", basePath, Path.DirectorySeparatorChar, PATH_NAME_PROTOCOL);
            if (string.IsNullOrEmpty(Lang)) return defaultPath;
            string langPath = string.Format(@"{0}{1}{2}{1}{3}{1}", basePath, Path.DirectorySeparatorChar, PATH_NAME_PROTOCOL, this.Lang);
            DirectoryInfo localeDir = new DirectoryInfo(langPath);
            if (!localeDir.Exists) return defaultPath;
            // Only .xml files count, so a language folder holding other files alone is ignored.
            FileInfo[] fis = localeDir.GetFiles("*.xml");
            if (fis == null || fis.Length < 1) return defaultPath;
            return langPath;
        }

        /// <summary>
        /// 初始化设备类型，通过参数 lang 获取语言文件夹下的 xml 文件
        /// 如果获取不到则返回原始协议包中的 xml 文件
        /// </summary>
        /// <param name="lang">语言文件夹</param>
        /// <returns>返回一个引用</returns>
        public MonitorManager initProtocol(string lang)
        {
            Lang = lang;
            DirectoryInfo localeDir = new DirectoryInfo(getProtocolDirection());

            // Files are read in whatever order GetFiles returns them. The EndsWith check is
            // case-sensitive, so ".XML" files are skipped.
            foreach (FileInfo fi in localeDir.GetFiles())
            {
                if (!fi.Name.EndsWith(".xml")) continue;
                using (FileStream fs = File.OpenRead(fi.FullName))
                {
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    // With no resolver, external DTDs and entities named in the file are not
                    // fetched during Load.
                    doc.XmlResolver = null;
                    // Malformed XML, or a loader exception, propagates out and stops loading the
                    // remaining files.
                    doc.Load(fs);
                    DeviceType type = Protocol.ProtocolLoader.load(doc, fi.Name);
                    // Disabled types are skipped, so getDeviceType never finds them.
                    if (!type.enable)
                        continue;
                    // The key is both ids zero-padded to four digits, e.g. type 3 and protocol 12
                    // give "00030012". A repeated pair makes Add throw and ends the loading.
                    string key = string.Format("{0:D4}{1:D4}", type.deviceTypeId, type.protocolId);
                    deviceTypes.Add(key, type);
                }
            }
            return this;
        }
        /// <summary>
        /// 根据设备类型id以及协议id获取设备类型
        /// </summary>
        /// <param name="deviceTypeId">设备类型id</param>
        /// <param name="protocolId">协议id</param>
        /// <returns>返回设备类型，不存在时返回null</returns>
        public DeviceType getDeviceType(int deviceTypeId, int protocolId)
        {
            // Must build the key exactly as initProtocol does, or lookups miss.
            string key = string.Format("{0:D4}{1:D4}", deviceTypeId, protocolId);
            DeviceType type = null;
            if (deviceTypes.TryGetValue(key, out type))
                return type;
            return null;
        }

        /// <summary>
        /// 获取设备类型列表
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, DeviceType> getDeviceTypes()
        {
            // Returns the live dictionary, so changes made by the caller alter the registry
            // itself.
            return deviceTypes;
        }

        /// <summary>
        /// 通讯开始
        /// </summary>
        public void start()
        {
            // Set before the ports are opened, so a device added from now on gets its port polled
            // straight away.
            isPollStart = true;
            log.Info("系统>>启动通讯");

            AlertData alertMessage = new AlertData();
            alertMessage.type = AlertType.SYSTEM;
            // System events carry device and signal id 0; parseAlertMessage does not look them up
            // for SYSTEM alerts.
            alertMessage.deviceId = 0;
            alertMessage.signalId = 0;
            alertMessage.dtime = DateTime.Now;
            // The event is sent as its integer text; parseAlertMessage turns it back into words
            // through RSystemStrings.
            alertMessage.value = ((int)RSystemStrings.EventType.POLL_START).ToString();
            sendAlert(alertMessage);

            //开启所有的通讯端口  
            broadcastPollStart();
        }

        /// <summary>
        /// 通讯终止
        /// </summary>
        public void stop()
        {
            // Cleared first, so a port created by addDevice during shutdown is not started.
            isPollStart = false;

            log.Info("用户>>停止通讯");

            AlertData alertMessage = new AlertData();
            alertMessage.type = AlertType.SYSTEM;
            alertMessage.deviceId = 0;
            alertMessage.signalId = 0;
            alertMessage.dtime = DateTime.Now;
            alertMessage.value = ((int)RSystemStrings.EventType.POLL_STOP).ToString();
            sendAlert(alertMessage);

            // Two passes: every port's timer is stopped before any port's stop is called.
            foreach (KeyValuePair<string, MPort> p in portList)
            {
                p.Value.stopTimer();
            }

            foreach (KeyValuePair<string, MPort> p in portList)
            {
                p.Value.stop();
            }
        }

        /// <summary>
        /// Returns null when no port has this device's key, for example after the last device on it
        /// was removed.
        /// </summary>
        private MPort getPort(DeviceData deviceData)
        {
            string key = getKey(deviceData);
            MPort port = null;
            if (portList.TryGetValue(key, out port))
                return port;
            return null;
        }

        private void addPollTask(MPort port)
        {
            // A port created while polling runs is started with a fixed offset of 500, the same
            // step broadcastPollStart puts between ports.
            port.start(500);
        }

        /// <summary>
        /// TCP and Wi-Fi RTU devices share a port when both ip and port match, giving "ip:port".
        /// Serial devices share by COM name. isDeviceExist rebuilds these same strings.
        /// </summary>
        private string getKey(DeviceData deviceData)
        {
            string key;
            if (deviceData.portType == PortType.MODBUS_TCP_IP || deviceData.portType == PortType.MODBUS_WIFI_RTU)
                key = string.Format("{0}:{1}", deviceData.ip, deviceData.port);
            else
                key = deviceData.com;

            return key;
        }

        /// <summary>
        /// 广播通知所有 Port 启动轮询
        /// </summary>
        private void broadcastPollStart()
        {
            // Staggers start-up: the first port gets offset 0, the second 500, the third 1000, and
            // so on, in dictionary order.
            int offset = 0;
            // Each port receives the port count minus one, e.g. 2 when three ports exist, and 0
            // for a lone port.
            int tcpConnectionCount = portList.Count - 1;
            foreach (var p in portList)
            {
                p.Value.TcpConnectionCount = tcpConnectionCount;
                p.Value.start(offset);
                offset += 500;
            }
        }

        /// <summary>
        /// 广播用于通知所有 Port 轮询的间隔时间
        /// </summary>
        private void broadcastPollInterval()
        {
            // Does nothing before start; broadcastPollStart sets the same counts when polling
            // begins.
            if (!isPollStart) return;
            int tcpConnectionCount = portList.Count - 1;
            foreach (var p in portList)
            {
                p.Value.TcpConnectionCount = tcpConnectionCount;
            }
        }

        public void setReadTimeout(int timeout)
        {
            foreach (var p in portList)
            {
                // Reaches only the ports that exist now; a port that addDevice creates later does
                // not get this value from here.
                p.Value.ReadTimeout = timeout;
            }
        }

        public void setWriteTimeout(int timeout)
        {
            foreach (var p in portList)
            {
                p.Value.WriteTimeout = timeout;
            }
        }

        /// <summary>
        /// 初始化设备，要求已添加设备类型
        /// </summary>
        /// <param name="devices">设备数据列表</param>
        public void init(List<DeviceData> devices)
        {
            //初始化设备列表
            foreach (DeviceData data in devices)
                addDevice(data, true);
        }

        /// <summary>
        /// 获取设备对象
        /// </summary>
        /// <param name="id">设备对象的id</param>
        /// <returns>设备对象</returns>
        public Device getDevice(int id)
        {
            Device device = null;
            if (deviceList.TryGetValue(id, out device))
                return device;
            return null;
        }

        /// <summary>
        /// The key is the raw COM name, matching what getKey builds for serial devices.
        /// </summary>
        public bool isDeviceExist(string com, ushort slaveId)
        {
            string key = com;
            MPort port = null;
            if (portList.TryGetValue(key, out port))
            {
                return port.isDeviceExist(slaveId);
            }
            return false;
        }

        public bool isDeviceExist(string ip, int port, ushort slaveId)
        {
            // Same "ip:port" form as getKey, so it finds TCP and Wi-Fi RTU ports alike.
            string key = string.Format("{0}:{1}", ip, port);
            MPort p = null;
            if (portList.TryGetValue(key, out p))
            {
                return p.isDeviceExist(slaveId);
            }
            return false;
        }

        /// <summary>
        /// 获取装载的设备列表
        /// </summary>
        /// <returns>设备列表</returns>
        public Dictionary<int, Device> getDeviceList()
        {
            return deviceList;
        }

        /// <summary>
        /// 添加新设备
        /// </summary>
        /// <param name="device"></param>
        public void addDevice(DeviceData device, bool changePollInterval = true)
        {
            // The device is built and wired to sendAlert before the port type is checked. A
            // repeated device id makes deviceList.Add throw only after the device has already been
            // attached to its port.
            Device d = DeviceFactory.create(device);

            // Alerts go through sendAlert, so they reach whichever receiver is registered at the
            // moment they fire.
            d.registerAlertReciever(new Model.Delegate.AlertCallback(sendAlert));

            MPort port;
            string key = getKey(device);

            //构造TCPIP通讯模式
            if (device.portType == PortType.MODBUS_TCP_IP)
            {
                // An existing port for the key is reused, and the device joins the slaves already
                // on that connection.
                if (portList.ContainsKey(key))
                {
                    portList.TryGetValue(key, out port);
                    port.addDevice(d);
                }
                else
                {
                    port = new MTcpPort(device.ip, device.port);
                    port.addDevice(d);
                    portList.Add(key, port);
                    // A new port starts polling here only if start has already run; otherwise
                    // start's broadcast launches it later.
                    if (isPollStart)
                        addPollTask(port);
                }
            }
            //构造COM通讯模式
            else if (device.portType == PortType.MODBUS_SERIAL)
            {
                if (portList.ContainsKey(key))
                {
                    portList.TryGetValue(key, out port);
                    port.addDevice(d);
                }
                else
                {
                    // FormEditDevice stores the combo indexes, which match the StopBits and Parity values.
                    port = new MSerialPort(device.com, device.baudrate, device.dataBit, (System.IO.Ports.StopBits)device.stopBit, (System.IO.Ports.Parity)device.parity);
                    port.addDevice(d);
                    portList.Add(key, port);
                    if (isPollStart)
                        addPollTask(port);
                }
            }
            else if (device.portType == PortType.MODBUS_WIFI_RTU)
            {
                if (portList.ContainsKey(key))
                {
                    portList.TryGetValue(key, out port);
                    port.addDevice(d);
                }
                else
                {
                    // Wi-Fi RTU devices get their own port class but the same ip:port keying as
                    // TCP.
                    port = new WifiRtuModule(device.ip, device.port);
                    port.addDevice(d);
                    portList.Add(key, port);
                    if (isPollStart)
                        addPollTask(port);
                }
            }
            else
            {
                // Any other port type throws, and neither portList nor deviceList is changed.
                throw new NotSupportedException();
            }

            //添加设备
            deviceList.Add(device.id, d);

            // Callers making several changes pass false and broadcast once at the end, as
            // modifyDevice does.
            if (changePollInterval)
                broadcastPollInterval();
        }

        /// <summary>
        /// 移除设备
        /// </summary>
        /// <param name="device"></param>
        public void removeDevice(DeviceData device, bool changePollInterval = true)
        {
            MPort port = getPort(device);
            // An unknown connection key returns quietly and leaves deviceList untouched.
            if (port == null) return;
            // Devices on a port are told apart by slave id alone.
            port.removeDevice(device.slaveId);
            // When the last device leaves, the port is stopped and dropped, so a later add with
            // that key builds a fresh port.
            if (port.getDeviceCount() < 1)
            {
                port.stop();
                string key = getKey(device);
                // The key comes from the record passed in, so that record must carry the ip, port
                // or COM the device was added with.
                portList.Remove(key);
            }
            //停止设备更新
            deviceList.Remove(device.id);

            if (changePollInterval)
                broadcastPollInterval();
        }

        /// <summary>
        /// 修改设备的属性
        /// </summary>
        /// <param name="device"></param>
        public void modifyDevice(DeviceData device)
        {
            Device d = null;
            // An unknown id throws before anything is changed.
            if (!deviceList.TryGetValue(device.id, out d))
                throw new Exception("该设备不存在");
            // The stored record, not the edited one, is used for removal, since the edit may
            // change the connection key or slave id. The edited record is then added, and one
            // interval broadcast follows.
            removeDevice(d.deviceData, false);
            addDevice(device, false);

            broadcastPollInterval();
        }

        /// <summary>
        /// 写单个寄存器
        /// </summary>
        /// <param name="deviceData"></param>
        /// <param name="registerAddress"></param>
        /// <param name="value"></param>
        public bool writeSingleRegister(DeviceData deviceData, ushort registerAddress, ushort value)
        {
            // Returns false both when no port exists and when the port's write throws; the
            // exception is discarded.
            MPort port = getPort(deviceData);
            if (port == null)
                return false;
            bool result = true;
            try
            {
                // slaveId is cast to byte, so values above 255 wrap, e.g. 257 is sent as 1.
                port.writeSingleRegister((byte)deviceData.slaveId, registerAddress, value);
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 写多个寄存器
        /// </summary>
        /// <param name="deviceData"></param>
        /// <param name="startAddress"></param>
        /// <param name="data"></param>
        public bool writeMultipleRegisters(DeviceData deviceData, ushort startAddress, ushort[] data)
        {
            // Uses the same false-on-missing-port, false-on-exception rule as writeSingleRegister.
            MPort port = getPort(deviceData);
            if (port == null)
                return false;
            bool result = true;
            try
            {
                port.writeMultipleRegisters((byte)deviceData.slaveId, startAddress, data);
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 查询寄存器
        /// </summary>
        /// <param name="deviceData"></param>
        /// <param name="startAddress"></param>
        /// <param name="numberOfPoints"></param>
        /// <returns></returns>
        public ushort[] readHoldingRegisters(DeviceData deviceData, ushort startAddress, ushort numberOfPoints)
        {
            // Unlike the write methods, a missing port throws and any port exception reaches the
            // caller.
            MPort port = getPort(deviceData);
            if (port == null)
                throw new NullReferenceException("无法找到对应的通讯通道，该设备或许已经被删除！");
            return port.readHoldingRegisters((byte)deviceData.slaveId, startAddress, numberOfPoints);
        }
    }
}
