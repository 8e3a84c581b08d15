/*
 * Manages a per-user startup entry. Each method opens the current user's Run key, creating it if
 * absent, and then writes, deletes or reads a string value named keyName.
 */
using System;
using Microsoft.Win32;

namespace QualeRo.Util
{
    /// <summary>
    /// 公用类：开机自启动设置
    /// </summary>
    public class Common
    {
        /// <summary>
        /// 开机启动项注册表路径
        /// </summary>
        private const String KEY_REG = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";

        /// <summary>
        /// 设置开机自启动
        /// </summary>
        public static void setAutoStart(String keyName, String assemblyLocation) {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY_REG)) {
                key.SetValue(keyName, assemblyLocation, RegistryValueKind.String);
            }
        }

        /// <summary>
        /// 取消开机自启动
        /// </summary>
        public static void removeAutoStart(String keyName) {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY_REG)) {
                // With throwOnMissingValue set to false, removing a name that is not present does
                // nothing.
                key.DeleteValue(keyName, false);
            }
        }

        /// <summary>
        /// 是否已设置开机自启动
        /// </summary>
        public static bool isAutoStart(String keyName, String assemblyLocation) {
            object value;
            // CreateSubKey opens the key for writing and creates it if missing, even though this
            // method only reads.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY_REG)) {
                value = key.GetValue(keyName);
            }
            if (value == null) {
                return false;
            }
            else if (value.ToString() != assemblyLocation) {
                return false;
            }
            else {
                return true;
            }
        }
    }
}
