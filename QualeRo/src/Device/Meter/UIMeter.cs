/*
 * An empty meter user control: the constructor only runs InitializeComponent, which creates the
 * component container that Dispose later releases.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Monitor;

namespace QualeRo.Device.Meter
{
    public class UIMeter : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public UIMeter()
        {
            InitializeComponent();
            
        }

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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
