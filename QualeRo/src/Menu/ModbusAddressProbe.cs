/*
 * Scans Modbus slave ids 1 to 255 on one link, sending one read per id and collecting the ids that
 * answer. Callers set the connection, read parameters and optional callbacks through setters that
 * return the probe itself, then call Poll, which blocks until the scan ends. Each id opens and
 * disposes its own serial port, TCP client or UDP client, chosen by the connection type, and
 * issues the read with no retries. The cancel callback is asked before each id, the step callback
 * runs after each id that answers or times out, and the finish callback gets the result code and
 * answering ids once.
 */
using Modbus.Device;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;

namespace QualeRo.Menu
{
    /// <summary>
    /// FunctionCode selects coils (1), discrete inputs (2), holding registers (3) or input
    /// registers (4); the same request goes to every id.
    /// </summary>
    public class ModbusReadPara
    {
        private int functionCode;
        private ushort startAddress;
        private ushort count;

        public int FunctionCode
        {
            get { return this.functionCode; }
            set { this.functionCode = value; }
        }
        public ushort StartAddress
        {
            get { return this.startAddress; }
            set { this.startAddress = value; }
        }
        public ushort Count
        {
            get { return this.count; }
            set { this.count = value; }
        }
        public ModbusReadPara()
        {
        }
    }

    /// <summary>
    /// result is -1 when no id answered, 0 when at least one did, and 1 when the scan ended on an
    /// unexpected error; addresses holds answering ids as decimal strings in ascending order.
    /// </summary>
    public class ProbeResult
    {
        private int resultValue;
        private List<string> addressList;

        public int result
        {
            get { return this.resultValue; }
            private set { this.resultValue = value; }
        }
        public List<string> addresses
        {
            get { return this.addressList; }
            private set { this.addressList = value; }
        }
        public ProbeResult(int result, List<string> addresses)
        {
            this.result = result;
            this.addresses = addresses;
        }
    }

    public class ModbusAddressProbe
    {
        /// <summary>
        /// Connection and ModbusReadSetting must both be set before Poll; a null one throws inside
        /// the loop, which the general catch turns into result 1.
        /// </summary>
        private ConnectionPara Connection;
        private ModbusReadPara ModbusReadSetting;

        private ProbeFinish FinishInvoker;
        private ProbeCancelCheck CancelCheckInvoker;
        private MethodInvoker StepInvoker;

        public ModbusAddressProbe() { }

        public ModbusAddressProbe SetConectionInfos(ConnectionPara Connection)
        {
            this.Connection = Connection;
            return this;
        }

        public ModbusAddressProbe SetModbusReadPara(ModbusReadPara mrs)
        {
            this.ModbusReadSetting = mrs;
            return this;
        }

        //不建议使用
        public ModbusAddressProbe SetReadData(int functionCode = 0x04, ushort offset = 1, ushort count = 1)
        {
            return this;
        }

