namespace Model.SolarType
{
    /// <summary>
    /// ! Device 연결 상태
    /// </summary>
    public enum EDeviceConnectState
    {
        /// <summary>
        /// Numbering starts at 1, so a default zero value matches no state.
        /// </summary>
        NONE = 1                /// <summary>! Device 장비 없음.</summary>
        , CONNECT_SUCCESS   = 2 /// <summary>! Device 연결 성공.</summary>
        , CONNECT_FALSE     = 3 /// <summary>! Device 연결 실패.</summary>
    }

}
