/*
 * Runs Modbus RTU framing over a plain TCP socket. Each open builds a fresh TcpClient and RTU
 * master, connects and sets up the transport, and close disposes both. Its poll period grows with
 * the device count and the shared TCP connection count.
 */
using System;
using System.Net.Sockets;
using Modbus.Device;
using Modbus.Utility;

namespace Monitor.Port
{
    /// <summary>
    /// Rtu通讯方式端口
    /// </summary>
    sealed class WifiRtuModule : MPort
    {
        #region 端口属性

        string mIp;
        internal string ip
        {
            get
            {
                return mIp;
            }
            private set
            {
                mIp = value;
            }
        }
        int mPort;
        internal int port
        {
            get
            {
                return mPort;
            }
            private set
            {
                mPort = value;
            }
        }

        /// <summary>
        /// Modbus-TCP网络访问对象
        /// </summary>
        private TcpClient client = null;

        #endregion

        #region 构造函数

        internal WifiRtuModule(string ip, int port)
            : base("")
        {
            this.ip = ip;
            this.port = port;
        }

        #endregion

        #region MPort 成员

        /// <summary>
        /// Retries is 0 so a failed request fails at once and MPort's catch blocks reconnect; if
        /// Connect throws, isOpened stays false.
        /// </summary>
        protected override void open()
        {
            create();
            client.Connect(ip, port);
            master.Transport.Retries = 0;
            master.Transport.ReadTimeout = ReadTimeout;
            master.Transport.WriteTimeout = WriteTimeout;
            isOpened = true;
        }

        private void create()
        {
            // Closes a client left from an earlier open before replacing it, so reconnects do not
            // leave sockets open.
            if (client != null)
                client.Close();

            client = new TcpClient();
            master = ModbusSerialMaster.CreateRtu(client);
        }

        protected override void close()
        {
            base.close();
            // Nulled so a later close or create does not close it again.
            if (client != null)
            {
                client.Close();
                client = null;
            }
        }


        /// <summary>
        /// 轮询周期（秒）：随设备个数及TCP连接数增加，最大周期为30秒
        /// </summary>
        protected override int getPollInterval()
        {
            // For 5 devices and 3 connections: 4 + (int)(4 × 0.3) = 5. For 10 devices and 50
            // connections: 4 + 2 + (50 / 20 + 2) = 10. With no devices (int)(-0.3) truncates to 0,
            // giving 4. Any result above 30 is cut to 30.
            int pollInterval = 4;
            if (TcpConnectionCount < 10)
                pollInterval = 4 + (int) ((getDeviceCount() - 1) * 0.3);
            else
            {
                pollInterval = 4 + (int)((getDeviceCount() - 1) * 0.3) + (TcpConnectionCount / 20 + 2) ;
            }

            pollInterval = pollInterval > 30 ? 30 : pollInterval;
            return pollInterval;
        }


        protected override string getPortInfo()
        {
            return String.Format("RTU-TCP ip({0}) port({1})", ip, port);
        }

        #endregion
    }
}
