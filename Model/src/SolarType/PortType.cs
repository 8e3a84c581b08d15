namespace Model.SolarType
{
    /// <summary>
    /// 프로토콜 종류
    /// </summary>
    public enum PortType
    {
        /// <summary>
        /// Modbus TCP/IP 종속
        /// </summary>
        MODBUS_TCP_IP = 1,
        /// <summary>
        /// Values continue from 1, so MODBUS_UDP_RTU is 6; reordering changes stored numbers.
        /// </summary>
        MODBUS_SERIAL,
        MODBUS_ASCII,
        MODBUS_WIFI_RTU,
        MODBUS_UDP,
        MODBUS_UDP_RTU,
    };
}
