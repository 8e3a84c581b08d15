// Stand-in for the NModbus4 library (not served here), written from the callers in Monitor and QualeRo.
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using Modbus.IO;

namespace Modbus.Device
{
    public interface IModbusMaster
    {
        ModbusTransport Transport { get; }
        bool[] ReadCoils(byte slaveAddress, ushort startAddress, ushort numberOfPoints);
        bool[] ReadInputs(byte slaveAddress, ushort startAddress, ushort numberOfPoints);
        ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints);
        ushort[] ReadInputRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints);
        void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value);
        void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data);
    }

    public interface IModbusSerialMaster : IModbusMaster
    {
    }

    public abstract class ModbusDevice : IDisposable
    {
        public ModbusTransport Transport { get; private set; }

        internal ModbusDevice(ModbusTransport transport)
        {
            Transport = transport;
        }

        /// <summary>Closes the connection under the transport (a SerialPort can be opened again).</summary>
        public void Dispose()
        {
            Transport.Close();
        }
    }

    public abstract class ModbusMaster : ModbusDevice, IModbusMaster
    {
        internal ModbusMaster(ModbusTransport transport) : base(transport)
        {
        }

        /// <summary>
        /// NModbus4 rejects a numberOfPoints outside 1 to 2000 for coils and inputs, and outside 1
        /// to 125 for registers, with an ArgumentException. This stub checks no count and sends it
        /// as given.
        /// </summary>
        public bool[] ReadCoils(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadBits(1, slaveAddress, startAddress, numberOfPoints);
        }

        public bool[] ReadInputs(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadBits(2, slaveAddress, startAddress, numberOfPoints);
        }

        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadWords(3, slaveAddress, startAddress, numberOfPoints);
        }

        public ushort[] ReadInputRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadWords(4, slaveAddress, startAddress, numberOfPoints);
        }

        public void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value)
        {
            byte[] request = { 6, (byte)(registerAddress >> 8), (byte)registerAddress, (byte)(value >> 8), (byte)value };
            CheckEcho(Transport.Exchange(slaveAddress, request), request, 5);
        }

        /// <summary>
        /// NModbus4 throws on a null data array or on more than 123 registers. This stub does not
        /// check either.
        /// </summary>
        public void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data)
        {
            byte[] request = new byte[6 + data.Length * 2];
            request[0] = 16;
            request[1] = (byte)(startAddress >> 8);
            request[2] = (byte)startAddress;
            request[3] = (byte)(data.Length >> 8);
            request[4] = (byte)data.Length;
            request[5] = (byte)(data.Length * 2);
            for (int i = 0; i < data.Length; i++)
            {
                request[6 + i * 2] = (byte)(data[i] >> 8);
                request[7 + i * 2] = (byte)data[i];
            }
            // the reply repeats the start address and the register count
            CheckEcho(Transport.Exchange(slaveAddress, request), request, 5);
        }

        private bool[] ReadBits(byte function, byte slave, ushort start, ushort count)
        {
            byte[] reply = Read(function, slave, start, count, (count + 7) / 8);
            bool[] bits = new bool[count];
            for (int i = 0; i < count; i++)
                bits[i] = (reply[2 + i / 8] & (1 << (i % 8))) != 0;
            return bits;
        }

        private ushort[] ReadWords(byte function, byte slave, ushort start, ushort count)
        {
            byte[] reply = Read(function, slave, start, count, count * 2);
            ushort[] words = new ushort[count];
            for (int i = 0; i < count; i++)
                words[i] = (ushort)((reply[2 + i * 2] << 8) | reply[3 + i * 2]);
            return words;
        }

        private byte[] Read(byte function, byte slave, ushort start, ushort count, int byteCount)
        {
            byte[] request = { function, (byte)(start >> 8), (byte)start, (byte)(count >> 8), (byte)count };
            byte[] reply = Transport.Exchange(slave, request);
            if (reply.Length < 2 || reply[1] != byteCount || reply.Length != 2 + byteCount)
                throw new IOException(string.Format("Reply carries {0} data bytes, expected {1}", reply.Length < 2 ? 0 : reply[1], byteCount));
            return reply;
        }

        private static void CheckEcho(byte[] reply, byte[] request, int length)
        {
            if (reply.Length != length)
                throw new IOException("Write reply has a bad length");
            for (int i = 1; i < length; i++)
                if (reply[i] != request[i])
                    throw new IOException("Write reply does not repeat the request");
        }
    }

    public class ModbusIpMaster : ModbusMaster
    {
        private ModbusIpMaster(ModbusTransport transport) : base(transport)
        {
        }

        /// <summary>Modbus TCP (MBAP header) on a TcpClient that may connect later.</summary>
        public static ModbusIpMaster CreateIp(TcpClient tcpClient)
        {
            return new ModbusIpMaster(new TcpTransport(tcpClient, false));
        }

        /// <summary>Modbus TCP frames in datagrams on a connected UdpClient.</summary>
        public static ModbusIpMaster CreateIp(UdpClient udpClient)
        {
            return new ModbusIpMaster(new UdpTransport(udpClient, false));
        }
    }

    public class ModbusSerialMaster : ModbusMaster, IModbusSerialMaster
    {
        private ModbusSerialMaster(ModbusTransport transport) : base(transport)
        {
        }

        public static ModbusSerialMaster CreateRtu(SerialPort serialPort)
        {
            return new ModbusSerialMaster(new SerialTransport(serialPort));
        }

        /// <summary>RTU frames (no MBAP header) on a TcpClient stream that may connect later.</summary>
        public static ModbusSerialMaster CreateRtu(TcpClient tcpClient)
        {
            return new ModbusSerialMaster(new TcpTransport(tcpClient, true));
        }

        /// <summary>RTU frames in datagrams on a connected UdpClient.</summary>
        public static ModbusSerialMaster CreateRtu(UdpClient udpClient)
        {
            return new ModbusSerialMaster(new UdpTransport(udpClient, true));
        }
    }
}
