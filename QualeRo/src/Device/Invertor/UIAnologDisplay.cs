/*
 * A fixed-size tile that shows one analog signal's name and value. Long names are shortened by
 * their byte length in the default encoding, and the full name is kept in the name label's Tag.
 * Hovering then shows that full name as a tooltip. Load replaces the designer's background
 * colours.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace QualeRo.Device.Invertor
{
    public partial class UIAnologDisplay : CSolarBase
    {
        public UIAnologDisplay()
        {
            InitializeComponent();
        }
        public void setLabelInfo(string analogName, string analogValue)
        {
            // Length is counted in bytes of the platform default encoding, not in characters, so
            // names with multi-byte characters are shortened sooner.
            int iLen = Encoding.Default.GetByteCount(analogName);
            // Tag always keeps the full name, even when the visible text is shortened, so the
            // tooltip can show it.
            this.labAnalogInfo.Tag = analogName;
            if (iLen > 15)
            {
                // Keeps the first 13 bytes, and ".." brings the text to 15 bytes; for example, a
                // 20-byte name becomes 13 bytes plus "..".
                analogName = Encoding.Default.GetString(Encoding.Default.GetBytes(analogName), 0, 13);
                this.labAnalogInfo.Text = analogName + "..";
            }
            else
                this.labAnalogInfo.Text = analogName;
            labAnalogVal.Text = analogValue;
        }

        private void UIAnologDisplay_Load(object sender, EventArgs e)
        {
            labAnalogInfo.BackColor= Color.FromArgb(216, 216, 216);
            labAnalogVal.BackColor = Color.FromArgb(112, 112, 112);
        }

        private void labAnalogInfo_MouseMove(object sender, MouseEventArgs e)
        {
            // A 15-byte text matches a shortened name, but an unshortened name of exactly 15 bytes
            // also gets a tooltip, which repeats its own text.
            if (Encoding.Default.GetByteCount (labAnalogInfo.Text)==15)
                this.toolTip1.SetToolTip(labAnalogInfo, (string)labAnalogInfo.Tag);
            else
                this.toolTip1.SetToolTip(labAnalogInfo, null);
        }
    }
}