        public ModbusAddressProbe SetCancelCheck(ProbeCancelCheck checkInvoke)
        {
            this.CancelCheckInvoker = checkInvoke;
            return this;
        }
        public ModbusAddressProbe SetStepCallback(MethodInvoker stepInvoke)
        {
            this.StepInvoker = stepInvoke;
            return this;
        }
        public ModbusAddressProbe SetFinishCallback(ProbeFinish finishInvoke)
        {
            this.FinishInvoker = finishInvoke;
            return this;
        }
        private void DoFinish(int result, List<string> ResponseAddress)
        {
            if (this.FinishInvoker != null)
            {
                this.FinishInvoker(new ProbeResult(result, ResponseAddress));
            }
        }
        private void DoStep(int address)
        {
            if (this.StepInvoker != null)
            {
                this.StepInvoker();
            }
        }
        /// <summary>
        /// Without a cancel callback the scan covers the whole range unless Continue stops it.
        /// </summary>
        private bool CheckCancel()
        {
            if (this.CancelCheckInvoker != null)
            {
                return this.CancelCheckInvoker();
            }
            else
            {
                return false;
            }
        }
        public void Poll()
        {
            // Stays -1 if no id answers, including when cancel is requested before the first
            // answer.
            int result = -1;
            List<string> ResponseAddress = new List<string>(5);
            // Id 0 is the Modbus broadcast address, which gets no reply, so the scan starts at 1;
            // 255 is the largest value that fits the byte slave id.
            for (int i = 1; i < 256; i++)
            {
                if (CheckCancel())
                {
                    break;
                }

                try
                {
                    PollModbus(i);
                    result = 0;
                    ResponseAddress.Add(i.ToString());
                    DoStep(i);
                    // With Continue false the scan stops at the first answering id, so at most one
                    // address is reported.
                    if (!Connection.Continue)
                    {
                        break;
                    }
                }
                catch (Exception ex) when (ex is Modbus.SlaveException || ex is TimeoutException || ex.InnerException is SocketException)
                {
                    // A Modbus exception reply, or a timeout (TimeoutException on a serial line or
                    // UDP, an IOException over a SocketException on a TCP read) where no device
                    // answers, is not counted as an answer, and the scan moves on to the next address.
                    DoStep(i);
                }
                catch (Exception)
                {
                    // Any other failure, e.g. a connection that cannot be opened, ends the scan and
                    // overrides an earlier 0, so callers get 1 even if some addresses were found.
                    result = 1;
                    break;
                }
            }
            // Runs once per Poll, whether the loop finished, was cancelled or broke on an error.
            DoFinish(result, ResponseAddress);
        }
        private void PollModbus(int address)
        {
            byte slaveId = (byte)address;
            // Types 0, 1 and 2 use RTU serial, Modbus TCP and Modbus UDP framing; 3 and 4 send RTU
            // frames with their CRC over a TCP stream or UDP socket.
            if (Connection.ConnectionType == 0)
            {
                ModbusSerial(slaveId);
            }
            else if (Connection.ConnectionType == 1)
            {
                ModbusTcp(slaveId);
            }
            else if (Connection.ConnectionType == 2)
            {
                ModbusUdp(slaveId);
            }
            else if (Connection.ConnectionType == 3)
            {
                ModbusTcpOverRTU(slaveId);
            }
            else if (Connection.ConnectionType == 4)
            {
                ModbusUdpOverRTU(slaveId);
            }
            else
            {
            }
        }
        private void ModbusSerial(byte slaveId)
        {
            // The port is opened and closed again for every id, so a full scan reopens it up to
            // 255 times.
            using (SerialPort port = new SerialPort(Connection.PortName))
            {
                port.BaudRate = Connection.BaudRate;
                port.DataBits = Connection.DataBits;
                port.Parity = Connection.Parity;
                port.StopBits = Connection.StopBits;
                port.Open();
                IModbusSerialMaster master = ModbusSerialMaster.CreateRtu(port);
                ModbusMasterWrapper(master, slaveId);
            }
        }
        private void ModbusTcp(byte slaveId)
        {
            // The constructor connects at once; a refused connection throws a SocketException
            // itself, not as an inner exception, so it falls to the general catch.
            using (TcpClient port = new TcpClient(Connection.IP, Connection.Port))
            {
                ModbusIpMaster master = ModbusIpMaster.CreateIp(port);
                ModbusMasterWrapper(master, slaveId);
            }
        }
        private void ModbusUdp(byte slaveId)
        {
            // UdpClient only records the default remote endpoint here; nothing is sent until the
            // read.
            using (UdpClient port = new UdpClient(Connection.IP, Connection.Port))
            {
                ModbusIpMaster master = ModbusIpMaster.CreateIp(port);
                ModbusMasterWrapper(master, slaveId);
            }
        }
        private void ModbusTcpOverRTU(byte slaveId)
        {
            using (TcpClient port = new TcpClient(Connection.IP, Connection.Port))
            {
                IModbusSerialMaster master = ModbusSerialMaster.CreateRtu(port);
                ModbusMasterWrapper(master, slaveId);
            }
        }
        private void ModbusUdpOverRTU(byte slaveId)
        {
            using (UdpClient port = new UdpClient(Connection.IP, Connection.Port))
            {
                IModbusSerialMaster master = ModbusSerialMaster.CreateRtu(port);
                ModbusMasterWrapper(master, slaveId);
            }
        }
        private void ModbusMasterWrapper(IModbusMaster master, byte slaveId)
        {
            // Zero retries means one request per id, so each silent id costs one ReadTimeout; at
            // 1000 ms a scan where nobody answers takes about 255 seconds.
            master.Transport.Retries = 0;
            master.Transport.ReadTimeout = Connection.ReadTimeout;
            ushort startAddress = ModbusReadSetting.StartAddress;
            ushort numRegisters = ModbusReadSetting.Count;
            // The values read are discarded; a reply without an exception is all that counts as
            // finding a device.
            if (ModbusReadSetting.FunctionCode == 1)
            {
                bool[] registers = master.ReadCoils(slaveId, startAddress, numRegisters);
            }
            else if (ModbusReadSetting.FunctionCode == 2)
            {
                bool[] registers = master.ReadInputs(slaveId, startAddress, numRegisters);
            }
            else if (ModbusReadSetting.FunctionCode == 3)
            {
                ushort[] registers = master.ReadHoldingRegisters(slaveId, startAddress, numRegisters);
            }
            else if (ModbusReadSetting.FunctionCode == 4)
            {
                ushort[] registers = master.ReadInputRegisters(slaveId, startAddress, numRegisters);
            }
        }
    }
}
