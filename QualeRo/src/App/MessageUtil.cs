/*
 * Shows a modal, OK-only message box with a shared success or failure text under a common reminder
 * caption, choosing the text from the AppMessageTip value passed to showMessage.
 */
using System.Windows.Forms;
using static Model.R;

namespace QualeRo.App
{
    public class MessageUtil
    {
        public enum AppMessageTip
        {
            SUCCESS,FAILED
        }
        public static void showMessage(AppMessageTip mt)
        {
            switch(mt)
            {
                case AppMessageTip.SUCCESS:MessageBox.Show(iString.common_operation_success, iString.common_reminder, MessageBoxButtons.OK);break;
                case AppMessageTip.FAILED:MessageBox.Show(iString.common_operation_failed, iString.common_reminder, MessageBoxButtons.OK); break;
                default:break;
            }
        }
    }
}
