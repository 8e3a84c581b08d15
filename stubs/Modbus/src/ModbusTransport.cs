// Stand-in for the NModbus4 library (not served here), written from the callers in Monitor and QualeRo.
using System;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using Modbus.Utility;

namespace Modbus.IO
{
    /// <summary>
    /// Carries one request PDU to a slave and brings back its reply PDU, framed as RTU
    /// (slave, PDU, CRC low byte first) or as Modbus TCP (MBAP header).
    /// </summary>
    public abstract class ModbusTransport
    {
        /// <summary>Milliseconds to wait for a reply.</summary>
        public int ReadTimeout { get; set; } = 1000;
        /// <summary>Milliseconds allowed for sending a request.</summary>
        public int WriteTimeout { get; set; } = 1000;
        /// <summary>How many times a request is sent again after a timeout or a bad reply.</summary>
        public int Retries { get; set; } = 3;

        private readonly bool rtu;
        private ushort transactionId = 0;

        internal ModbusTransport(bool rtu)
        {
            this.rtu = rtu;
        }

        /// <summary>Sends a whole frame.</summary>
        internal abstract void Write(byte[] frame);
        /// <summary>Called after a frame is sent and before its reply is read.</summary>
        internal virtual void BeginReply() { }
        /// <summary>Reads exactly count bytes of the reply, or throws IOException/TimeoutException.</summary>
        internal abstract void Read(byte[] buffer, int offset, int count);
        internal abstract void Close();

        /// <summary>
        /// Sends pdu to slave and returns the reply PDU from the same slave. Throws SlaveException
        /// for an exception reply.
        /// </summary>
        internal byte[] Exchange(byte slave, byte[] pdu)
        {
            for (int attempt = 0; ; attempt++)
            {
                byte[] reply;
                try
                {
                    reply = rtu ? ExchangeRtu(slave, pdu) : ExchangeIp(slave, pdu);
                }
                catch (Exception ex) when ((ex is IOException || ex is TimeoutException) && attempt < Retries)
                {
                    continue;
                }
                if (reply[0] == (pdu[0] | 0x80))
                    throw new SlaveException(slave, reply[0], reply.Length > 1 ? reply[1] : (byte)0);
                if (reply[0] != pdu[0])
                    throw new IOException(string.Format("Reply has function code {0}, expected {1}", reply[0], pdu[0]));
                return reply;
            }
        }

        private byte[] ExchangeRtu(byte slave, byte[] pdu)
        {
            byte[] frame = new byte[pdu.Length + 3];
            frame[0] = slave;
            Array.Copy(pdu, 0, frame, 1, pdu.Length);
            byte[] crc = ModbusUtility.CalculateCrc(Slice(frame, 0, frame.Length - 2));
            frame[frame.Length - 2] = crc[0];
            frame[frame.Length - 1] = crc[1];
            Write(frame);
            BeginReply();

            // slave and function code, then as much as the function code says follows
            byte[] head = ReadBytes(2);
            byte[] body;
            if ((head[1] & 0x80) != 0)
                body = ReadBytes(1);
            else if (head[1] >= 1 && head[1] <= 4)
            {
                byte[] byteCount = ReadBytes(1);
                body = Join(byteCount, ReadBytes(byteCount[0]));
            }
            else
                body = ReadBytes(4);
            byte[] reply = Join(Join(head, body), ReadBytes(2));

            byte[] check = ModbusUtility.CalculateCrc(Slice(reply, 0, reply.Length - 2));
            if (check[0] != reply[reply.Length - 2] || check[1] != reply[reply.Length - 1])
                throw new IOException("Reply has a bad CRC");
            if (reply[0] != slave)
                throw new IOException(string.Format("Reply from slave {0}, expected {1}", reply[0], slave));
            return Slice(reply, 1, reply.Length - 3);
        }

