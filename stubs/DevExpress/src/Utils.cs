// Stand-in for DevExpress.Utils.ToolTipController, written from QualeRo's callers
// (CSolarStation, UIPowerLine, FormEnergyStatistic): only ShowHint and HideHint.
// Plain stand-in: it shows no popup (the callers only call it; they read nothing back).
using System.Drawing;

namespace DevExpress.Utils
{
    public class ToolTipController
    {
        public void ShowHint(string text, Point screenLocation) { }

        public void HideHint() { }
    }
}
