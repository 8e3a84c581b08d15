/*
 * Turns system event codes into display strings from R.iString. A code can be passed as the enum
 * or as numeric text, and NA or any unknown value gives "N/A".
 */
using System;

namespace Model
{
    public class RSystemStrings
    {
        public enum EventType
        {
            /// <summary>
            /// Values are numbered from 0 by position, from NA as 0 up to POLL_STOP as 4, so
            /// numeric text must follow this order.
            /// </summary>
            NA,          // 未知
            SYSTEM_START,// 系统启动
            SYSTEM_STOP, // 系统关闭
            POLL_START,  // 启动通讯
            POLL_STOP,    // 停止通讯
        }

        public static string getString(EventType eventType)
        {
            // Starting at "N/A" covers values outside the enum, because the switch has no default
            // branch.
            string returnValue = "N/A";
            switch (eventType)
            {
                case EventType.NA:
                    returnValue = "N/A";
                    break;
                case EventType.SYSTEM_START:
                    returnValue = R.iString.common_system_start;
                    break;
                case EventType.SYSTEM_STOP:
                    returnValue = R.iString.common_system_stop;
                    break;
                case EventType.POLL_START:
                    returnValue = R.iString.start_communication;
                    break;
                case EventType.POLL_STOP:
                    returnValue = R.iString.stop_communication;
                    break;
            }
            return returnValue;
        }

        public static string getString(string val)
        {
            int val_int;
            if (!int.TryParse(val, out val_int))
                return "N/A";

            try
            {
                // An integer outside 0 to 4 casts without throwing and matches no case, so "9"
                // returns "N/A".
                EventType eventType = (EventType)val_int;
                return getString(eventType);
            }
            catch (Exception)
            {
                return "N/A";
            }
        }
    }
}
