namespace QualeRo.Preference
{
    /// <summary>
    /// 界面语言，"zh-CN" 或 "en-US"，与其他设置一样保存在 config\system.xml 的 lang 元素中
    /// </summary>
    public class MyCulture
    {
        private static string lang = "zh-CN";
        public static string Lang
        {
            get { return MyCulture.lang; }
            set
            {
                Preference.updateValue("lang", value);
                MyCulture.lang = value;
            }
        }

        /// <summary>
        /// 由 Preference.init 调用，只设置内存中的值
        /// </summary>
        public static void initLang(string lang)
        {
            MyCulture.lang = lang;
        }
    }
}
