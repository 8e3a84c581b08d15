using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Model;
using Model.SolarType;
using Monitor;
using Xunit;

// Communication start/stop and the write path through MonitorManager, against the device
// stand-in (stubs/DeviceSim) over Modbus TCP and RTU over TCP on 127.0.0.1.
[Collection("DataDirectory")]
public class ModbusTests
{
    const string Registers = "1 4 0 230\n1 4 1 50\n1 3 100 7\n1 3 101 8\n1 2 5 1\n" +
        "1 4 2 65526\n1 4 3 1\n1 4 4 2\n1 4 5 65535\n1 4 6 65534\n1 4 7 2\n1 4 8 1\n1 4 9 1234\n1 1 7 1";
    /// <summary>
    /// One manager for the whole class. The DataDirectory collection keeps these tests from running
    /// alongside other tests that share it.
    /// </summary>
    static readonly MonitorManager manager = LoadProtocol();
    /// <summary>
    /// Interlocked gives every device in the process its own id, including devices from both theory
    /// rows.
    /// </summary>
    static int nextId = 9000;
    readonly List<AlertData> alerts = new List<AlertData>();

    static MonitorManager LoadProtocol()
    {
        // initProtocol reads protocol/<lang>/*.xml beside Monitor.dll
        string dir = Path.Combine(Path.GetDirectoryName(typeof(MonitorManager).Assembly.Location), "protocol", "modbustest");
        Directory.CreateDirectory(dir);
        string file = Path.Combine(dir, "modbustest.xml");
        File.WriteAllText(file,
            "<device name='ModbusTest' deviceTypeId='90' protocolId='77'>" +
            "<function04><!-- registers --><s address='0' parse='uint16'>Power</s><s address='1' parse='uint16'>Voltage</s>" +
            "<s address='2' parse='int16'>I16</s><s address='3' parse='uint32'>U32</s><s address='5' parse='int32'>I32</s>" +
            "<s address='7' parse='uint32swap'>U32S</s><s address='9' parse='uint16' factor='10'>F10</s></function04>" +
            "<function03><s address='100' parse='uint16'>Setpoint</s></function03>" +
            "<function02><!-- bits --><s address='5' v0='Off' v1='On' init='0'>Run</s></function02>" +
            "<function01><s address='7' v0='Off' v1='On' init='0'>Coil</s></function01></device>");
        // OpenRead shares read access only, so initProtocol has to read the file while this reader
        // still holds it open.
        using (File.OpenRead(file)) // another reader holds the file open
            return MonitorManager.getInstance().initProtocol("modbustest");
    }

    internal static int FreePort()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    /// <summary>
    /// Type 90 and protocol 77 must match the device element that LoadProtocol writes.
    /// </summary>
    static DeviceData NewDevice(PortType type, int port, ushort slave)
    {
        return new DeviceData
        {
            id = Interlocked.Increment(ref nextId), name = "sim" + slave, deviceTypeId = 90, protocolId = 77,
            portType = type, ip = "127.0.0.1", port = port, slaveId = slave,
            interruptType = (int)InterruptType.suddenness, writeDBInterval = 60
        };
    }

