using System.Drawing;

namespace QualeRo.LSFramework.WindowsUI.APP {
    /// <summary>
    /// 全屏幕轮播图框架
    /// </summary>

    public delegate Image GetLSPlayImage();
    /// <summary>
    /// Images are supplied as callbacks, so each one is fetched when it is shown rather than when
    /// it is added.
    /// </summary>
    public interface ILSFullScreenImagePlayerAdapter {
        /// <summary>
        /// 增加需要轮播的图片
        /// </summary>
        /// <param name="callback">需要轮播的图片</param>
        /// <param name="time">默认的时间时间。如果调用setInterval的话，以后的图片都用setInterval指定的时间。如果你想特殊的时间，就用这里的，而且他能重载setInterval指定的时间的</param>
        /// <returns>返回自身</returns>
        ILSFullScreenImagePlayerAdapter LSAdd(GetLSPlayImage callback, int time);

        /// <summary>
        /// 给图片指定一个全局的时间,这样的话，默认就是指定的时间
        /// </summary>
        /// <param name="time">时间间隔</param>
        ILSFullScreenImagePlayerAdapter setInterval(int time);

        /// <summary>
        /// 开始轮播
        /// </summary>
        void LSStart();
    }
}
