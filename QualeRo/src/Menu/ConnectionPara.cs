/*
 * Plain settings holders for a Modbus address probe. The form fills one ConnectionPara and one
 * ModbusReadPara from its controls. ParaWrapper bundles the two so they can travel as the single
 * argument that BackgroundWorker.RunWorkerAsync accepts.
 */
using System.IO.Ports;

namespace QualeRo.Menu
{
    public class ParaWrapper
    {

        ConnectionPara conn;
        public ConnectionPara Connection
        {
            get { return conn; }
            set { conn = value; }
        }

        ModbusReadPara modbusRead;
        public ModbusReadPara ModbusReadSetting
        {
            get { return modbusRead; }
            set { modbusRead = value; }
        }
    }
    public class ConnectionPara
    {
        /// <summary>
        /// Index of the selected connection drop-down entry. 0 means serial, so the port, baud,
        /// bits and parity fields are filled; any other value fills IP and Port instead.
        /// </summary>
        int connectionType;
        public int ConnectionType
        {
            get { return connectionType; }
            set { connectionType = value; }
        }
        /// <summary>
        /// Milliseconds; the form only accepts 100 to 20000.
        /// </summary>
        int readTimeout;
        public int ReadTimeout
        {
            get { return readTimeout; }
            set { readTimeout = value; }
        }

        string ip;
        public string IP
        {
            get { return ip; }
            set { ip = value; }
        }

        int port;
        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        /// <summary>
        /// Serial port name such as "COM3", taken from the COM drop-down.
        /// </summary>
        public string PortName;
        int baudRate;
        public int BaudRate
        {
            get { return baudRate; }
            set { baudRate = value; }
        }

        int dataBits;
        public int DataBits
        {
            get { return dataBits; }
            set { dataBits = value; }
        }

        StopBits stopBits;
        public StopBits StopBits
        {
            get { return stopBits; }
            set { stopBits = value; }
        }

        Parity parity;
        public Parity Parity
        {
            get { return parity; }
            set { parity = value; }
        }
        /// <summary>
        /// Copied from the "probe multiple" check box.
        /// </summary>
        bool isContinue;
        public bool Continue
        {
            get { return isContinue; }
            set { isContinue = value; }
        }
    }

}
