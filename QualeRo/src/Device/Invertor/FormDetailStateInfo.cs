/*
 * Shows a window with one device's alert discrete inputs, two to a grid row, each with a fault or
 * ok image, plus the device name, type and connection state. show keeps a single window; on Load
 * the four columns (image, name, image, name) are built and displayInfo fills the rows once.
 * updateData later rewrites only the images by walking the signals again with the same filter and
 * pairing, so it relies on the dictionary order matching the one displayInfo used. Closing the
 * window detaches updateData from UIRealData.dataRefresh.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Monitor;
using QualeRo;
using System.Drawing;
using Model;

namespace QualeRo.Device.Invertor
{
    /// <summary>
    /// 告警详细信息类
    /// </summary>
    public class FormDetailStateInfo : Form
    {
        /// <summary>
        /// The one window that show reuses; it is replaced only when null or disposed.
        /// </summary>
        private static FormDetailStateInfo instance = null;

        private Monitor.Device device;
        private System.Windows.Forms.DataGridView dataGridView1;

        private System.ComponentModel.IContainer components = null;

        private Label label1;
        private Label lbDeviceName;
        private Label label3;
        private Label lbDeviceType;
        private Label lbConnectState;
        private Label label4;

        public FormDetailStateInfo(Monitor.Device device)
        {
            InitializeComponent();
            this.device = device;
            // initlang runs after InitializeComponent because it writes to labels created there.
            initlang();
        }

        /// <summary>
        /// The columns are created here rather than in the designer, and displayInfo clones each
        /// column's cell template, so these four columns must exist before it runs.
        /// </summary>
        private void FormDetailStateInfo_Load(object sender, System.EventArgs e)
        {
            DataGridViewImageColumn ImageCol1 = new DataGridViewImageColumn();
            DataGridViewImageColumn ImageCol2 = new DataGridViewImageColumn();

            dataGridView1.ColumnHeadersVisible = false;
            dataGridView1.RowHeadersVisible = false;

            dataGridView1.Columns.Add(ImageCol1);
            dataGridView1.Columns.Add("value1","");
            dataGridView1.Columns.Add(ImageCol2);
            dataGridView1.Columns.Add("value2","");

            dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Every second row gets a light gray background.
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 240, 240);

            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].Width = 205;
            dataGridView1.Columns[2].Width = 50;
            dataGridView1.Columns[3].Width = 205;

            displayInfo();
        }

        /// <summary>
        /// 加载语言
        /// </summary>
        private void initlang()
        {
            label1.Text = R.iString.addDevice_deviceName;
            label3.Text = R.iString.addDevice_deviceType;
            label4.Text = R.iString.common_connectState;
            this.Text = R.iString.main_detailAlarmInfo; 
 
        }

        /// <summary>
        /// If a live window exists it is only brought to front and keeps its original device; the
        /// device argument is then ignored.
        /// </summary>
        public static FormDetailStateInfo show(Monitor.Device device)
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new FormDetailStateInfo(device);
                instance.StartPosition = FormStartPosition.CenterScreen;
                instance.Show();
            }
            else
            {
                instance.Activate();
            }

            return instance;
        }

        /// <summary>
        /// Pairs the alert signals into rows: with five alert signals the rows are (1,2), (3,4),
        /// (5, blank).
        /// </summary>
        private void displayInfo()
        {
            Dictionary<ushort, DigitalSignal> dictDI = device.signalDiscreteInputs;
            DataGridViewRow row = null;
            int iCount = 0;
            int rCount = dictDI.Count;
            foreach (KeyValuePair<ushort, DigitalSignal> kvp in dictDI)
            {
                // rCount counts down on every entry, skipped ones included, so it is 0 once the
                // loop ends.
                --rCount;
                // Reserve signals and signals not marked as alerts are never shown.
                if (kvp.Value.signal.isReserve || !kvp.Value.signal.isAlert)
                    continue;

                if (iCount == 0)
                {
                    // Cells are cloned from each column's template so the row has exactly the
                    // grid's four cells.
                    row = new DataGridViewRow();
                    foreach (DataGridViewColumn col in this.dataGridView1.Columns)
                        row.Cells.Add(col.CellTemplate.Clone() as DataGridViewCell);
                    row.Height = 31;
                }

                if (iCount == 0)
                {
                    row.Cells[1].Value = kvp.Value.signal.name;
                    // A value of 1 shows the fault image; any other value shows ok.
                    if (kvp.Value.val == 1)
                        row.Cells[0].Value = QualeRo.Properties.Resources.fault;
                    else
                        row.Cells[0].Value = QualeRo.Properties.Resources.ok;
                }
                else
                {
                    row.Cells[3].Value = kvp.Value.signal.name;
                    if (kvp.Value.val == 1)
                        row.Cells[2].Value = QualeRo.Properties.Resources.fault;
                    else
                        row.Cells[2].Value = QualeRo.Properties.Resources.ok;
                }
                ++iCount;

                // A row is added only once its second slot is filled.
                if (iCount == 2)
                {
                    this.dataGridView1.Rows.Add(row);
                    iCount = 0;
                }
            }
            

            // After a full loop this depends only on iCount: an odd number of alert signals leaves
            // a half-filled row, which gets the _null image on the right and an empty name. With
            // no alert signals row stays null and nothing is added.
            if (rCount == 0)
            {
                if (iCount == 1)
                {
                    row.Cells[2].Value = QualeRo.Properties.Resources._null;
                    this.dataGridView1.Rows.Add(row);
                    iCount = 0;
                }
            }

            this.lbDeviceName.Text = this.device.deviceData.name;
            this.lbDeviceType.Text = this.device.deviceType.name;

            // A state that is neither fail nor success shows the not-connected text and keeps the
            // previous color.
            if (device.connectState == SolarType.EDeviceConnectState.CONNECT_FALSE)
            {
                this.lbConnectState.Text = R.iString.common_connectFail;
                this.lbConnectState.ForeColor = Color.Red;
            }
            else if (device.connectState == SolarType.EDeviceConnectState.CONNECT_SUCCESS)
            {
                this.lbConnectState.Text = R.iString.common_connectSuccess;
                this.lbConnectState.ForeColor = Color.Green;
            }
            else
                this.lbConnectState.Text = R.iString.common_notConnect;

            // Clears the default selection so no cell appears highlighted.
            this.dataGridView1.ClearSelection();
            this.dataGridView1.TabStop = false;
        }

        public void updateData(Monitor.Device device)
        {
            // The refresh event carries every inverter's updates; only this window's device is shown.
            if (device != this.device)
                return;
            Dictionary<ushort, DigitalSignal> dictDI = device.signalDiscreteInputs;
            int rCount = this.dataGridView1.Rows.Count;
            int iCount = 0;
            int rowIndex = 0;

            // Nothing to update when displayInfo added no rows.
            if (this.dataGridView1.RowCount == 0)
                return;

            // The k-th alert signal maps to row k/2, column 0 when k is even and column 2 when
            // odd; for example the third (k=2) goes to row 1, column 0. Names are not rewritten.
            foreach (KeyValuePair<ushort, DigitalSignal> kvp in dictDI)
            {
                if (kvp.Value.signal.isReserve || !kvp.Value.signal.isAlert)
                    continue;

                if (iCount == 0)
                {
                    if (kvp.Value.val == 1)
                        this.dataGridView1.Rows[rowIndex].Cells[0].Value = QualeRo.Properties.Resources.fault;
                    else
                        this.dataGridView1.Rows[rowIndex].Cells[0].Value = QualeRo.Properties.Resources.ok;
                }
                else if (iCount == 1)
                {
                    if (kvp.Value.val == 1)
                        this.dataGridView1.Rows[rowIndex].Cells[2].Value = QualeRo.Properties.Resources.fault;
                    else
                        this.dataGridView1.Rows[rowIndex].Cells[2].Value = QualeRo.Properties.Resources.ok;
                }
                ++iCount;

                if (iCount == 2)
                {
                    iCount = 0;
                    ++rowIndex;
                }
            }
            

            // Same three-way connection state display as displayInfo.
            if (device.connectState == SolarType.EDeviceConnectState.CONNECT_FALSE)
            {
                this.lbConnectState.Text = R.iString.common_connectFail;
                this.lbConnectState.ForeColor = Color.Red;
            }
            else if (device.connectState == SolarType.EDeviceConnectState.CONNECT_SUCCESS)
            {
                this.lbConnectState.Text = R.iString.common_connectSuccess;
                this.lbConnectState.ForeColor = Color.Green;
            }
            else
                this.lbConnectState.Text = R.iString.common_notConnect;
        }


        /// <summary>
        /// Detaching on close stops refresh events from reaching a closed window.
        /// </summary>
        private void FormDetailStateInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            UIRealData.dataRefresh -= new dataRefresh(updateData);
        }

        #region Windows 窗体设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 自动生成代码
        /// <summary>
        /// Designer layout: a read-only grid where users cannot add, delete or resize rows; the
        /// placeholder label texts are replaced by initlang and displayInfo.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.lbDeviceName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbDeviceType = new System.Windows.Forms.Label();
            this.lbConnectState = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(-1, 33);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(532, 381);
            this.dataGridView1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "设备名称:";
            // 
            // lbDeviceName
            // 
            this.lbDeviceName.AutoSize = true;
            this.lbDeviceName.BackColor = System.Drawing.Color.Transparent;
            this.lbDeviceName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDeviceName.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbDeviceName.Location = new System.Drawing.Point(79, 16);
            this.lbDeviceName.Name = "lbDeviceName";
            this.lbDeviceName.Size = new System.Drawing.Size(45, 17);
            this.lbDeviceName.TabIndex = 1;
            this.lbDeviceName.Text = "label1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(182, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "设备类型:";
            // 
            // lbDeviceType
            // 
            this.lbDeviceType.AutoSize = true;
            this.lbDeviceType.BackColor = System.Drawing.Color.Transparent;
            this.lbDeviceType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDeviceType.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbDeviceType.Location = new System.Drawing.Point(253, 16);
            this.lbDeviceType.Name = "lbDeviceType";
            this.lbDeviceType.Size = new System.Drawing.Size(45, 17);
            this.lbDeviceType.TabIndex = 1;
            this.lbDeviceType.Text = "label1";
            // 
            // lbConnectState
            // 
            this.lbConnectState.AutoSize = true;
            this.lbConnectState.BackColor = System.Drawing.Color.Transparent;
            this.lbConnectState.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbConnectState.Location = new System.Drawing.Point(418, 15);
            this.lbConnectState.Name = "lbConnectState";
            this.lbConnectState.Size = new System.Drawing.Size(48, 17);
            this.lbConnectState.TabIndex = 2;
            this.lbConnectState.Text = "DDDD";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(355, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "连接状态";
            // 
            // FormDetailStateInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(531, 413);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbConnectState);
            this.Controls.Add(this.lbDeviceType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbDeviceName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDetailStateInfo";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "告警详细信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDetailStateInfo_FormClosing);
            this.Load += new System.EventHandler(this.FormDetailStateInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
