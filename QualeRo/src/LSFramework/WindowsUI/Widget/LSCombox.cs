/*
 * Declares LSCombox, an internal class with no members and no base class.
 */
using DevExpress.XtraEditors;

namespace QualeRo.LSFramework.WindowsUI.Widget
{
    class LSCombox
    {
    }
}
