namespace QualeRo.Device.Invertor.FENSAZA_ori
{
    partial class FormFENSAZA_ISetParam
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labVol_H = new System.Windows.Forms.Label();
            this.labVol_L = new System.Windows.Forms.Label();
            this.labFreq_H = new System.Windows.Forms.Label();
            this.labFreq_L = new System.Windows.Forms.Label();
            this.labTimeSet = new System.Windows.Forms.Label();
            this.txtVol_H = new System.Windows.Forms.TextBox();
            this.txtVol_L = new System.Windows.Forms.TextBox();
            this.txtFreq_H = new System.Windows.Forms.TextBox();
            this.txtFreq_L = new System.Windows.Forms.TextBox();
            this.setDateTime = new System.Windows.Forms.DateTimePicker();
            this.btnVol_H = new System.Windows.Forms.Button();
            this.btnVol_L = new System.Windows.Forms.Button();
            this.btnFreq_H = new System.Windows.Forms.Button();
            this.btnFreq_L = new System.Windows.Forms.Button();
            this.btnTimeSet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labVol_H
            // 
            this.labVol_H.AutoSize = true;
            this.labVol_H.Location = new System.Drawing.Point(19, 31);
            this.labVol_H.Name = "labVol_H";
            this.labVol_H.Size = new System.Drawing.Size(119, 12);
            this.labVol_H.TabIndex = 0;
            this.labVol_H.Text = "并网上限电压（V）：";
            // 
            // labVol_L
            // 
            this.labVol_L.AutoSize = true;
            this.labVol_L.Location = new System.Drawing.Point(18, 74);
            this.labVol_L.Name = "labVol_L";
            this.labVol_L.Size = new System.Drawing.Size(119, 12);
            this.labVol_L.TabIndex = 0;
            this.labVol_L.Text = "并网下限电压（V）：";
            // 
            // labFreq_H
            // 
            this.labFreq_H.AutoSize = true;
            this.labFreq_H.Location = new System.Drawing.Point(19, 116);
            this.labFreq_H.Name = "labFreq_H";
            this.labFreq_H.Size = new System.Drawing.Size(125, 12);
            this.labFreq_H.TabIndex = 0;
            this.labFreq_H.Text = "并网上限频率（HZ）：";
            // 
            // labFreq_L
            // 
            this.labFreq_L.AutoSize = true;
            this.labFreq_L.Location = new System.Drawing.Point(19, 158);
            this.labFreq_L.Name = "labFreq_L";
            this.labFreq_L.Size = new System.Drawing.Size(125, 12);
            this.labFreq_L.TabIndex = 0;
            this.labFreq_L.Text = "并网下限频率（HZ）：";
            // 
            // labTimeSet
            // 
            this.labTimeSet.AutoSize = true;
            this.labTimeSet.Location = new System.Drawing.Point(19, 206);
            this.labTimeSet.Name = "labTimeSet";
            this.labTimeSet.Size = new System.Drawing.Size(89, 12);
            this.labTimeSet.TabIndex = 0;
            this.labTimeSet.Text = "设备时间设置：";
            // 
            // txtVol_H
            // 
            this.txtVol_H.Location = new System.Drawing.Point(166, 28);
            this.txtVol_H.MaxLength = 4;
            this.txtVol_H.Name = "txtVol_H";
            this.txtVol_H.Size = new System.Drawing.Size(92, 21);
            this.txtVol_H.TabIndex = 1;
            this.txtVol_H.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // txtVol_L
            // 
            this.txtVol_L.Location = new System.Drawing.Point(166, 67);
            this.txtVol_L.MaxLength = 4;
            this.txtVol_L.Name = "txtVol_L";
            this.txtVol_L.Size = new System.Drawing.Size(92, 21);
            this.txtVol_L.TabIndex = 1;
            this.txtVol_L.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // txtFreq_H
            // 
            this.txtFreq_H.Location = new System.Drawing.Point(166, 111);
            this.txtFreq_H.MaxLength = 4;
            this.txtFreq_H.Name = "txtFreq_H";
            this.txtFreq_H.Size = new System.Drawing.Size(92, 21);
            this.txtFreq_H.TabIndex = 1;
            this.txtFreq_H.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // txtFreq_L
            // 
            this.txtFreq_L.Location = new System.Drawing.Point(166, 151);
            this.txtFreq_L.MaxLength = 4;
            this.txtFreq_L.Name = "txtFreq_L";
            this.txtFreq_L.Size = new System.Drawing.Size(92, 21);
            this.txtFreq_L.TabIndex = 1;
            this.txtFreq_L.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // setDateTime
            // 
            this.setDateTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.setDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.setDateTime.Location = new System.Drawing.Point(166, 201);
            this.setDateTime.Name = "setDateTime";
            this.setDateTime.Size = new System.Drawing.Size(191, 21);
            this.setDateTime.TabIndex = 2;
            // 
            // btnVol_H
            // 
            this.btnVol_H.Location = new System.Drawing.Point(282, 25);
            this.btnVol_H.Name = "btnVol_H";
            this.btnVol_H.Size = new System.Drawing.Size(75, 25);
            this.btnVol_H.TabIndex = 3;
            this.btnVol_H.Text = "设置";
            this.btnVol_H.UseVisualStyleBackColor = true;
            this.btnVol_H.Click += new System.EventHandler(this.btnVol_H_Click);
            // 
            // btnVol_L
            // 
            this.btnVol_L.Location = new System.Drawing.Point(282, 67);
            this.btnVol_L.Name = "btnVol_L";
            this.btnVol_L.Size = new System.Drawing.Size(75, 25);
            this.btnVol_L.TabIndex = 3;
            this.btnVol_L.Text = "设置";
            this.btnVol_L.UseVisualStyleBackColor = true;
            this.btnVol_L.Click += new System.EventHandler(this.btnVol_L_Click);
            // 
            // btnFreq_H
            // 
            this.btnFreq_H.Location = new System.Drawing.Point(282, 108);
            this.btnFreq_H.Name = "btnFreq_H";
            this.btnFreq_H.Size = new System.Drawing.Size(75, 25);
            this.btnFreq_H.TabIndex = 3;
            this.btnFreq_H.Text = "设置";
            this.btnFreq_H.UseVisualStyleBackColor = true;
            this.btnFreq_H.Click += new System.EventHandler(this.btnFreq_H_Click);
            // 
            // btnFreq_L
            // 
            this.btnFreq_L.Location = new System.Drawing.Point(282, 149);
            this.btnFreq_L.Name = "btnFreq_L";
            this.btnFreq_L.Size = new System.Drawing.Size(75, 25);
            this.btnFreq_L.TabIndex = 3;
            this.btnFreq_L.Text = "设置";
            this.btnFreq_L.UseVisualStyleBackColor = true;
            this.btnFreq_L.Click += new System.EventHandler(this.btnFreq_L_Click);
            // 
            // btnTimeSet
            // 
            this.btnTimeSet.Location = new System.Drawing.Point(282, 248);
            this.btnTimeSet.Name = "btnTimeSet";
            this.btnTimeSet.Size = new System.Drawing.Size(75, 25);
            this.btnTimeSet.TabIndex = 3;
            this.btnTimeSet.Text = "设置";
            this.btnTimeSet.UseVisualStyleBackColor = true;
            this.btnTimeSet.Click += new System.EventHandler(this.btnTimeSet_Click);
            // 
            // FormFENSAZA_ISetParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 295);
            this.Controls.Add(this.btnTimeSet);
            this.Controls.Add(this.btnFreq_L);
            this.Controls.Add(this.btnFreq_H);
            this.Controls.Add(this.btnVol_L);
            this.Controls.Add(this.btnVol_H);
            this.Controls.Add(this.setDateTime);
            this.Controls.Add(this.txtFreq_L);
            this.Controls.Add(this.txtFreq_H);
            this.Controls.Add(this.txtVol_L);
            this.Controls.Add(this.txtVol_H);
            this.Controls.Add(this.labTimeSet);
            this.Controls.Add(this.labFreq_L);
            this.Controls.Add(this.labFreq_H);
            this.Controls.Add(this.labVol_L);
            this.Controls.Add(this.labVol_H);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormFENSAZA_ISetParam";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "参数设置";
            this.Load += new System.EventHandler(this.FormFENSAZA_ISetParam_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labVol_H;
        private System.Windows.Forms.Label labVol_L;
        private System.Windows.Forms.Label labFreq_H;
        private System.Windows.Forms.Label labFreq_L;
        private System.Windows.Forms.Label labTimeSet;
        private System.Windows.Forms.TextBox txtVol_H;
        private System.Windows.Forms.TextBox txtVol_L;
        private System.Windows.Forms.TextBox txtFreq_H;
        private System.Windows.Forms.TextBox txtFreq_L;
        private System.Windows.Forms.DateTimePicker setDateTime;
        private System.Windows.Forms.Button btnVol_H;
        private System.Windows.Forms.Button btnVol_L;
        private System.Windows.Forms.Button btnFreq_H;
        private System.Windows.Forms.Button btnFreq_L;
        private System.Windows.Forms.Button btnTimeSet;
    }
}
