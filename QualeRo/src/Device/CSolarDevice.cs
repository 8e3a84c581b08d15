/*
 * Builds and refreshes a grid panel for a device's enum or recorded register signals. Load adds
 * four columns and fills rows two signals at a time, from the input registers or, when there are
 * none, from the holding registers. solarRefresh later rewrites only the value cells, using the
 * same filter, order and pairing, and adds units for recorded signals. solarRefresh finds each
 * cell by counting signals, not by key, so the two methods must keep the same filter and order.
 * Load must run first, because solarRefresh indexes rows that only Load creates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Monitor;
using Model;

namespace QualeRo.Device
{
    /// <summary>
    /// Device panel that lists the device's register signals two per row in a four-column grid,
    /// under a title label.
    /// </summary>
    public class CSolarDevice : CSolarBase
    {
        /// <summary>
        /// Holds four columns, name, value, name, value, added in Load, with two signals per row.
        /// </summary>
        private DataGridView dataGridView1;
        private Panel panel1;
        private Label lbDisplay;
        /// <summary>
        /// Stays null unless something assigns it, and Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// device, which Load and solarRefresh read, is not set in this class and is checked for
        /// null before use.
        /// </summary>
        public CSolarDevice(int deviceId):base(deviceId)
        {
            // InitializeComponent runs first because initlang writes to lbDisplay, which is
            // created there.
            InitializeComponent();
            initlang();
        }

        private void initlang()
        {
            // Replaces the designer's fixed title text with the localized one.
            lbDisplay.Text = Model.R.iString.ui_device_common_title;
        }

        private void CSolarDevice_Load(object sender, EventArgs e)
        {
           
            // Existing rows mean the grid was already built, so a repeated Load adds no duplicate
            // columns or rows.
            if (device == null || dataGridView1.Rows.Count>0)
                return;
            // Read once, so every value cell filled in this pass follows the same connection
            // state.
            bool isconnectted = device.connectState == SolarType.EDeviceConnectState.CONNECT_SUCCESS;
            if (device.signalInputRegisters != null || device.signalHoldRegisters != null)
            {
                dataGridView1.Columns.Add("sigName1", "");
                dataGridView1.Columns.Add("sigValue1", "");
                dataGridView1.Columns.Add("sigName2", "");
                dataGridView1.Columns.Add("sigValue2", "");
                dataGridView1.ColumnHeadersVisible = false;
                dataGridView1.RowHeadersVisible = false;
                dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      

                // Input registers are used when present. Holding registers are used only when
                // there are no input registers.
                Dictionary<ushort, AnalogSignal> signals = device.signalInputRegisters ?? device.signalHoldRegisters;
                // index counts the filled pairs of the current row: 0 means a new row is needed
                // and 1 means the left pair is set. It reaches 2 and is reset within the same
                // iteration.
                int index = 0;
                DataGridViewRow dataGridRow = null;

                foreach (KeyValuePair<ushort, AnalogSignal> kvp in signals)
                {
                    // Only enum or recorded signals get cells here.
                    if (!kvp.Value.signal.isEnum && !kvp.Value.signal.isRecord)
                        continue;

                    if (index == 0)
                    {
                        dataGridRow = new DataGridViewRow();
                        dataGridRow.Height = 35;
                        foreach (DataGridViewColumn dgc in dataGridView1.Columns)
                            dataGridRow.Cells.Add(dgc.CellTemplate.Clone() as DataGridViewCell);
                        dataGridRow.Cells[0].Value = kvp.Value.signal.name;
                        // Values stay blank while the device is not connected. solarRefresh writes
                        // them once it is.
                        dataGridRow.Cells[1].Value = isconnectted ? (kvp.Value.val) : string.Empty;
                        index = 1;
                    }
                    else
                    {
                        if (index == 1)
                        {

                            dataGridRow.Cells[2].Value = kvp.Value.signal.name;
                            dataGridRow.Cells[3].Value = isconnectted ? (kvp.Value.val) : string.Empty;
                            index = 2;
                        }
                        if (index == 2)
                        {
                            // For example, enum signals A, B and C give row 0 with A and B, added
                            // here, and row 1 with only C, added after the loop.
                            dataGridView1.Rows.Add(dataGridRow);
                            index = 0;
                        }
                         
                    }
                }
                // An odd signal count leaves a last row with only the left pair filled.
                if (index == 1)
                {
                    dataGridView1.Rows.Add(dataGridRow);
                    index = 0;
                }
                // At the designer width of 755, each column gets (755-50)/4 = 176 pixels by
                // integer division, so the four span 704.
                for (int j = 0; j < 4; j++)
                    dataGridView1.Columns[j].Width = (dataGridView1.Width-50) / 4;
                // The title takes the top 35 pixels, and the grid is moved to sit right under it.
                lbDisplay.Height = 35;
                lbDisplay.Width = dataGridView1.Width-50;
                // Overrides the designer position of (0,44) so the grid meets the label, which is
                // now 35 pixels high.
                dataGridView1.Location = new System.Drawing.Point(0,35);
                // Leaves no cell shown as selected after the rows are added.
                dataGridView1.ClearSelection();
            }
        }

        public override void solarRefresh()
        {
            if (device == null)
                return;

            // Nothing is written while disconnected, so cells keep their previous contents.
            if (device.connectState != SolarType.EDeviceConnectState.CONNECT_SUCCESS)     
                return;

            // tag 0 targets the left value cell and tag 1 the right one.
            int tag = 0;
            if (device.signalInputRegisters != null || device.signalHoldRegisters != null)
            {
                Dictionary<ushort, AnalogSignal> signals = device.signalInputRegisters??device.signalHoldRegisters;
                int index=0;
                // tag alternates between the left value cell (column 1) and the right one (column
                // 3). index moves to the next row only after a right cell is written. The signals
                // are the ones that Load gave cells, enum or recorded.
                foreach (KeyValuePair<ushort, AnalogSignal> kvp in signals)
                {
                    if (kvp.Value == null || (!kvp.Value.signal.isEnum && !kvp.Value.signal.isRecord))
                        continue;
                    // A recorded signal with value 230 and unit "V" gives "230 V". Any other
                    // signal shows only its value.
                    if (kvp.Value !=null && tag == 0)
                    {
                        // A unit is appended on the left only for recorded signals whose unit is
                        // not "no".
                        if (kvp.Value.signal.unit != "no" && kvp.Value.signal.isRecord)
                            dataGridView1.Rows[index].Cells[1].Value = string.Format("{0} {1}", kvp.Value.val, kvp.Value.signal.unit);
                        else
                            dataGridView1.Rows[index].Cells[1].Value =string.Format("{0}",kvp.Value.val);
                        dataGridView1.Rows[index].Height = 35;
                        tag = 1;
                    }
                    else if (kvp.Value != null && tag == 1)
                    {
                        if (kvp.Value.signal.unit != "no" && kvp.Value.signal.isRecord)
                            dataGridView1.Rows[index].Cells[3].Value = string.Format("{0} {1}", kvp.Value.val, kvp.Value.signal.unit);
                        else
                            dataGridView1.Rows[index].Cells[3].Value = string.Format("{0}", kvp.Value.val);
                        tag = 0;
                        // For example, signals A, B and C fill row 0 columns 1 and 3, then row 1
                        // column 1.
                        index++;
                    }
                }
            }     
        }

        /// <summary>
        /// Disposes the components container when disposing is true, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid, panel and title label. The grid is added to Controls before the panel,
        /// so it sits above the panel in z-order. The label starts out covering the whole panel
        /// until Load shrinks it to a 35-pixel strip.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbDisplay = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            columnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(227)))), ((int)(((byte)(232)))));
            columnHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            columnHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dataGridView1.Location = new System.Drawing.Point(0, 44);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(227)))), ((int)(((byte)(232)))));
            rowHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridView1.RowTemplate.Height = 35;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.Size = new System.Drawing.Size(755, 462);
            this.dataGridView1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lbDisplay);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(755, 506);
            this.panel1.TabIndex = 2;
            // 
            // lbDisplay
            // 
            this.lbDisplay.BackColor = System.Drawing.Color.DodgerBlue;
            this.lbDisplay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDisplay.ForeColor = System.Drawing.Color.White;
            this.lbDisplay.Location = new System.Drawing.Point(0, 0);
            this.lbDisplay.Name = "lbDisplay";
            this.lbDisplay.Size = new System.Drawing.Size(755, 506);
            this.lbDisplay.TabIndex = 0;
            this.lbDisplay.Text = "参数显示";
            this.lbDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CSolarDevice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Name = "CSolarDevice";
            this.Size = new System.Drawing.Size(755, 506);
            this.Load += new System.EventHandler(this.CSolarDevice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
