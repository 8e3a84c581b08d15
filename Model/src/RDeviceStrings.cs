/*
 * Maps device event codes to display strings from R.iString. A code can be passed as the enum or
 * as its numeric text.
 */
using System;

namespace Model
{
    public class RDeviceStrings
    {
        public enum EventType
        {
            CONNECT_SUCCESS = 1,
            CONNECT_FALSE = 2,
            SAVE_SUCCESS = 3,
            SAVE_FALSE = 4
        }

        public static string getString(EventType eventType)
        {
            string returnValue = string.Empty;
            switch (eventType)
            {
                case EventType.CONNECT_SUCCESS:
                    returnValue = R.iString.connect_success;
                    break;
                case EventType.CONNECT_FALSE:
                    returnValue = R.iString.connect_failed;
                    break;
                // SAVE_SUCCESS has no case of its own, so it falls to default with SAVE_FALSE and
                // any value outside the enum and returns "no".
                case EventType.SAVE_FALSE:
                default:
                    returnValue = "no";
                    break;
            }
            return returnValue;
        }

        public static string getString(string val)
        {
            int val_int;
            // Text such as "abc" or null fails TryParse and returns "N/A", while "2" parses to
            // CONNECT_FALSE.
            if (!int.TryParse(val, out val_int))
                return "N/A";

            try
            {
                // Casting an out-of-range integer to the enum does not throw, so "7" becomes
                // EventType 7, reaches the default branch and returns "no" rather than "N/A".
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
