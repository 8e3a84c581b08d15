/*
 * Serial Modbus RTU port. The constructor configures the SerialPort and builds an RTU master; open
 * rebuilds the master, opens the port and applies this port's read and write timeouts before
 * marking it opened.
 */
using Modbus.Device;
using System.IO.Ports;
using Model.SolarType;

namespace Monitor.Port
{
    sealed class MSerialPort : MPort
    {
        /// <summary>
        /// 串口
        /// </summary>
        private SerialPort port;

        internal MSerialPort(string com, int baudRate, int dataBits, StopBits stopBits, Parity parity)
            : base("")
        {
            port = new SerialPort(com);
            port.BaudRate = baudRate;
            port.DataBits = dataBits;
            port.StopBits = stopBits;
            port.Parity = parity;

            master = ModbusSerialMaster.CreateRtu(port);
        }
        protected override void open()
        {
            create();
            port.Open();
            master.Transport.ReadTimeout = this.ReadTimeout;
            master.Transport.WriteTimeout = this.WriteTimeout;
            base.isOpened = true;
        }
        private void create()
        {
            // Closes the port if it is still open, so the Open that follows does not meet an
            // already-open port.
            if (port != null && port.IsOpen)
            {
                port.Close();
            }
            master = ModbusSerialMaster.CreateRtu(port);
        }

        protected override void close()
        {
            base.close();
            port.Close();
        }

        protected override int getPollInterval()
        {           
            // Adds one step per device beyond the first, capped at 30: 5 devices give 8, and 40
            // devices give 30.
            int pollInterval = 4 + (getDeviceCount() - 1);
            pollInterval = pollInterval > 30 ? 30 : pollInterval;
            return pollInterval;
        }

        protected override string getPortInfo()
        {
            return "串口" + port.PortName;
        }
    }
}
