namespace QualeRo.LSFramework.WindowsUI.APP {
    /// <summary>
    /// 通知栏信息管理接口
    /// </summary>
    public interface INotifyManager {
        /// <summary>
        /// 消息在通知栏上
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="content">内容</param>
        void showMessage(string title, string content);
    }
}