        private byte[] ExchangeIp(byte slave, byte[] pdu)
        {
            ushort id = ++transactionId;
            byte[] frame = new byte[pdu.Length + 7];
            frame[0] = (byte)(id >> 8);
            frame[1] = (byte)id;
            // frame[2..3] protocol id 0
            frame[4] = (byte)((pdu.Length + 1) >> 8);
            frame[5] = (byte)(pdu.Length + 1);
            frame[6] = slave;
            Array.Copy(pdu, 0, frame, 7, pdu.Length);
            Write(frame);
            BeginReply();

            byte[] head = ReadBytes(7);
            int length = (head[4] << 8) | head[5];
            if (length < 2 || length > 254)
                throw new IOException("Reply has a bad MBAP length " + length);
            byte[] reply = ReadBytes(length - 1);
            if (((head[0] << 8) | head[1]) != id)
                throw new IOException(string.Format("Reply has transaction id {0}, expected {1}", (head[0] << 8) | head[1], id));
            if (head[2] != 0 || head[3] != 0)
                throw new IOException("Reply has a protocol id other than 0");
            if (head[6] != slave)
                throw new IOException(string.Format("Reply from unit {0}, expected {1}", head[6], slave));
            return reply;
        }

        private byte[] ReadBytes(int count)
        {
            byte[] buffer = new byte[count];
            Read(buffer, 0, count);
            return buffer;
        }

        private static byte[] Join(byte[] a, byte[] b)
        {
            byte[] both = new byte[a.Length + b.Length];
            Array.Copy(a, both, a.Length);
            Array.Copy(b, 0, both, a.Length, b.Length);
            return both;
        }

        private static byte[] Slice(byte[] data, int offset, int count)
        {
            byte[] part = new byte[count];
            Array.Copy(data, offset, part, 0, count);
            return part;
        }
    }

    /// <summary>A TcpClient stream, taken when first used since callers connect after creating the master.</summary>
    internal sealed class TcpTransport : ModbusTransport
    {
        private readonly TcpClient client;

        internal TcpTransport(TcpClient client, bool rtu) : base(rtu)
        {
            this.client = client;
        }

        internal override void Write(byte[] frame)
        {
            client.SendTimeout = WriteTimeout;
            client.ReceiveTimeout = ReadTimeout;
            client.GetStream().Write(frame, 0, frame.Length);
        }

        internal override void Read(byte[] buffer, int offset, int count)
        {
            NetworkStream stream = client.GetStream();
            while (count > 0)
            {
                // a read past ReceiveTimeout throws IOException
                int n = stream.Read(buffer, offset, count);
                if (n == 0)
                    throw new IOException("The connection was closed by the slave");
                offset += n;
                count -= n;
            }
        }

        internal override void Close()
        {
            client.Close();
        }
    }

    /// <summary>One request and one reply per datagram.</summary>
    internal sealed class UdpTransport : ModbusTransport
    {
        private readonly UdpClient client;
        private byte[] datagram = new byte[0];
        private int position = 0;

        internal UdpTransport(UdpClient client, bool rtu) : base(rtu)
        {
            this.client = client;
        }

        internal override void Write(byte[] frame)
        {
            client.Client.SendTimeout = WriteTimeout;
            client.Send(frame, frame.Length);
        }

        internal override void BeginReply()
        {
            client.Client.ReceiveTimeout = ReadTimeout;
            IPEndPoint from = null;
            try
            {
                datagram = client.Receive(ref from);
            }
            catch (SocketException ex) when (ex.SocketErrorCode == SocketError.TimedOut || ex.SocketErrorCode == SocketError.WouldBlock)
            {
                throw new TimeoutException("No reply within " + ReadTimeout + " ms", ex);
            }
            catch (SocketException ex)
            {
                throw new IOException(ex.Message, ex);
            }
            position = 0;
        }

        internal override void Read(byte[] buffer, int offset, int count)
        {
            if (position + count > datagram.Length)
                throw new IOException("Reply datagram is too short");
            Array.Copy(datagram, position, buffer, offset, count);
            position += count;
        }

        internal override void Close()
        {
            client.Close();
        }
    }

    /// <summary>A serial line; the port stays reusable after Close, as MSerialPort reopens it.</summary>
    internal sealed class SerialTransport : ModbusTransport
    {
        private readonly SerialPort port;

        internal SerialTransport(SerialPort port) : base(true)
        {
            this.port = port;
        }

        internal override void Write(byte[] frame)
        {
            port.ReadTimeout = ReadTimeout;
            port.WriteTimeout = WriteTimeout;
            port.DiscardInBuffer();
            port.Write(frame, 0, frame.Length);
        }

        internal override void Read(byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                // a read past ReadTimeout throws TimeoutException
                int n = port.Read(buffer, offset, count);
                offset += n;
                count -= n;
            }
        }

        internal override void Close()
        {
            port.Close();
        }
    }
}
