namespace Model.SolarType
{
    /// <summary>
    /// System Alert 발생 종류
    /// </summary>
    public enum AlertType
    {
        /// <summary>
        /// 시스템
        /// </summary>
        SYSTEM = 1,
        /// <summary>
        /// 포트
        /// </summary>
        PORT = 2,
        /// <summary>
        /// 장비
        /// </summary>
        DEVICE = 3,
        /// <summary>
        /// ADIGITAL 검색 필터
        /// </summary>
        SIGNAL02 = 4,
        /// <summary>
        /// ANALOG 검색 필터
        /// </summary>
        SIGNAL04 = 5,
        /// <summary>
        /// IO 검색 필터 (Digital)
        /// </summary>
        SIGNAL01 = 6,
        /// <summary>
        /// METER 검색 필터
        /// </summary>
        SIGNAL03 = 7,
    }

    /// <summary>
    /// Alert Relation 종류
    /// </summary>
    public enum EAlertRelationType
    {
        /// <summary>
        /// Gaps at 3 to 8 are part of the numbering; stored values depend on these numbers.
        /// </summary>
        ALL = 0,
        SYSTEM_ONLY = 1,
        DEVICE_TYPE = 2,
        DEVICE_ALL = 9,
        /// <summary>
        /// Values after DEVICE_BASE_ONLY continue at 11 through 14, so inserting a member shifts
        /// them.
        /// </summary>
        DEVICE_BASE_ONLY = 10
        ,DEVICE_FUNCTION_CODE_01
        ,DEVICE_FUNCTION_CODE_02
        ,DEVICE_FUNCTION_CODE_03
        ,DEVICE_FUNCTION_CODE_04
    }
}
