/*
 * Modbus TCP port that creates a new TcpClient on each open, closing any previous one first. It
 * derives its poll interval from the device count and TcpConnectionCount.
 */
using Modbus.Device;
using System.Net.Sockets;

namespace Monitor.Port
{
    sealed class MTcpPort : MPort
    {
        internal string ip { get; private set; }
        internal int port { get; private set; }
        private TcpClient client = null;

        internal MTcpPort(string ip, int port)
            : base("")
        {
            this.ip = ip;
            this.port = port;
        }
        protected override void open()
        {
            create();
            client.Connect(ip, port);
            master.Transport.ReadTimeout = this.ReadTimeout;
            master.Transport.WriteTimeout = this.WriteTimeout;
            base.isOpened = true;
        }

        private void create()
        {
            if (client != null)
                client.Close();
            client = new TcpClient();
            master = ModbusIpMaster.CreateIp(client);
        }

        protected override void close()
        {
            base.close();
            if (client != null)
            {
                // Setting the client to null lets later create and close calls skip a client that
                // is already closed.
                client.Close();
                client = null;
                
            }
        }

        protected override int getPollInterval()
        {
            int pollInterval = 4;
            // Below 10 connections the interval is 4 plus 0.3 per extra device, truncated, so 11
            // devices give 7. From 10 connections up it adds TcpConnectionCount / 20 + 2, so 11
            // devices with 40 connections give 11. The result is capped at 30.
            if(TcpConnectionCount <10)
                pollInterval = 4 + (int)((getDeviceCount() - 1) *0.3);
            else
                pollInterval = 4 + (int)((getDeviceCount() - 1) * 0.3)+(TcpConnectionCount / 20+ 2);
            pollInterval = pollInterval >30 ? 30 : pollInterval;         
            return  pollInterval;
        }

        protected override string getPortInfo()
        {
            return string.Format("TCP/IP IP({0}) Port({1})", ip, port);
        }
    }
}
