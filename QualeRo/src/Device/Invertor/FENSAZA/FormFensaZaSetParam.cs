/*
 * Reads and writes an inverter's settings as registers through a MonitorManager, and shows them in
 * grids that have text boxes and combo boxes laid over their cells. The constructor sets the
 * localized captions and combo items. Load builds every grid, selects default combo items and
 * starts a one-shot 500 ms timer, whose callback runs upData on the UI thread. upData reads
 * holding registers 0 to 19 for the language, grid standard, enable mask and derating. It then
 * fills the fault table from cached signal dictionaries and the version and device boxes from a
 * second read. Each set button writes its register, or a pair of them, and reports the result in a
 * message box; the displayed current values come only from that one timed read.
 */
namespace QualeRo.Device.Invertor.FENSAZA {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using Monitor;
    using Model;
    using System.Threading;
    using QualeRo.Util;
    using System.Timers;

    public partial class FormFensaZaSetParam : Form {
        /// <summary>
        /// Target device: its deviceData addresses every register read and write here, and its
        /// signalInputRegisters and signalDiscreteInputs dictionaries supply the fault table and
        /// the version strings.
        /// </summary>
        private Device device;
        /// <summary>
        /// One-shot timer started in setTime; it is the only caller of upData shown, and
        /// FormClosing disables it.
        /// </summary>
        private System.Timers.Timer time = new System.Timers.Timer();
	    private int upDateCount = 0;
	    /// <summary>
	    /// Instance from MonitorManager.getInstance through which every register read and write of
	    /// this form goes.
	    /// </summary>
	    private MonitorManager manag = MonitorManager.getInstance();

        //设置
        public FormFensaZaSetParam(Device device) {
            

            // InitializeComponent must run first, because initlang writes to the controls it
            // creates, and the combo items added there must exist before Load sets SelectedIndex.
            InitializeComponent();
            this.device = device;

            initlang();
        }

        /// <summary>
        /// Replaces the Designer captions with R.iString texts and fills the combo items; it runs
        /// from the constructor, so before Load.
        /// </summary>
        private void initlang() {
			this.Text = R.iString.fensaza_Parameterset;
			label5.Text = R.iString.addDevice_deviceName;
            tabPage1.Text = R.iString.fensaza_deviceSet;
            tabPage2.Text = R.iString.fensaza_controlEnable;
            tabPage3.Text = R.iString.fensaza_FaultDownload;
            tabPage4.Text = R.iString.inverter_deviceInfo;

            /* 设备设置 */
            label1.Text = R.iString.fensaza_currentValue;
            label2.Text = R.iString.fensaza_Parameterset;
            btnSetLanguage.Text = R.iString.fensaza_set;
            btnSetNationCode.Text = R.iString.fensaza_set;
            btnSetPowerLower.Text = R.iString.fensaza_set;
            btnSetGenerate.Text = R.iString.fensaza_set;
            // Chinese is added first so that its index 0 matches the language code:
            // btnSetLanguage_Click writes the index to register 0, and upData shows Chinese for 0
            // and English for anything else.
            cbLanguage.Items.Add(R.iString.fensaza_chinese);
            cbLanguage.Items.Add(R.iString.fensaza_english);

            /* 控制使能 */
            label3.Text = R.iString.fensaza_controlEnable;
            label4.Text = R.iString.fensaza_setDefault;
            labVersion.Text = R.iString.fensaza_Version;
            labDeviceInfo.Text = R.iString.inverter_deviceInfo;
            btnLetSet.Text = R.iString.fensaza_enableSet;

            /* 故障下载 */
            btnExport.Text = R.iString.common_export;

            /* 设备信息 */
            btnClearHistoryFault.Text = R.iString.fensaza_clearHistoryFault;
            btnClearTotalEnergy.Text = R.iString.fensaza_clearTotalEnergy;
            btnSetDefaltParam.Text = R.iString.system_default;

            // Enable is added before disable in each of the six enable combos, so index 0 means
            // enable, and btnLetSet_Click sets a mask bit only for index 0. cbNationCode is not in
            // this list and keeps its Designer items.
            foreach (var cb in new ComboBox[]{cbIsLand, cbBackflowPrevent, cbInvertCurrent, cbPvProtect, cbRelays, cbResCurrent }) {
                cb.Items.Add(R.iString.fensaza_enable);
                cb.Items.Add(R.iString.fensaza_disable);
            }
        }


