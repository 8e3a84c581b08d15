namespace QualeRo.Device.Invertor
{
    partial class UIDigitalDisplay
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UIDigitalDisplay));
            this.labDidigt = new System.Windows.Forms.Label();
            this.pictState = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictState)).BeginInit();
            this.SuspendLayout();
            // 
            // labDidigt
            // 
            this.labDidigt.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labDidigt.Location = new System.Drawing.Point(-5, 0);
            this.labDidigt.Name = "labDidigt";
            this.labDidigt.Size = new System.Drawing.Size(197, 23);
            this.labDidigt.TabIndex = 0;
            this.labDidigt.Text = "第一路输入组串电压高";
            this.labDidigt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictState
            // 
            this.pictState.Image = ((System.Drawing.Image)(resources.GetObject("pictState.Image")));
            this.pictState.Location = new System.Drawing.Point(189, 3);
            this.pictState.Name = "pictState";
            this.pictState.Size = new System.Drawing.Size(18, 22);
            this.pictState.TabIndex = 1;
            this.pictState.TabStop = false;
            // 
            // UIDigitalDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pictState);
            this.Controls.Add(this.labDidigt);
            this.Name = "UIDigitalDisplay";
            this.Size = new System.Drawing.Size(209, 25);
            this.Load += new System.EventHandler(this.UIDigitalDisplay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictState)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictState;
        private System.Windows.Forms.Label labDidigt;
    }
}
