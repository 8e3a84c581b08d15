namespace QualeRo.Menu
{
    partial class FormCommandList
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
            this.lbTeamList = new System.Windows.Forms.Label();
            this.lbTeams = new System.Windows.Forms.ListBox();
            this.lbCommandList = new System.Windows.Forms.Label();
            this.lbCommands = new System.Windows.Forms.ListBox();
            this.btOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbTeamList
            // 
            this.lbTeamList.AutoSize = true;
            this.lbTeamList.Location = new System.Drawing.Point(12, 9);
            this.lbTeamList.Name = "lbTeamList";
            this.lbTeamList.Size = new System.Drawing.Size(89, 12);
            this.lbTeamList.TabIndex = 0;
            // 
            // lbTeams
            // 
            this.lbTeams.FormattingEnabled = true;
            this.lbTeams.ItemHeight = 12;
            this.lbTeams.Location = new System.Drawing.Point(12, 28);
            this.lbTeams.Name = "lbTeams";
            this.lbTeams.Size = new System.Drawing.Size(160, 268);
            this.lbTeams.TabIndex = 1;
            this.lbTeams.SelectedIndexChanged += new System.EventHandler(this.lbTeams_SelectedIndexChanged);
            // 
            // lbCommandList
            // 
            this.lbCommandList.AutoSize = true;
            this.lbCommandList.Location = new System.Drawing.Point(184, 9);
            this.lbCommandList.Name = "lbCommandList";
            this.lbCommandList.Size = new System.Drawing.Size(101, 12);
            this.lbCommandList.TabIndex = 2;
            // 
            // lbCommands
            // 
            this.lbCommands.FormattingEnabled = true;
            this.lbCommands.ItemHeight = 12;
            this.lbCommands.Location = new System.Drawing.Point(184, 28);
            this.lbCommands.Name = "lbCommands";
            this.lbCommands.Size = new System.Drawing.Size(420, 268);
            this.lbCommands.TabIndex = 3;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(529, 306);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 4;
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // FormCommandList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(616, 341);
            this.Controls.Add(this.lbTeamList);
            this.Controls.Add(this.lbTeams);
            this.Controls.Add(this.lbCommandList);
            this.Controls.Add(this.lbCommands);
            this.Controls.Add(this.btOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCommandList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FormCommandList_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbTeamList;
        private System.Windows.Forms.ListBox lbTeams;
        private System.Windows.Forms.Label lbCommandList;
        private System.Windows.Forms.ListBox lbCommands;
        private System.Windows.Forms.Button btOK;
    }
}
