/*
 * Shows a borderless full-screen slideshow on the primary screen. Callers get the single instance
 * from getManager, register image callbacks with LSAdd, optionally set the delay with setInterval,
 * and then call LSStart. A WinForms timer asks the callbacks in turn for an image and sets it as
 * the zoomed background. Any key or click closes the form, which stops the timer. The next
 * getManager call builds a fresh instance once the old one is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QualeRo.LSFramework.WindowsUI.APP
{
    public class LSFullScreenImagePlayer : Form, ILSFullScreenImagePlayerAdapter
    {
        private static LSFullScreenImagePlayer _instance;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "LSFullScreenImagePlayer";
        }

        Timer timer = new Timer();
        List<GetLSPlayImage> callbacks = new List<GetLSPlayImage>();
        int interval = 10000;

        private LSFullScreenImagePlayer()
        {
            InitializeComponent();
            // In the container, the timer is disposed with the form.
            components.Add(timer);

            timer.Tick += new EventHandler(timer_Tick);
            // 全屏显示，按任意键或点击关闭
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = Screen.PrimaryScreen.Bounds;
            this.WindowState = FormWindowState.Maximized;
            this.BackColor = Color.Black;
            this.BackgroundImageLayout = ImageLayout.Zoom;
            this.KeyDown += delegate { Close(); };
            this.Click += delegate { Close(); };
            this.FormClosed += delegate { timer.Stop(); };
        }

        int index = 0;
        /// <summary>
        /// Runs on the UI thread because the timer is a WinForms Timer, so setting BackgroundImage
        /// here needs no marshalling.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            int i = getImageIndex();
            Image img = callbacks[i]();
            renderImage(img);
        }

        /// <summary>
        /// 依次轮播已添加的图片
        /// </summary>
        private int getImageIndex()
        {
            // Cycles round-robin: with three callbacks the order is 0, 1, 2, 0 and so on. With no
            // callbacks the modulo divides by zero, so at least one callback must be added before
            // LSStart.
            int i = index;
            index = (index + 1) % callbacks.Count;
            return i;
        }

        /// <summary>
        /// The previous image is disposed once it is replaced, so each callback must return a new
        /// Image that it does not keep using.
        /// </summary>
        private void renderImage(Image img) { 
            Image old = this.BackgroundImage;
            this.BackgroundImage = img;
            if (old != null)
                old.Dispose();
        }

        public static ILSFullScreenImagePlayerAdapter getManager()
        {
            // Closing a shown form disposes it, so in that case a new instance is created instead
            // of reshowing the old one.
            if (_instance == null || _instance.IsDisposed)
            {
                _instance = new LSFullScreenImagePlayer();
            }

            return _instance;
        }

        public ILSFullScreenImagePlayerAdapter LSAdd(GetLSPlayImage callback, int time)
		{
            callbacks.Add(callback);
            return this;
        }

        public ILSFullScreenImagePlayerAdapter setInterval(int time) {
            interval = time;
            return this;
        }

        public void LSStart()
        {
            // The interval is applied only here, so calling setInterval after LSStart has no
            // effect until the next start. The first image is drawn at once rather than after one
            // interval.
            timer.Interval = interval;
            Show();
            timer_Tick(this, EventArgs.Empty);
            timer.Start();
        }
    }
}
