/*
 * Reports whether the running Windows version is below 6.1, checking the major number from
 * Environment.OSVersion first and then the minor number.
 */
using System;

namespace QualeRo.LSFramework.OS
{
    /// <summary>
    /// OS层公用类
    /// </summary>
    public class OSUtil
    {
        /// <summary>
        /// 检查操作系统是否是Win7之前的版本
        /// </summary>
        /// <returns>true : 是windows7之前的版本</returns>
        public static bool checkBelowWin7() {
            OperatingSystem os = Environment.OSVersion;
            int major = os.Version.Major;
            
            if (major < 6) {
                return true;
            }
            else if(major == 6) {
                int minor = os.Version.Minor;
                if (minor < 1) {
                    return true;
                }
                else {
                    return false;
                }
            }
            else {
                return false;
            }
           
        }
    }
}
