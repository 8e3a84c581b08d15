using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolarModule.ExtraControl
{
    /// <summary>
    /// 点击时在按钮下方弹出 Menu 的按钮；没有 Menu 时与普通按钮相同
    /// </summary>
    public class MenuButton : Button
    {
        public ContextMenuStrip Menu { get; set; }

        protected override void OnClick(EventArgs e)
        {
            // The menu opens under the bottom-left corner, and Click handlers never run while Menu
            // is set.
            if (Menu != null)
                Menu.Show(this, new Point(0, Height));
            else
                base.OnClick(e);
        }
    }
}
