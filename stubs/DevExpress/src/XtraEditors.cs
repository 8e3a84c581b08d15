// Stand-in for DevExpress.XtraEditors, written from QualeRo's callers: LabelControl with
// Appearance.Font (FormSystemSetting.Designer.cs). DevExpress.XtraEditors.Controls is only
// imported (UIDigitalDisplay.cs, UIPowerLine.cs), so it holds just a placeholder type.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
        public LabelControl() { Appearance = new AppearanceObject(this); }

        public AppearanceObject Appearance { get; }
    }

    public class AppearanceObject
    {
        private readonly Control owner;
        internal AppearanceObject(Control owner) { this.owner = owner; }

        public Font Font { get { return owner.Font; } set { owner.Font = value; } }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    // Only imported by QualeRo; a namespace needs one type to exist in an assembly.
    internal static class NamespacePlaceholder { }
}
