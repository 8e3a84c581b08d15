// Device stand-in for tests and manual runs: plays one or more Modbus slaves (inverters) on
// 127.0.0.1, speaking Modbus TCP or RTU over TCP. Not part of the product.
//
//   mono DeviceSim.exe tcp|rtu PORT [FILE | SLAVE:TABLE:ADDRESS:VALUE ...]
//
// Register lines (in FILE, or one per argument with ':' between the fields):
//   slave table address value      # table is the read function: 1 coils, 2 inputs, 3 holding, 4 input registers
// Reads (01/02/03/04) answer from the tables, writes (06/16) change holding registers, an address
// not held gets exception 02, a slave id not held gets no answer over RTU and exception 0B (gateway: no
// answer from target) over Modbus TCP.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeviceSim
{
    public class Sim
    {
        private readonly bool rtu;
        private readonly int port;
        private readonly Dictionary<long, ushort> values = new Dictionary<long, ushort>();
        private readonly HashSet<byte> slaves = new HashSet<byte>();
        private readonly List<TcpClient> clients = new List<TcpClient>();
        private TcpListener listener;

        /// <summary>When set, requests are read and printed but not answered (a hung device).</summary>
        public volatile bool Silent;
        /// <summary>Connections accepted since construction.</summary>
        public int Connections;

        /// <param name="mode">"tcp" for Modbus TCP, "rtu" for RTU over TCP</param>
        /// <param name="registers">register lines: slave table address value</param>
        public Sim(string mode, int port, string registers)
        {
            rtu = mode == "rtu";
            this.port = port;
            foreach (string line in registers.Split('\n'))
            {
                string[] f = line.Split('#')[0].Split(new[] { ' ', '\t', ':', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length == 0)
                    continue;
                byte slave = byte.Parse(f[0]);
                slaves.Add(slave);
                values[Key(slave, byte.Parse(f[1]), ushort.Parse(f[2]))] = ushort.Parse(f[3]);
            }
        }

        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: DeviceSim tcp|rtu PORT [FILE | SLAVE:TABLE:ADDRESS:VALUE ...]");
                return;
            }
            string registers = "";
            for (int i = 2; i < args.Length; i++)
                registers += (File.Exists(args[i]) ? File.ReadAllText(args[i]) : args[i]) + "\n";
            Sim sim = new Sim(args[0], int.Parse(args[1]), registers);
            sim.Start();
            Console.WriteLine("DeviceSim: {0} on 127.0.0.1:{1}, Ctrl+C to stop", args[0], args[1]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>The value a slave holds at table/address, or null.</summary>
        public ushort? Value(byte slave, byte table, ushort address)
        {
            lock (values)
            {
                ushort v;
                return values.TryGetValue(Key(slave, table, address), out v) ? v : (ushort?)null;
            }
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start(listener);
        }

        /// <summary>Stops listening and drops every connection.</summary>
        public void Stop()
        {
            listener.Stop();
            lock (clients)
            {
                foreach (TcpClient c in clients)
                    c.Close();
                clients.Clear();
            }
        }

        private void Accept(object state)
        {
            TcpListener l = (TcpListener)state;
            try
            {
                while (true)
                {
                    TcpClient c = l.AcceptTcpClient();
                    Interlocked.Increment(ref Connections);
                    lock (clients)
                        clients.Add(c);
                    new Thread(Serve) { IsBackground = true }.Start(c);
                }
            }
            catch (Exception)
            {
                // listener stopped
            }
        }

        private void Serve(object state)
        {
            TcpClient c = (TcpClient)state;
            try
            {
                Stream s = c.GetStream();
                while (true)
                {
                    if (rtu)
                        ServeRtu(s);
                    else
                        ServeTcp(s);
                }
            }
            catch (Exception)
            {
                // connection closed
            }
            c.Close();
        }

        private void ServeTcp(Stream s)
        {
            byte[] head = ReadBytes(s, 7);
            byte[] pdu = ReadBytes(s, ((head[4] << 8) | head[5]) - 1);
            byte[] reply = Handle(head[6], pdu);
            if (reply == null)
                return;
            byte[] frame = new byte[7 + reply.Length];
            Array.Copy(head, frame, 4);
            frame[4] = (byte)((reply.Length + 1) >> 8);
            frame[5] = (byte)(reply.Length + 1);
            frame[6] = head[6];
            Array.Copy(reply, 0, frame, 7, reply.Length);
            s.Write(frame, 0, frame.Length);
        }

        private void ServeRtu(Stream s)
        {
            byte[] head = ReadBytes(s, 2);
            // function 16 carries a byte count and the values after address and count
            byte[] body = ReadBytes(s, head[1] == 16 ? 5 : 4);
            if (head[1] == 16)
                body = Join(body, ReadBytes(s, body[4]));
            byte[] frame = Join(Join(head, body), ReadBytes(s, 2));
            if (Crc(frame, frame.Length - 2) != (frame[frame.Length - 2] | frame[frame.Length - 1] << 8))
            {
                Console.WriteLine("bad CRC, frame ignored");
                return;
            }
            byte[] pdu = new byte[frame.Length - 3];
            Array.Copy(frame, 1, pdu, 0, pdu.Length);
            byte[] reply = Handle(head[0], pdu);
            if (reply == null)
                return;
            byte[] answer = new byte[reply.Length + 3];
            answer[0] = head[0];
            Array.Copy(reply, 0, answer, 1, reply.Length);
            int crc = Crc(answer, answer.Length - 2);
            answer[answer.Length - 2] = (byte)crc;
            answer[answer.Length - 1] = (byte)(crc >> 8);
            s.Write(answer, 0, answer.Length);
        }

        /// <summary>Answers one request PDU, or null to stay silent.</summary>
        private byte[] Handle(byte slave, byte[] pdu)
        {
            byte fc = pdu[0];
            int address = (pdu[1] << 8) | pdu[2];
            int count = (pdu[3] << 8) | pdu[4];
            Console.WriteLine("slave {0} function {1} address {2} count/value {3}", slave, fc, address, count);
            if (Silent)
                return null;
            // on an RTU line a slave id that nobody holds stays silent; a Modbus TCP gateway answers 0B
            if (!slaves.Contains(slave))
                return rtu ? null : new byte[] { (byte)(fc | 0x80), 0x0B };
            lock (values)
            {
                int table = fc == 6 || fc == 16 ? 3 : fc;
                int n = fc == 6 ? 1 : count;
                if (fc < 1 || fc > 4 && fc != 6 && fc != 16)
                    return new byte[] { (byte)(fc | 0x80), 0x01 };
                for (int i = 0; i < n; i++)
                    if (!values.ContainsKey(Key(slave, table, (ushort)(address + i))))
                        return new byte[] { (byte)(fc | 0x80), 0x02 };

                if (fc == 6)
                {
                    values[Key(slave, 3, (ushort)address)] = (ushort)count;
                    return pdu;
                }
                if (fc == 16)
                {
                    for (int i = 0; i < n; i++)
                        values[Key(slave, 3, (ushort)(address + i))] = (ushort)((pdu[6 + i * 2] << 8) | pdu[7 + i * 2]);
                    return new byte[] { 16, pdu[1], pdu[2], pdu[3], pdu[4] };
                }
                if (fc <= 2)
                {
                    byte[] bits = new byte[2 + (n + 7) / 8];
                    bits[0] = fc;
                    bits[1] = (byte)((n + 7) / 8);
                    for (int i = 0; i < n; i++)
                        if (values[Key(slave, table, (ushort)(address + i))] != 0)
                            bits[2 + i / 8] |= (byte)(1 << (i % 8));
                    return bits;
                }
                byte[] words = new byte[2 + n * 2];
                words[0] = fc;
                words[1] = (byte)(n * 2);
                for (int i = 0; i < n; i++)
                {
                    ushort v = values[Key(slave, table, (ushort)(address + i))];
                    words[2 + i * 2] = (byte)(v >> 8);
                    words[3 + i * 2] = (byte)v;
                }
                return words;
            }
        }

        private static long Key(byte slave, int table, ushort address)
        {
            return ((long)slave << 24) | ((long)table << 16) | address;
        }

        private static byte[] ReadBytes(Stream s, int count)
        {
            byte[] buffer = new byte[count];
            for (int got = 0; got < count; )
            {
                int n = s.Read(buffer, got, count - got);
                if (n == 0)
                    throw new EndOfStreamException();
                got += n;
            }
            return buffer;
        }

        private static byte[] Join(byte[] a, byte[] b)
        {
            byte[] both = new byte[a.Length + b.Length];
            Array.Copy(a, both, a.Length);
            Array.Copy(b, 0, both, a.Length, b.Length);
            return both;
        }

        /// <summary>Modbus CRC-16 (polynomial 0xA001, start 0xFFFF) of the first length bytes.</summary>
        private static int Crc(byte[] data, int length)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return crc;
        }
    }
}