    /// <summary>
    /// Polls every 100 ms. The test fails by assertion once the deadline passes.
    /// </summary>
    static void WaitFor(Func<bool> condition, int seconds = 15)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!condition())
        {
            Assert.True(DateTime.Now < end, "timed out waiting");
            Thread.Sleep(100);
        }
    }

    /// <summary>
    /// Takes the same lock as the receiver registered in Run, so a read never overlaps an add.
    /// </summary>
    bool Alerted(AlertType type, string value)
    {
        lock (alerts)
            return alerts.Any(a => a.type == type && a.value == value);
    }

    /// <summary>
    /// The finally block stops the shared manager and removes the devices even when an assertion
    /// fails, so no device is carried into the next test.
    /// </summary>
    void Run(List<DeviceData> devices, Action body)
    {
        manager.registerAlertReciever(a => { lock (alerts) alerts.Add(a); });
        manager.init(devices);
        try
        {
            body();
        }
        finally
        {
            manager.stop();
            foreach (DeviceData d in devices)
                manager.removeDevice(d);
        }
    }

    [Theory]
    [InlineData("tcp", PortType.MODBUS_TCP_IP)]
    [InlineData("rtu", PortType.MODBUS_WIFI_RTU)]
    public void PollingFillsSignalsAndRaisesConnectionAlerts(string mode, PortType type)
    {
        int port = FreePort();
        DeviceSim.Sim sim = new DeviceSim.Sim(mode, port, Registers);
        sim.Start();
        DeviceData data = NewDevice(type, port, 1);
        Run(new List<DeviceData> { data }, () =>
        {
            manager.start();
            // There is no wait here, so start itself must raise this alert.
            Assert.True(Alerted(AlertType.SYSTEM, "3"));
            Device device = manager.getDevice(data.id);
            WaitFor(() => device.connectState == EDeviceConnectState.CONNECT_SUCCESS);
            Assert.Equal("230", device.signalInputRegisters[0].val);
            Assert.Equal("50", device.signalInputRegisters[1].val);
            Assert.Equal("7", device.signalHoldRegisters[100].val);
            Assert.Equal(1, device.signalDiscreteInputs[5].val);
            Assert.Equal(1, device.signalCoils[7].val);
            Assert.Equal(1, device.signalCoils[7].signal.FunctionCode);
            // each parse kind of the protocol file: signed, 32-bit word order and its swap, factor
            Assert.Equal(new[] { "-10", "65538", "-2", "65538", "123.4" }, new[] { 2, 3, 5, 7, 9 }.Select(a => device.signalInputRegisters[(ushort)a].val));
            Assert.True(Alerted(AlertType.DEVICE, "1"));

            sim.Stop();
            WaitFor(() => device.connectState == EDeviceConnectState.CONNECT_FALSE);
            Assert.True(Alerted(AlertType.DEVICE, "2"));

            // Cleared so the "1" found after the reconnect cannot be the alert from the first
            // connect.
            lock (alerts) alerts.Clear();
            sim = new DeviceSim.Sim(mode, port, Registers);
            sim.Start();
            WaitFor(() => device.connectState == EDeviceConnectState.CONNECT_SUCCESS);
            Assert.True(Alerted(AlertType.DEVICE, "1"));

            // Stopped inside the body so the "4" alert can be checked here. Run stops the manager
            // once more in its finally block.
            manager.stop();
            Assert.True(Alerted(AlertType.SYSTEM, "4"));
        });
        sim.Stop();
    }

    [Theory]
    [InlineData("tcp", PortType.MODBUS_TCP_IP)]
    [InlineData("rtu", PortType.MODBUS_WIFI_RTU)]
    public void WrittenRegistersReachTheDeviceAndReadBack(string mode, PortType type)
    {
        int port = FreePort();
        DeviceSim.Sim sim = new DeviceSim.Sim(mode, port, Registers);
        sim.Start();
        DeviceData data = NewDevice(type, port, 1);
        Run(new List<DeviceData> { data }, () =>
        {
            // The manager is never started here, so writes and reads work without polling running.
            Assert.True(manager.writeSingleRegister(data, 100, 1234));
            Assert.Equal((ushort)1234, sim.Value(1, 3, 100));
            Assert.True(manager.writeMultipleRegisters(data, 100, new ushort[] { 5, 6 }));
            Assert.Equal(new ushort[] { 5, 6 }, manager.readHoldingRegisters(data, 100, 2));
            // an address the device does not hold is refused
            Assert.False(manager.writeSingleRegister(data, 300, 1));
        });
        sim.Stop();
    }

    [Fact]
    public void ExceptionReplyKeepsTheConnectionAndTimeoutDropsIt()
    {
        int port = FreePort();
        DeviceSim.Sim sim = new DeviceSim.Sim("tcp", port, Registers);
        sim.Start();
        // slave 2 is not held by the stand-in, which answers it with an exception reply
        DeviceData held = NewDevice(PortType.MODBUS_TCP_IP, port, 1);
        // Both devices share one IP and port, so they go over the same TCP connection.
        DeviceData missing = NewDevice(PortType.MODBUS_TCP_IP, port, 2);
        Run(new List<DeviceData> { held, missing }, () =>
        {
            manager.setReadTimeout(500);
            manager.start();
            Device device = manager.getDevice(held.id);
            WaitFor(() => device.connectState == EDeviceConnectState.CONNECT_SUCCESS
                && manager.getDevice(missing.id).connectState == EDeviceConnectState.CONNECT_FALSE);
            Thread.Sleep(5000); // another poll of both
            // Exception replies for slave 2 must not reopen the connection.
            Assert.Equal(1, sim.Connections);

            sim.Silent = true;
            WaitFor(() => device.connectState == EDeviceConnectState.CONNECT_FALSE);
            sim.Silent = false;
            WaitFor(() => device.connectState == EDeviceConnectState.CONNECT_SUCCESS);
            // A timeout drops the connection, so the reconnect makes a second one.
            Assert.True(sim.Connections > 1);
        });
        sim.Stop();
    }
}
