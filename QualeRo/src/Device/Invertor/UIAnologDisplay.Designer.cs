namespace QualeRo.Device.Invertor
{
    partial class UIAnologDisplay
    {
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
            this.labAnalogVal = new System.Windows.Forms.Label();
            this.labAnalogInfo = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // labAnalogVal
            // 
            this.labAnalogVal.BackColor = System.Drawing.SystemColors.ControlText;
            this.labAnalogVal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labAnalogVal.ForeColor = System.Drawing.Color.White;
            this.labAnalogVal.Location = new System.Drawing.Point(113, 5);
            this.labAnalogVal.Name = "labAnalogVal";
            this.labAnalogVal.Size = new System.Drawing.Size(55, 22);
            this.labAnalogVal.TabIndex = 1;
            this.labAnalogVal.Text = "10.7A";
            this.labAnalogVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labAnalogInfo
            // 
            this.labAnalogInfo.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.labAnalogInfo.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labAnalogInfo.Location = new System.Drawing.Point(1, 0);
            this.labAnalogInfo.Name = "labAnalogInfo";
            this.labAnalogInfo.Size = new System.Drawing.Size(175, 32);
            this.labAnalogInfo.TabIndex = 0;
            this.labAnalogInfo.Text = "PV电压";
            this.labAnalogInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labAnalogInfo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labAnalogInfo_MouseMove);
            // 
            // UIAnologDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labAnalogVal);
            this.Controls.Add(this.labAnalogInfo);
            this.Name = "UIAnologDisplay";
            this.Size = new System.Drawing.Size(171, 32);
            this.Load += new System.EventHandler(this.UIAnologDisplay_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labAnalogInfo;
        private System.Windows.Forms.Label labAnalogVal;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