        /// <summary>
        /// Builds every grid, selects the default combo items, shows the device name and only then
        /// starts the timer, so the first upData finds the grid rows it writes into.
        /// </summary>
        private void FormFensaZaSetParam_Load(object sender, EventArgs e) {
            dgvCurrentParam_Initialize();
            dgvParamSet_Initialize();
            dgvControlParam_Initialize();
            dgvDefaultParameter_Initialize();
            dgvFaultLoad_Initalize();
            dgvVersion_Initialize();
            dgvDeviceInfo_Initialize();

            //默认初始化使或为第一项
            foreach (TabPage tab in tabControl1.TabPages) {
                // Only direct children of each tab page are visited. All eight combo boxes sit
                // directly on a tab, and each already has items; setting index 0 on an empty combo
                // would throw.
                foreach (Control ctl in tab.Controls) {
                    if (ctl is ComboBox)
                        ((ComboBox)ctl).SelectedIndex = 0;
                }
            }
            // Backflow prevention defaults to disable (index 1), while every other combo starts on
            // its first item.
            cbBackflowPrevent.SelectedIndex = 1;

            lbDeviceName.Text = device.deviceData.name;

            setTime();
        }

        //初始化DataGridView界面
        private void dgvCurrentParam_Initialize() {
            dgvCurrentParam.ColumnHeadersVisible = false;  //设置列名不可见 
            dgvCurrentParam.RowHeadersVisible = false;     //设定行头不可见

            // Columns of 200 and 343 pixels fill the 544-pixel grid; the Designer places the
            // read-only boxes txLaguage, txPowerLower and txNationCode over column 1 of rows 1 to
            // 3.
            dgvCurrentParam.Columns.Add("value1", "");
            dgvCurrentParam.Columns.Add("value2", "");
            dgvCurrentParam.Columns[0].Width = 200;
            dgvCurrentParam.Columns[1].Width = 343;

            DataGridViewRow row = null;
            // The grid top is at 3 and rows are 35 pixels high, so rows 1 to 3 start at 38, 73 and
            // 108, just above the text boxes at 41, 78 and 115; changing the height moves the
            // cells out from under them.
            for (int i = 0; i <= 3; i++) {  //设置DataGridView有4行                   
                row = new DataGridViewRow();
                foreach (DataGridViewColumn col in dgvCurrentParam.Columns) {
                    row.Cells.Add(col.CellTemplate.Clone() as DataGridViewCell);
                }
                dgvCurrentParam.Rows.Add(row);
                dgvCurrentParam.Rows[i].Height = 35;
            }
            //设置数据单元不可选
            dgvCurrentParam.ClearSelection();
            dgvCurrentParam.TabStop = false;
            //设置DataGridView行列内容
            dgvCurrentParam.Rows[0].Cells[0].Value = R.iString.fensaza_currentValue;
            // Row 0 is the blue title row, and dataGridView1_CellPainting paints its first two
            // cells.
            dgvCurrentParam.Rows[0].DefaultCellStyle.BackColor = Color.DodgerBlue;
            dgvCurrentParam.Rows[1].Cells[0].Value = R.iString.fensaza_deviceLanguage;
            dgvCurrentParam.Rows[2].Cells[0].Value = R.iString.fensaza_powerDerating;
            dgvCurrentParam.Rows[3].Cells[0].Value = R.iString.fensaza_nationCode;
               
            //设置DataGridView的列单元格样式
            dgvCurrentParam.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;   //第一列默认居中对齐
        }


        /// <summary>
        /// Same layout as dgvCurrentParam plus a row for generated energy. The grid is docked at y
        /// 216, so rows 1 to 4 start at 251, 286, 321 and 356, under cbLanguage, txSetPowerLower,
        /// txGenerate and cbNationCode.
        /// </summary>
        private void dgvParamSet_Initialize() {
            dgvParamSet.ColumnHeadersVisible = false;  //设置列名不可见 
            dgvParamSet.RowHeadersVisible = false;     //设定行头不可见

            dgvParamSet.Columns.Add("value1", "");
            dgvParamSet.Columns.Add("value2", "");
            dgvParamSet.Columns[0].Width = 200;
            dgvParamSet.Columns[1].Width = 343;

            DataGridViewRow row = null;
            for (int i = 0; i <= 4; i++) {  //设置DataGridView有5行                   
                row = new DataGridViewRow();
                foreach (DataGridViewColumn col in dgvParamSet.Columns) {
                    row.Cells.Add(col.CellTemplate.Clone() as DataGridViewCell);
                }
                dgvParamSet.Rows.Add(row);
                dgvParamSet.Rows[i].Height = 35;
            }
            //设置数据单元不可选
            dgvParamSet.ClearSelection();
            dgvParamSet.TabStop = false;
            //设置DataGridView行列内容
            dgvParamSet.Rows[0].Cells[0].Value = R.iString.fensaza_Parameterset;
            dgvParamSet.Rows[0].DefaultCellStyle.BackColor = Color.DodgerBlue;
            dgvParamSet.Rows[1].Cells[0].Value = R.iString.fensaza_deviceLanguage;
            dgvParamSet.Rows[2].Cells[0].Value = R.iString.fensaza_powerDerating;
            dgvParamSet.Rows[3].Cells[0].Value = R.iString.fensaza_energy;
            dgvParamSet.Rows[4].Cells[0].Value = R.iString.fensaza_nationCode;

            //设置DataGridView的列单元格样式
            dgvParamSet.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;   //第一列默认居中对齐
        }

