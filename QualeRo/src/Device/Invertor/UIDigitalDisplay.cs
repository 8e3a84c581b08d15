/*
 * A small row control that pairs a right-aligned text label with a status picture. setLabeInfo
 * replaces both at once. The Load handler does nothing, so the designer defaults show until that
 * call.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using Model;
using System;
using System.Windows.Forms;

namespace QualeRo.Device.Invertor
{
    ///<summary>
    ///<remarks>
    ///数字量显示控件
    ///</remarks> 
    ///</summary>
    public partial class UIDigitalDisplay : UserControl
    {
        public UIDigitalDisplay()
        {
            InitializeComponent();
        }

        private void UIDigitalDisplay_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 设置控件信息
        /// </summary>
        public void setLabeInfo(string labInfo, System.Drawing.Image imag)
        {
            this.labDidigt.Text = labInfo;
            this.pictState.Image = imag;
        }
    }
}
