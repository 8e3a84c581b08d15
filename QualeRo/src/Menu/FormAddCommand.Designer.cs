namespace QualeRo.Menu
{
    partial class FormAddCommand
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
            this.cbType = new System.Windows.Forms.ComboBox();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.tbValue = new System.Windows.Forms.TextBox();
            this.lbFunctionCode = new System.Windows.Forms.Label();
            this.lbAddress = new System.Windows.Forms.Label();
            this.lbValue = new System.Windows.Forms.Label();
            this.lbTip = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.lbName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbDesc = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Enabled = false;
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "06",
            "16"});
            this.cbType.Location = new System.Drawing.Point(268, 19);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(100, 20);
            this.cbType.TabIndex = 0;
            // 
            // tbAddress
            // 
            this.tbAddress.Location = new System.Drawing.Point(84, 71);
            this.tbAddress.MaxLength = 5;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(100, 21);
            this.tbAddress.TabIndex = 2;
            // 
            // tbValue
            // 
            this.tbValue.Location = new System.Drawing.Point(268, 71);
            this.tbValue.MaxLength = 5;
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(100, 21);
            this.tbValue.TabIndex = 3;
            // 
            // lbFunctionCode
            // 
            this.lbFunctionCode.AutoSize = true;
            this.lbFunctionCode.Location = new System.Drawing.Point(208, 22);
            this.lbFunctionCode.Name = "lbFunctionCode";
            this.lbFunctionCode.Size = new System.Drawing.Size(53, 12);
            this.lbFunctionCode.TabIndex = 1;
            this.lbFunctionCode.Text = "功能码：";
            // 
            // lbAddress
            // 
            this.lbAddress.AutoSize = true;
            this.lbAddress.Location = new System.Drawing.Point(15, 80);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(41, 12);
            this.lbAddress.TabIndex = 5;
            this.lbAddress.Text = "地址：";
            // 
            // lbValue
            // 
            this.lbValue.AutoSize = true;
            this.lbValue.Location = new System.Drawing.Point(231, 80);
            this.lbValue.Name = "lbValue";
            this.lbValue.Size = new System.Drawing.Size(29, 12);
            this.lbValue.TabIndex = 6;
            this.lbValue.Text = "值：";
            // 
            // lbTip
            // 
            this.lbTip.AutoSize = true;
            this.lbTip.Location = new System.Drawing.Point(231, 105);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new System.Drawing.Size(131, 12);
            this.lbTip.TabIndex = 7;
            this.lbTip.Text = "注意：十进制，0-65535";
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(293, 227);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 8;
            this.btOK.Text = "确认";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(186, 227);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 23);
            this.btSave.TabIndex = 9;
            this.btSave.Text = "保存为";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(15, 28);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(41, 12);
            this.lbName.TabIndex = 10;
            this.lbName.Text = "名称：";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(84, 19);
            this.tbName.MaxLength = 20;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(100, 21);
            this.tbName.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 131);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "描述：";
            // 
            // tbDesc
            // 
            this.tbDesc.Location = new System.Drawing.Point(84, 131);
            this.tbDesc.MaxLength = 200;
            this.tbDesc.Multiline = true;
            this.tbDesc.Name = "tbDesc";
            this.tbDesc.Size = new System.Drawing.Size(284, 90);
            this.tbDesc.TabIndex = 13;
            // 
            // FormAddCommand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 262);
            this.Controls.Add(this.tbDesc);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbTip);
            this.Controls.Add(this.lbValue);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lbFunctionCode);
            this.Controls.Add(this.cbType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddCommand";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "增加命令";
            this.Load += new System.EventHandler(this.FormAddCommand_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.TextBox tbValue;
        private System.Windows.Forms.Label lbFunctionCode;
        private System.Windows.Forms.Label lbAddress;
        private System.Windows.Forms.Label lbValue;
        private System.Windows.Forms.Label lbTip;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbDesc;
    }
}