        /// <summary>
        /// Columns of 190, 177 and 177 pixels: names go in column 0, the current-value boxes at x
        /// 218 fall in column 1 (190 to 367) and the combo boxes at x 386 fall in column 2.
        /// </summary>
        private void dgvControlParam_Initialize() {
            dgvControlParam.ColumnHeadersVisible = false;  //设置列名不可见 
            dgvControlParam.RowHeadersVisible = false;     //设定行头不可见

            dgvControlParam.Columns.Add("value1", "");
            dgvControlParam.Columns.Add("value2", "");
            dgvControlParam.Columns.Add("value3", "");
            dgvControlParam.Columns[0].Width = 190;
            dgvControlParam.Columns[1].Width = 177;
            dgvControlParam.Columns[2].Width = 177;

            DataGridViewRow row = null;
            // Eight 30-pixel rows from y 3 put row 2 at 63 to 93, under txIsland and cbIsLand, and
            // so on down to row 7 for backflow prevention at 213.
            for (int i = 0; i <= 7; i++) {  //设置DataGridView有8行                   
                row = new DataGridViewRow();
                foreach (DataGridViewColumn col in dgvControlParam.Columns) {
                    row.Cells.Add(col.CellTemplate.Clone() as DataGridViewCell);
                }
                dgvControlParam.Rows.Add(row);
                dgvControlParam.Rows[i].Height = 30;
            }
            //设置数据单元不可选
            dgvControlParam.ClearSelection();
            dgvControlParam.TabStop = false;
            //设置DataGridView行列内容
            dgvControlParam.Rows[0].Cells[0].Value = R.iString.fensaza_currentValue;
            dgvControlParam.Rows[0].DefaultCellStyle.BackColor = Color.DodgerBlue;
            // Row 1 carries the captions of the current and set columns, so the settings start at
            // row 2, in the same order as the mask bits 1, 2, 4, 8, 16 and 32 used by
            // btnLetSet_Click.
            dgvControlParam.Rows[1].Cells[1].Value = R.iString.fensaza_currentValue;
            dgvControlParam.Rows[1].Cells[2].Value = R.iString.fensaza_setValue;
            dgvControlParam.Rows[2].Cells[0].Value = R.iString.fensaza_activeIsland;
            dgvControlParam.Rows[3].Cells[0].Value = R.iString.fensaza_ResidualCurrent;
            dgvControlParam.Rows[4].Cells[0].Value = R.iString.fensaza_InverterDcCurrent;
            dgvControlParam.Rows[5].Cells[0].Value = R.iString.fensaza_PVInsulationProtection;
            dgvControlParam.Rows[6].Cells[0].Value = R.iString.fensaza_relayDetection;
            dgvControlParam.Rows[7].Cells[0].Value = R.iString.fensaza_protectCountercurrent;

            //设置DataGridView的列单元格样式
            dgvControlParam.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;   //第一列默认居中对齐
            dgvControlParam.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;   //第二列默认居中对齐
            dgvControlParam.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;   //第三列默认居中对齐

        }

        /// <summary>
        /// Rows of 30 and 35 pixels fill the 66-pixel grid docked at 327. Row 1, from 357, lies
        /// under the three Designer buttons at x 11, 194 and 376, one in each of the columns of
        /// about 180 pixels.
        /// </summary>
        private void dgvDefaultParameter_Initialize() {
            dgvDefaultParameter.ColumnHeadersVisible = false;  //设置列名不可见 
            dgvDefaultParameter.RowHeadersVisible = false;     //设定行头不可见

            dgvDefaultParameter.Columns.Add("value1", "");
            dgvDefaultParameter.Columns.Add("value2", "");
            dgvDefaultParameter.Columns.Add("value3", "");
            dgvDefaultParameter.Columns[0].Width = 180;
            dgvDefaultParameter.Columns[1].Width = 181;
            dgvDefaultParameter.Columns[2].Width = 182;

            DataGridViewRow row = null;
            for (int i = 0; i < 2; i++) {  //设置DataGridView有2行                   
                row = new DataGridViewRow();
                foreach (DataGridViewColumn col in dgvDefaultParameter.Columns) {
                    row.Cells.Add(col.CellTemplate.Clone() as DataGridViewCell);
                }
                dgvDefaultParameter.Rows.Add(row);
            }
            dgvDefaultParameter.Rows[0].Height = 30;
            dgvDefaultParameter.Rows[1].Height = 35;
            //设置数据单元不可选
            dgvDefaultParameter.ClearSelection();
            dgvDefaultParameter.TabStop = false;
            //设置DataGridView行列内容
            dgvDefaultParameter.Rows[0].Cells[0].Value = R.iString.fensaza_setDefault;
            dgvDefaultParameter.Rows[0].DefaultCellStyle.BackColor = Color.DodgerBlue;

            //设置DataGridView的列单元格样式
            dgvDefaultParameter.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;   //第一列默认居中对齐
            dgvDefaultParameter.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;   //第二列默认居中对齐
            dgvDefaultParameter.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;   //第三列默认居中对齐

        }

