/*
 * Static MessageBox helpers with only an OK button. Errors use the common_error caption and the
 * Hand icon, and successes use the common_reminder caption and the Asterisk icon.
 */
using System.Windows.Forms;
using static Model.R;

namespace QualeRo.Util {
    public class UIUtil {

        public static void showErrorMessage() {
            // The parameterless overloads pass a fixed message to the string overload.
            showErrorMessage("操作失败！");
        }

        public static void showErrorMessage(string msg) {
            MessageBox.Show(msg, iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        public static void showSuccessMessage() {
            showSuccessMessage("操作成功！");
        }

        public static void showSuccessMessage(string msg) {
            MessageBox.Show(msg, iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
