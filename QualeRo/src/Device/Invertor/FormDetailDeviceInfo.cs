/*
 * Shows one device's input register signals in a separate window and keeps a single window through
 * a static instance. show either creates and displays the window or brings the existing one
 * forward. On Load the grid columns are built, and displayInfo fills the rows once, two displayed
 * or recorded signals per row, and sets the name, type and connection labels. updateData then
 * rewrites the value cells and labels in place for the matching device, finding signals by walking
 * register keys upward from 0. Closing the form removes updateData from UIRealData.dataRefresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Monitor;


using System.Security.Cryptography;
using System.Threading;
using Model;

using static Model.R;
using Monitor.SubDevice;
using QualeRo.Device.Invertor.EA3KHD;


using log4net;

namespace QualeRo.Device.Invertor
{
    /// <summary>
    /// Single detail window for one device. It shows the displayed or recorded input register
    /// signals two per row in a four-column grid, with the device name, type and connection state
    /// above.
    /// </summary>
    public class FormDetailDeviceInfo : Form
    {
        /// <summary>
        /// Shared by show(), so at most one detail window exists at a time.
        /// </summary>
        static FormDetailDeviceInfo instance = null;

        private Label lbDeviceName;
        private Label label1;
        private Label label2;
        private Label lbDeviceType;
        private Label label3;
        private Label lbConnectState;
        /// <summary>
        /// Four columns, name, value, name, value, added in Load, with rows added by displayInfo.
        /// </summary>
        private DataGridView dataGridView1;
   
        /// <summary>
        /// Set in the constructor. updateData compares it by reference to skip other devices.
        /// </summary>
        private Monitor.Device device;

        /// <summary>
        /// Disposes the components container when disposing is true, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗口设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbDeviceName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbDeviceType = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbConnectState = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbDeviceName
            // 
            this.lbDeviceName.AutoSize = true;
            this.lbDeviceName.BackColor = System.Drawing.Color.Transparent;
            this.lbDeviceName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDeviceName.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbDeviceName.Location = new System.Drawing.Point(85, 17);
            this.lbDeviceName.Name = "lbDeviceName";
            this.lbDeviceName.Size = new System.Drawing.Size(45, 17);
            this.lbDeviceName.TabIndex = 1;
            this.lbDeviceName.Text = "label1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "设备名称:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(193, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "设备类型:";
            // 
            // lbDeviceType
            // 
            this.lbDeviceType.AutoSize = true;
            this.lbDeviceType.BackColor = System.Drawing.Color.Transparent;
            this.lbDeviceType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDeviceType.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbDeviceType.Location = new System.Drawing.Point(264, 17);
            this.lbDeviceType.Name = "lbDeviceType";
            this.lbDeviceType.Size = new System.Drawing.Size(45, 17);
            this.lbDeviceType.TabIndex = 4;
            this.lbDeviceType.Text = "label3";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(372, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "连接方式";
            // 
            // lbConnectState
            // 
            this.lbConnectState.AutoSize = true;
            this.lbConnectState.BackColor = System.Drawing.Color.Transparent;
            this.lbConnectState.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbConnectState.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbConnectState.Location = new System.Drawing.Point(428, 16);
            this.lbConnectState.Name = "lbConnectState";
            this.lbConnectState.Size = new System.Drawing.Size(48, 17);
            this.lbConnectState.TabIndex = 5;
            this.lbConnectState.Text = "DDDD";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.GridColor = System.Drawing.SystemColors.ActiveBorder;
            this.dataGridView1.Location = new System.Drawing.Point(-1, 35);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(532, 379);
            this.dataGridView1.TabIndex = 0;
            // 
            // FormDetailDeviceInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(531, 413);
            this.Controls.Add(this.lbConnectState);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbDeviceType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbDeviceName);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDetailDeviceInfo";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设备详细信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDetailDeviceInfo_FormClosing);
            this.Load += new System.EventHandler(this.FormDetailDeviceInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Stays null unless something assigns it, and Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormDetailDeviceInfo(Monitor.Device device)
        {
            // InitializeComponent runs before initlang because initlang writes to the form and
            // labels it creates.
            InitializeComponent();
            initlang();
            // Load, which reads device through displayInfo, runs only once the form is shown, so
            // assigning it after initlang is early enough.
            this.device = device;
        }

        /// <summary>
        /// Replaces the designer's fixed caption and label texts with localized strings.
        /// </summary>
        private void initlang()
        {
            this.Text = Model.R.iString.main_detailDeviceInfo;

            label1.Text = Model.R.iString.addDevice_deviceName;
            label2.Text = Model.R.iString.addDevice_deviceType;
            label3.Text = Model.R.iString.common_connectState;
        }
        #endregion

        //加载，初始化界面
        private void FormDetailDeviceInfo_Load(object sender, EventArgs e)
        {
            // Columns are added here on Load, before displayInfo clones their cell templates into
            // new rows.
            dataGridView1.ColumnHeadersVisible = false;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.Columns.Add("name1", "");
            dataGridView1.Columns.Add("value1", "");
            dataGridView1.Columns.Add("name2", "");
            dataGridView1.Columns.Add("value2", "");

            dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // Every other row gets a light grey background so the pairs are easier to follow
            // across the grid.
            dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 240, 240);
            dataGridView1.BackgroundColor = Color.FromArgb(255, 255, 255);     

            dataGridView1.Columns[0].Width = 180;
            dataGridView1.Columns[1].Width = 95;
            dataGridView1.Columns[2].Width = 180;
            dataGridView1.Columns[3].Width = 95;


            // displayInfo runs last because it clones the cell templates of the columns added
            // above.
            displayInfo();
        }

        //显示该设备的详细信息  本窗口
        public static FormDetailDeviceInfo show(Monitor.Device device)
        {
            // A missing or disposed instance is replaced. An open one is only brought to the
            // front, so the device passed in is ignored until that window closes.
            if ((instance == null) || instance.IsDisposed)
            {
                instance = new FormDetailDeviceInfo(device);
                instance.StartPosition = FormStartPosition.CenterScreen;
                // Show is non-modal, so show returns at once with the window still open.
                instance.Show();
            }
            else
            {
                instance.Activate();
            }
            // The returned instance is either the new window or the one already open.
            return instance;
        }


        //显示信息
        private void displayInfo()
        {
            // Only the input registers are read here, even when the device also has holding
            // registers.
            Dictionary<ushort, AnalogSignal> signals = device.signalInputRegisters;
            DataGridViewRow dataGridRow = null;
            int index = 0;
            // count drops by one for every entry, shown or not, so it is zero once the loop ends.
            int count = signals.Count;
            foreach (KeyValuePair<ushort, AnalogSignal> kvp in signals)
            {
                count--;
                // Signals that are neither displayed nor recorded take no cell.
                if (!kvp.Value.signal.isDisplay&&!kvp.Value.signal.isRecord)
                    continue;

                // index 0 starts a new row and fills the left pair. index 1 fills the right pair,
                // and the row is added once both are set.
                if (index == 0)
                {
                    dataGridRow = new DataGridViewRow();
                    foreach (DataGridViewColumn dgc in dataGridView1.Columns)
                        dataGridRow.Cells.Add(dgc.CellTemplate.Clone() as DataGridViewCell);
                    // Each new row has one cloned cell per column, so Cells[0] to Cells[3] exist
                    // before they are written.
                    dataGridRow.Height = 31;
                }


                if (index == 0)
                {
                    dataGridRow.Cells[0].Value = kvp.Value.signal.name;
                    // Unit "no" means the value is shown without a unit.
                    if (kvp.Value.signal.unit == "no")
                        dataGridRow.Cells[1].Value = kvp.Value.val.ToString();
                    else
                        dataGridRow.Cells[1].Value =string.Format(" {0} {1}",kvp.Value.val.ToString(), kvp.Value.signal.unit);
                }
                else
                {
                    dataGridRow.Cells[2].Value = kvp.Value.signal.name;
                    if (kvp.Value.signal.unit == "no")
                        dataGridRow.Cells[3].Value = kvp.Value.val.ToString();
                    else
                        dataGridRow.Cells[3].Value = string.Format(" {0} {1}",kvp.Value.val.ToString() , kvp.Value.signal.unit);
                }
                index++;
                if(index==2)
                {
                   // For example, shown signals A, B and C give a row of A and B, added here, and
                   // a row with only C, added after the loop.
                   dataGridView1.Rows.Add(dataGridRow);
                   index = 0;
                }
            }
            // An odd number of shown signals leaves a last row with only its left pair filled.
            // That row is added here.
            if (count == 0 && index == 1)
            {
                dataGridView1.Rows.Add(dataGridRow);
                index = 0;
            }



            // The labels are set after the rows, from the device's data and type names.
            lbDeviceName.Text = device.deviceData.name;
            lbDeviceType.Text = device.deviceType.name;


            // Any state other than Fail or Success shows "not connected" and keeps the label's
            // current colour.
            if (device.connectState == SolarType.EDeviceConnectState.CONNECT_FALSE)
            {
                lbConnectState.Text = iString.common_connectFail;
                lbConnectState.ForeColor = Color.Red;
            }
            else if (device.connectState == SolarType.EDeviceConnectState.CONNECT_SUCCESS)
            {
                lbConnectState.Text = iString.common_connectSuccess;
                lbConnectState.ForeColor = Color.Green;
            }
            else
                lbConnectState.Text = iString.common_notConnect;

            // Removes the default selection of the first cell, and TabStop false keeps the grid
            // out of the tab order.
            dataGridView1.ClearSelection();
            dataGridView1.TabStop = false;
        }

        //刷新数据
        public void updateData(Monitor.Device device)
        {
            // The refresh event carries every inverter's updates; only this window's device is shown.
            if (device != this.device)
                return;
            // Rows are refilled by walking register keys upward from 0, skipping missing keys and
            // hidden signals, left pair then right pair. The walk stops early once the key passes
            // the number of entries.
            Dictionary<ushort, AnalogSignal> signals = device.signalInputRegisters;
            AnalogSignal aSig;
            int count = signals.Count;
            ushort pos = 0;
            // Each row takes up to two signals. For keys 0 to 5, all shown, row 0 gets keys 0 and
            // 1 and row 1 gets keys 2 and 3.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // TryGetValue sets aSig to null when the key is missing, and the while loop then
                // moves on to the next key.
                signals.TryGetValue(pos, out  aSig);
                while (aSig == null || (aSig.signal.isRecord == false && aSig.signal.isDisplay == false))
                {
                    pos++;
                    signals.TryGetValue(pos, out  aSig);
                    // Returning here also skips the label updates at the end of the method.
                    if (pos > count)
                        return;
                }
                string unit = aSig.signal.unit;
                if (aSig.signal.unit == "no")
                    unit = "";

                // While not connected the value shows as 0 with its unit, not the last reading.
                if(device.connectState == SolarType.EDeviceConnectState.CONNECT_SUCCESS)
                   dataGridView1.Rows[i].Cells[1].Value = string.Format(" {0} {1}", aSig.val.ToString(),unit);
                else
                   dataGridView1.Rows[i].Cells[1].Value = string.Format(" {0} {1}", "0", unit);



                // Same walk as above, for the right pair of the row. The last row of an odd count
                // has none, and the walk then ends here, before the labels below.
                pos++;
                signals.TryGetValue(pos, out  aSig);
                while (aSig == null || (aSig.signal.isRecord == false && aSig.signal.isDisplay == false))
                {
                    pos++;
                    signals.TryGetValue(pos, out  aSig);
                    if (pos > count)
                        break;
                }
                // A break from the inner search can leave aSig null or hidden, and then no right
                // pair exists, so the row loop stops.
                if (aSig == null || (aSig.signal.isRecord == false && aSig.signal.isDisplay == false))
                    break;
                unit = aSig.signal.unit;
                if (unit == "no")
                    unit = "";

                if (device.connectState == SolarType.EDeviceConnectState.CONNECT_SUCCESS)
                  dataGridView1.Rows[i].Cells[3].Value = string.Format(" {0} {1}", aSig.val.ToString(), unit);
                else
                  dataGridView1.Rows[i].Cells[3].Value = string.Format(" {0} {1}", "0", unit); 
                // Moves past the right signal, so the next row's search starts after it.
                pos++;       
            }
            // Uses the same label and colour logic as displayInfo. It is reached only when the key
            // walk did not return early.
            lbDeviceName.Text = device.deviceData.name;
            lbDeviceType.Text = device.deviceType.name;
            if (device.connectState == SolarType.EDeviceConnectState.CONNECT_FALSE)
            {
                lbConnectState.Text = iString.common_connectFail;
                lbConnectState.ForeColor = Color.Red;
            }
            else if (device.connectState == SolarType.EDeviceConnectState.CONNECT_SUCCESS)
            {
                lbConnectState.Text = iString.common_connectSuccess;
                lbConnectState.ForeColor = Color.Green;
            }
            else 
                lbConnectState.Text = iString.common_notConnect;

        }

        private void FormDetailDeviceInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches updateData from UIRealData.dataRefresh, so later refreshes no longer reach
            // this closing form.
            UIRealData.dataRefresh -= new dataRefresh(updateData);
        }

        
    }



}