        /// <summary>
        /// Four unnamed columns hold the slot label, fault name, fault code and paired value;
        /// faultLoad fills columns 1 to 3 from row 1 on.
        /// </summary>
        private void dgvFaultLoad_Initalize() {
            dgvFaultLoad.Columns.Add("", "");
            dgvFaultLoad.Columns.Add("", "");
            dgvFaultLoad.Columns.Add("", "");
            dgvFaultLoad.Columns.Add("", "");
            dgvFaultLoad.Columns[0].Width = 130;
            dgvFaultLoad.Columns[1].Width = 160;
            dgvFaultLoad.Columns[2].Width = 128;
            dgvFaultLoad.Columns[3].Width = 128;

            DataGridViewRow row = null;
            for (int i = 0; i < 11; i++) {  //设置DataGridView有11行                   
                row = new DataGridViewRow();
                foreach (DataGridViewColumn col in dgvDefaultParameter.Columns) {
                    row.Cells.Add(col.CellTemplate.Clone() as DataGridViewCell);
                }
                // Rows 1 to 10 get the history-fault caption followed by their number, so row 3
                // ends in 3; row 0 is the title row filled below.
                if (i != 0)
                    row.Cells[0].Value = R.iString.fensaza_HistoryFault + i.ToString();
                dgvFaultLoad.Rows.Add(row);
                dgvFaultLoad.Rows[i].Height = 33;
            }
            //设置DataGridView行列内容
            dgvFaultLoad.Rows[0].DefaultCellStyle.BackColor = Color.DodgerBlue;
            dgvFaultLoad.Rows[0].Cells[1].Value = R.iString.fensaza_FaultName;
            dgvFaultLoad.Rows[0].Cells[2].Value = R.iString.fensaza_FaultId;
            dgvFaultLoad.Rows[0].Cells[3].Value = R.iString.fensaza_FaultValue;
        }

        /// <summary>
        /// Five 28-pixel rows with titles in rows 1 to 4, which start at 28, 56, 84 and 112;
        /// txtProVer, txtFirmVer, txtMonitVer and txtMastVer at y 32, 60, 88 and 116 sit over
        /// column 1 of those rows.
        /// </summary>
        private void dgvVersion_Initialize() {
            dgvVersion.Columns.Add("value1", "");
            dgvVersion.Columns.Add("value2", "");
            dgvVersion.Columns[0].Width = 250;
            dgvVersion.Columns[1].Width = 300;

            DataGridViewRow row = null;
            for (int i = 0; i < 5; i++) {  //设置DataGridView有5行                   
                row = new DataGridViewRow();
                foreach (DataGridViewColumn col in dgvVersion.Columns) {
                    row.Cells.Add(col.CellTemplate.Clone() as DataGridViewCell);
                }
                dgvVersion.Rows.Add(row);
                dgvVersion.Rows[i].Height = 28;
            }
            //设置DataGridView行列内容
            dgvVersion.Rows[0].DefaultCellStyle.BackColor = Color.DodgerBlue;
            dgvVersion.Rows[1].Cells[0].Value = R.iString.fensaza_protcolVersion;
            dgvVersion.Rows[2].Cells[0].Value = R.iString.fensaza_FirmWareVersion;
            dgvVersion.Rows[3].Cells[0].Value = R.iString.fensaza_MonitorVersion;
            dgvVersion.Rows[4].Cells[0].Value = R.iString.fensaza_MainContrVersion;
            //设置DataGridView的列单元格样式
            dgvVersion.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;   //第一列默认居中对齐
        }

        /// <summary>
        /// Eight 28-pixel rows in a grid docked at y 168, so rows 1 to 7 start at 196 to 364 in
        /// 28-pixel steps, under txtName, txtType, txtFactory, txtBrand, txtMachineCode,
        /// txtProductDate and txtProductBase.
        /// </summary>
        private void dgvDeviceInfo_Initialize() {
            dgvDeviceInfo.Columns.Add("value1", "");
            dgvDeviceInfo.Columns.Add("value2", "");
            dgvDeviceInfo.Columns[0].Width = 250;
            dgvDeviceInfo.Columns[1].Width = 300;

            DataGridViewRow row = null;
            for (int i = 0; i < 8; i++) {  //设置DataGridView有8行                   
                row = new DataGridViewRow();
                foreach (DataGridViewColumn col in dgvDeviceInfo.Columns) {
                    row.Cells.Add(col.CellTemplate.Clone() as DataGridViewCell);
                }
                dgvDeviceInfo.Rows.Add(row);
                dgvDeviceInfo.Rows[i].Height = 28;
            }
            //设置DataGridView行列内容
            dgvDeviceInfo.Rows[0].DefaultCellStyle.BackColor = Color.DodgerBlue;
            dgvDeviceInfo.Rows[1].Cells[0].Value = R.iString.fensaza_deviceName;
            dgvDeviceInfo.Rows[2].Cells[0].Value = R.iString.fensaza_deviceType;
            dgvDeviceInfo.Rows[3].Cells[0].Value = R.iString.fensaza_manufacturer;
            dgvDeviceInfo.Rows[4].Cells[0].Value = R.iString.fensaza_trade;
            dgvDeviceInfo.Rows[5].Cells[0].Value = R.iString.fensaza_productCode;
            dgvDeviceInfo.Rows[6].Cells[0].Value = R.iString.fensaza_productionDate;
            dgvDeviceInfo.Rows[7].Cells[0].Value = R.iString.fensaza_productBase;

            //设置DataGridView的列单元格样式
            dgvDeviceInfo.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;   //第一列默认居中对齐
        }

        #region dataGridView绘制
        /// <summary>
        /// Shared by every grid except dgvFaultLoad. It takes the indexes of value1 and value2 from
        /// dgvCurrentParam, which are 0 and 1, and compares them with the column of whichever grid
        /// raised the event. In each grid it therefore handles columns 0 and 1 of row 0, and a
        /// third column is painted the default way.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            if ((dgvCurrentParam.Columns["value1"].Index == e.ColumnIndex || dgvCurrentParam.Columns["value2"].Index == e.ColumnIndex)
                && e.RowIndex == 0) {
                // Both brushes and the pen are created and disposed for each painted cell.
                using (Brush gridBrush = new SolidBrush(dgvCurrentParam.GridColor), backColorBrush = new SolidBrush(e.CellStyle.BackColor)) {
                    using (Pen gridLinePen = new Pen(gridBrush)) {
                        //标题行样式
                        // Erase the cell.
                        e.Graphics.FillRectangle(backColorBrush, e.CellBounds);

                        if (e.RowIndex != 0) {
                            // Draw the right border for the current cell.
                            e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1,
                                e.CellBounds.Bottom - 1);
                            // Draw the text content of the cell, ignoring alignment.
                            if (e.Value != null) {
                                e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, Brushes.Crimson,
                                    (float)e.CellBounds.X + 2, (float)e.CellBounds.Y + 2, StringFormat.GenericDefault);
                            }
                        }

                        // Draw the bottom border for the current cell.
                        e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1,
                            e.CellBounds.Bottom - 1);
                        e.Handled = true;  //不再行该单元格绘制操作
                    }
                }
            }
        }
        #endregion

        #region 命令发送
        /// <summary>
        /// Writes the combo index to register 0 as the language code: 0 for Chinese, 1 for English.
        /// </summary>
        private void btnSetLanguage_Click(object sender, EventArgs e) {  
            sendCommand(device.deviceData, 0x0000, (ushort)cbLanguage.SelectedIndex);
        }

        private void btnSetPowerLower_Click(object sender, EventArgs e) {
            // Range 0 to 1100. The key filter blocks signs and letters, but pasted text passes it,
            // so text that is no number gets the range message too.
            int value;
            if (!int.TryParse(txSetPowerLower.Text, out value) || value < 0 || value > 1100) {
                MessageBox.Show(R.iString.fensaza_inputRange,
                    R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // After the range check the text parses to 0 through 1100, which fits a ushort. The
            // value goes to register 0x13, which upData reads back as values[19].
            sendCommand(device.deviceData, 0x0013, ushort.Parse(txSetPowerLower.Text));
        }

        /// <summary>
        /// Accepts 0 to 999,999,999, the nine digits that txGenerate's MaxLength allows, and writes
        /// the value in one call as two registers from 0x65, high word first.
        /// </summary>
        private void btnSetGenerate_Click(object sender, EventArgs e) {
            int total;
            if (!int.TryParse(txGenerate.Text, out total) || total < 0 || total > 999999999) {
                MessageBox.Show(R.iString.fensaza_inputRange099, R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Int32 value = Convert.ToInt32(txGenerate.Text);
            ushort high, low;
            // For 100000 = 0x000186A0, high is 1 and low is 0x86A0 = 34464; the top value
            // 999,999,999 gives 15258 and 51711.
            high = (ushort)(value >> 16);
            low = (ushort)value;
            ushort[] v ={high, low };

            // Goes through writeMultipleRegisters, not sendCommand, so it shows the same success
            // and failure boxes itself.
            if (manag.writeMultipleRegisters(device.deviceData, 0x65, v)){
                MessageBox.Show(R.iString.fensaza_setSuccess, R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }else {
                MessageBox.Show(R.iString.fensaza_setFail, R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void btnSetNationCode_Click(object sender, EventArgs e) {
            // Writes the combo index to register 0x10 as the grid-standard code.
            sendCommand(device.deviceData, 0x0010, (ushort)cbNationCode.SelectedIndex);
        }

        /* 清除历史故障 */
        private void btnClearHistoryFault_Click(object sender, EventArgs e) {
            // Each of these three actions writes 0x55 to its own register: 0x63 here, 0x64 for
            // total energy and 0x62 for defaults.
            sendCommand(device.deviceData, 0x0063, 0x55);
        }

        /* 清除总发电量 */
        private void btnClearTotalEnergy_Click(object sender, EventArgs e) {
            sendCommand(device.deviceData, 0x0064, 0x55);
        }

        /* 默认设置 */
        private void btnSetDefaltParam_Click(object sender, EventArgs e) {
            sendCommand(device.deviceData, 0x0062,0x55);
        }

        //使能
        private void btnLetSet_Click(object sender, EventArgs e) {
            // Builds the enable mask for register 0x12, with one bit per combo that is set when
            // that combo is on index 0 (enable).
            int value;
            int isLand, resCurrent, invertCurrent, pVProtect, relays, backflowPrevent;
            isLand = 0; resCurrent = 0; invertCurrent = 0; pVProtect = 0; relays = 0; backflowPrevent = 0; 

            if (cbIsLand.SelectedIndex == 0) isLand = 1;
            if (cbResCurrent.SelectedIndex == 0) resCurrent = 2;
            if (cbInvertCurrent.SelectedIndex == 0) invertCurrent = 4;
            if (cbPvProtect.SelectedIndex == 0) pVProtect = 8;
            if (cbRelays.SelectedIndex ==0) relays = 16;
            if (cbBackflowPrevent.SelectedIndex == 0) backflowPrevent = 32;
            //累加求和
            value = isLand + resCurrent + invertCurrent + pVProtect + relays + backflowPrevent; 

            // The bits do not overlap, so the sum equals their OR. With the Load defaults (all
            // enabled except backflow) the value is 1+2+4+8+16 = 31, and upData decodes register
            // 0x12 in the same bit order.
            sendCommand(device.deviceData, 0x12, (ushort)value);
        }

        //只能输入数字
        private void txSetPowerLower_KeyPress(object sender, KeyPressEventArgs e) {
            // Shared by txGenerate and txSetPowerLower. Only characters that Char.IsNumber
            // accepts, plus backspace, get through, and the click handlers still check the range
            // of the text.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != '\b') {
              e.Handled = true;
            }
        }

        #endregion

        /// <summary>
        /// Refreshes the current-value boxes from one register read; a count of 0 also loads the
        /// fault table and the version and device info. The timer passes 0.
        /// </summary>
        public void upData(int count) {

            // The masks are in the same order as the text boxes below and as the bits
            // btnLetSet_Click sets, so bit 8 goes to txPvProtect.
            ushort[] maks = { 1, 2, 4, 8, 16, 32 };
            TextBox[] tx = { txIsland, txResCurrent, txInvertCurrent, txPvProtect, txRelays, txBackflowPrevent };
            try {
                // Reads 0x14 = 20 holding registers from address 0. Index 0 is the language, 16
                // the grid standard, 18 the enable mask and 19 the power derating. Any shorter
                // reply is ignored.
                ushort[] values = manag.readHoldingRegisters(device.deviceData, 0x00, 0x14);
                if (values.Length < 20) {
                    return;
                }
                for (int i = 0; i < maks.Length; i++) {
                    // values[18] is register 0x12, the one btnLetSet_Click writes; a mask of 31
                    // shows enable in every box except backflow prevention.
                    if ((values[18] & maks[i]) != 0) {
                        tx[i].Text = R.iString.fensaza_enable;
                    }else {
                        tx[i].Text = R.iString.fensaza_disable;
                    }
                }

                if (values[0] == 0) {
                    txLaguage.Text = R.iString.fensaza_chinese;
                } else {
                    txLaguage.Text = R.iString.fensaza_english;
                }

                // values[19] is register 0x13, the same register btnSetPowerLower_Click writes,
                // shown as its raw number.
                txPowerLower.Text = values[19].ToString();    /* 可编程电力负荷 */
 
                // Codes 0, 1 and 2 match the order of the cbNationCode items (MAX, CQC, TUV).
                // btnSetNationCode_Click writes the combo index directly to register 0x10, so the
                // list order and these codes must stay aligned.
                if (values[16] == 0) {
                    txNationCode.Text = "MAX";
                } else if (values[16] == 1) {
                    txNationCode.Text = "CQC";
                } else if (values[16] == 2) {
                    txNationCode.Text = "TUV";
                } else {
                    txNationCode.Text = "N/A";
                }

                //采集故障
                if (count == 0) {
                    // Both run only after a full 20-register reply, and an exception in faultLoad
                    // skips verAndDeivceInfo.
                    faultLoad();
                    verAndDeivceInfo();
                }
            }catch (Exception ex){
                // Every exception ends here, including the one thrown by Length on a null reply.
                // Only the message is written to the console, and boxes not yet set keep their
                // text.
                Console.Write(ex.Message);
            }

        }

        #region 其他操作

        /// <summary>
        /// Single-register write shared by the set buttons. It shows the success or failure box
        /// itself and returns the result, which the callers shown do not use.
        /// </summary>
        private bool sendCommand(DeviceData devicedata, ushort addr, ushort value) {
            if (manag.writeSingleRegister(devicedata, addr, value)) {
                MessageBox.Show(R.iString.fensaza_setSuccess, R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            } else {
                MessageBox.Show(R.iString.fensaza_setFail, R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }


        /// <summary>
        /// Fills rows 1 to 10 from the cached signals 0x60 to 0x73, read as ten pairs: the even
        /// register holds a fault code and the odd one holds its value.
        /// </summary>
        private void faultLoad() {
            Dictionary<ushort, AnalogSignal> holdingRegisters = device.signalInputRegisters;
            Dictionary<ushort, DigitalSignal> discretes = device.signalDiscreteInputs;

            AnalogSignal ais;
            DigitalSignal ds;

            // col walks from 1 to 3 across a row, then returns to 1 as row advances.
            int row = 1, col = 1; //dataGridView由0行索引开始
            // Trace: if 0x60 holds 5 and 0x61 holds 300, row 1 gets the name for key 4, then 5,
            // then 300, and 0x62 and 0x63 fill row 2.
            for (int i = 0x60; i <= 0x73; i++) {
                // A key missing from the cache leaves ais null, and its first use throws into
                // upData's catch.
                holdingRegisters.TryGetValue((ushort)i, out ais);
                for (int j = 0; j < 2; j++) {
                    // For an even register on the first pass, column 1 gets the name of the
                    // discrete signal keyed by the code minus 1. The second pass (j of 1) writes
                    // the same code into column 2.
                    if (i % 2 == 0 && j == 0) {
                        // Codes outside 1 to 61 leave the name cell blank. The i++ then skips the
                        // paired odd register, so that pair writes nothing into columns 2 and 3,
                        // and the next pair takes the next row.
                        if (ushort.Parse(ais.val) < 1 || ushort.Parse(ais.val) > 61) {
                            dgvFaultLoad.Rows[row].Cells[col].Value = "";
                            row++;
                            i++;
                            break;
                        }
                        discretes.TryGetValue((ushort)(ushort.Parse(ais.val) - 1), out ds);
                        dgvFaultLoad.Rows[row].Cells[col].Value = ds.signal.name;
                    } else if (i % 2 != 0 || j == 1) {
                        // An odd register starts with col at 3, so its value lands in column 3,
                        // and the check below moves on to the next row.
                        dgvFaultLoad.Rows[row].Cells[col].Value = ais.val.ToString();
                    }
                    if (col == 3) {
                        col = 1;
                        row++;
                        break;
                    }
                    col++;
                }
            }
        }

        /// <summary>
        /// Copies every row of dgvFaultLoad, title row included, into a DataTable of strings;
        /// Convert.ToString turns empty cells into empty strings.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e) {
            DataTable dt = new DataTable();
            for (int k = 0; k < dgvFaultLoad.Columns.Count; k++) {   //datagridview导入到datatable
                // The grid columns were added with empty names, so DataTable gives them its
                // default names Column1 to Column4.
                DataColumn dc = new DataColumn(dgvFaultLoad.Columns[k].Name.ToString());
                dt.Columns.Add(dc);
            }
            for (int j = 0; j < dgvFaultLoad.Rows.Count; j++) {
                DataRow dr = dt.NewRow();
                for (int q = 0; q < dgvFaultLoad.Columns.Count; q++) {
                    dr[q] = Convert.ToString(dgvFaultLoad.Rows[j].Cells[q].Value);
                }
                dt.Rows.Add(dr);
            }
            ExportHelper.ExportToSvc(dt, "faultRecord");
        }

        private void verAndDeivceInfo() {
            Dictionary<ushort, AnalogSignal> inputRegisters = device.signalInputRegisters;
            

            // Seven holding registers from 0x02. As used below, index 0 is the brand, 2 the
            // product base, 3 the year, 4 the month and day, and 5 the serial number.
            ushort[] deviceInfo = manag.readHoldingRegisters(device.deviceData, 0x02, 0x07);
            List<ushort> protocol = new List<ushort>();

            AnalogSignal ais;
            // Collects the 28 cached values for 0x8004 to 0x801F. A missing key or a val that is
            // not a number throws into upData's catch.
            for (ushort j = 0x8004; j < 0x8020; j++) {
                inputRegisters.TryGetValue(j, out ais);
                protocol.Add(ushort.Parse(ais.val));
            }
            // A null reply stops here, before any box is changed.
            if (deviceInfo == null || protocol == null)
                return;
            byte[] data = ushortToByte(deviceInfo);
            byte[] protocols = ushortToByte(protocol.ToArray()); 

            // The bytes are big-endian per register. The name comes from 0x8004 to 0x800B, the
            // type from 0x800C to 0x8013 and the factory from 0x8014 to 0x801B, decoded with the
            // system default encoding.
            txtName.Text = Encoding.Default.GetString(protocols, 0, 16);
            txtType.Text = Encoding.Default.GetString(protocols, 16, 16);
            txtFactory.Text = Encoding.Default.GetString(protocols, 32, 16);
            // protocol[24] is register 0x801C in hundredths, so 101 shows as V1.01. The firmware,
            // main-control and monitor numbers from 0x801D, 0x801E and 0x801F are padded to two
            // digits, so 3 shows as V03.
            txtProVer.Text = "V" + (protocol[24] * 0.01).ToString().PadLeft(2,'0');
            txtFirmVer.Text = "V" + protocol[25].ToString().PadLeft(2,'0');
            txtMastVer.Text = "V" + protocol[26].ToString().PadLeft(2,'0');
            txtMonitVer.Text = "V" + protocol[27].ToString().PadLeft(2,'0');

            // Brand is register 0x02 and product base is register 0x04, each shown as two ASCII
            // characters.
            txtBrand.Text = Encoding.ASCII.GetString(data, 0, 2);
            txtProductBase.Text = Encoding.ASCII.GetString(data, 4, 2);
            // Month and day are the high and low bytes of register 0x06, so 0x0C05 gives 12 and
            // 05.
            string month = data[8].ToString().PadLeft(2, '0');
            string day = data[9].ToString().PadLeft(2, '0');
            string serialNumber = deviceInfo[5].ToString().PadLeft(4, '0');
            txtProductDate.Text = string.Format("{0}-{1}-{2}", deviceInfo[3].ToString(), month, day);
            // The machine code is the year, month, day and the serial from register 0x07 padded to
            // four digits; with the bytes above and serial 42 it ends in 12050042.
            txtMachineCode.Text = string.Format("{0}{1}{2}{3}", deviceInfo[3].ToString(), month, day, serialNumber);
        }

        /// <summary>
        /// Splits each value into its high byte and then its low byte, so 0x1234 becomes 0x12, 0x34
        /// and the result is twice the input length; datas only holds the current pair.
        /// </summary>
        private byte[] ushortToByte(ushort[] val) {
            List<byte> byteArray = new List<byte>();
            byte[] datas = new byte[2 * val.Length];
            for (int i = 0; i < val.Length; i++) {
                datas[0] = (byte)(val[i] >> 8);
                datas[1] = (byte)val[i];
                byteArray.Add(datas[0]);
                byteArray.Add(datas[1]);
            }
            return byteArray.ToArray();
        }

        /// <summary>
        /// AutoReset false makes the 500 ms timer fire once, so upData runs a single time after
        /// Load.
        /// </summary>
        private void setTime() {

            time.Elapsed += new ElapsedEventHandler(time_Elapsed);
            time.Interval = 500;//执行间隔时间,单位为毫秒  
            time.AutoReset = false;//设置是执行一次（false）还是一直执行(true)  
            time.Enabled = true;//是否执行System.Timers.Timer.Elapsed事件  
        }

        private void time_Elapsed(object sender, ElapsedEventArgs e) {

            // Elapsed fires on a thread-pool thread. Invoke runs upData on the UI thread, which it
            // needs because it sets control text, and blocks until upData returns.
            this.Invoke(new MethodInvoker(delegate {
                upData(0);
            }));
        }


        #endregion

        private void FormFensaZaSetParam_FormClosing(object sender, FormClosingEventArgs e) {
            // Stops a pending Elapsed if the form closes within the first 500 ms.
            time.Enabled = false;
        }

        /// <summary>
        /// Draws a one-pixel CornflowerBlue outline, and subtracting 1 keeps the right and bottom
        /// lines inside the control; the three handlers below do the same for their grids.
        /// </summary>
        private void dgvVersion_Paint(object sender, PaintEventArgs e) {
            e.Graphics.DrawRectangle(Pens.CornflowerBlue, new Rectangle(0, 0, dgvVersion.Width - 1, dgvVersion.Height - 1));
        }

        private void dgvDeviceInfo_Paint(object sender, PaintEventArgs e) {
            e.Graphics.DrawRectangle(Pens.CornflowerBlue, new Rectangle(0, 0, dgvDeviceInfo.Width - 1, dgvDeviceInfo.Height - 1));
        }

        private void dgvFaultLoad_Paint(object sender, PaintEventArgs e) {
            e.Graphics.DrawRectangle(Pens.CornflowerBlue, new Rectangle(0, 0, dgvFaultLoad.Width - 1, dgvFaultLoad.Height - 1));
        }

        private void dgvControlParam_Paint(object sender, PaintEventArgs e) {
            e.Graphics.DrawRectangle(Pens.CornflowerBlue, new Rectangle(0, 0, dgvControlParam.Width - 1, dgvControlParam.Height - 1));
        }



    }
}
