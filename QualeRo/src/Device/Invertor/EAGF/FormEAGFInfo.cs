/*
 * Builds the settings window for one off-grid inverter and sends each chosen command to it through
 * the shared MonitorManager. The constructor lays out the controls, then fills the
 * product-information grid and the system-page combo boxes; the combo boxes must be filled before
 * a Set button reads their SelectedIndex. Each Set button checks its radio buttons in order and
 * sends one register write for the first checked choice, or sends nothing and shows no message
 * when none is checked. Every write ends in a success or failure message box, and the time button
 * also reads the clock back.
 */
using System;
using System.Windows.Forms;
using Model;
using Monitor;
using static Model.R;

namespace QualeRo.Device.Invertor.EAGF
{
    /// <summary>
    /// 离网逆变器信息界面
    /// </summary>
    public partial class FormEAGFInfo : Form
    {
        /// <summary>
        /// Process-wide instance from getInstance; every register read and write here goes through
        /// it with this device's deviceData.
        /// </summary>
        MonitorManager manag = MonitorManager.getInstance();
        Monitor.Device device;

        public FormEAGFInfo(Monitor.Device device)
        {
            InitializeComponent();

            this.device = device;
            // Runs after InitializeComponent because both helpers add to controls created there.
            dgvInfo_Initialize();
            tab2ParamLoad();
 
        }


        /// <summary>
        /// 操作成功或失败的提示框
        /// </summary>
        /// <param name="flg">成功或失败标志</param>
        private void remingInfo(bool flg)
        {
            // Takes no part in the write itself; it only turns the boolean a register call
            // returned into a message box.
            if (flg)
                MessageBox.Show(iString.fensaza_setSuccess, iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                MessageBox.Show(iString.fensaza_setFail, iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Error);
            
        }

        /// <summary>
        /// 按钮确定按钮 ，用于参数设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //电池测试一分钟	0001h	选项指控制测试命令选项为该选项时，置“0001H”
            if (radTestOneMiute.Checked)
            {
                // Test and clear choices write 0xFFFF to their own register; only the two delay
                // choices below send a user value.
                if (manag.writeSingleRegister(device.deviceData, 0x0001, 0xFFFF))
                    remingInfo(true);
                else 
                    remingInfo(false);

            }
            //电池低压测试 0002h	选项指控制测试命令选项为该选项时，置“0002H”
            else if (radlowTest.Checked)
            {
                if (manag.writeSingleRegister(device.deviceData, 0x0002, 0xFFFF))
                    remingInfo(true);
                else
                    remingInfo(false);
            }
            //取消测试命令	0004h	选项指控制测试命令选项为该选项时，置“0004H”
            else if (radCancelTest.Checked)
            {
                if (manag.writeSingleRegister(device.deviceData, 0x0004, 0xFFFF))
                    remingInfo(true);
                else
                    remingInfo(false);
            }
            //清除倒计时关机	0005h	选项指控制参数选项为该选项时，置“0005H”
            else if (radCanelTurnOff.Checked)
            {
                if (manag.writeSingleRegister(device.deviceData, 0x0005, 0xFFFF))
                    remingInfo(true);
                else
                    remingInfo(false);
            }
            //倒计时关闭逆变器	0007h	选项指控制参数选项为该选项时，置“0007H”
            else if (radTurnOffInv.Checked)
            {
                // The NumericUpDown is limited to 0..99, so the decimal cast to ushort always
                // fits.
                if (manag.writeSingleRegister(device.deviceData, 0x0007, (ushort)DelayTurnOffVal.Value))
                    remingInfo(true);
                else
                    remingInfo(false);
            }
            //延时启动逆变器	0008h	选项指控制参数选项为该选项时，置“0008H”
            else if (radDelayTurnONInv.Checked)
            {
                if (manag.writeSingleRegister(device.deviceData, 0x0008, (ushort)delayTurnOnVal.Value))
                    remingInfo(true);
                else
                    remingInfo(false);
            }
        }
        /// <summary>
        /// tab2系统配置页，控件初始化
        /// </summary>
        private void tab2ParamLoad()
        {

            cmbProtoalTypeVal.Items.Add("RTU模式");
            cmbProtoalTypeVal.Items.Add("ASCII模式");

            cmbParityBitVal.Items.Add("无校验");
            cmbParityBitVal.Items.Add("偶校验");
            cmbParityBitVal.Items.Add("奇校验");

            cmbStopBitVal.Items.Add("1");
            cmbStopBitVal.Items.Add("2");

            // Baud items come from the designer (1200, 2400, 4800, 9600), so index 1 selects 2400;
            // the other three lists get their items just above.
            cmbBaute.SelectedIndex = 1;
            cmbProtoalTypeVal.SelectedIndex = 0;
            cmbParityBitVal.SelectedIndex = 0;
            cmbStopBitVal.SelectedIndex = 0;

        }

        /// <summary>
        /// 按钮确定按钮，用于设置系统通讯参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetSystemVal_Click(object sender, EventArgs e)
        {
            
            //手动设置设备通讯地址	
            if (radAddr.Checked)
            {
                // mumAddrVal is limited to 1..247, so the address is sent unchanged.
                if (manag.writeSingleRegister(device.deviceData, 0x0009, (ushort)mumAddrVal.Value))
                    remingInfo(true);
                else
                    remingInfo(false);
            }
            //手动设置设备通讯波特率	
            else if (radBauate.Checked)
            {
                // The register takes a 1-based code, not the rate: 1200 is sent as 1 and 9600
                // (index 3) as 4.
                if (manag.writeSingleRegister(device.deviceData, 0x000A, (ushort)(cmbBaute.SelectedIndex + 1)))
                    remingInfo(true);
                else
                    remingInfo(false);
            }
            //设置 MODBUS 协议模式（RTU 或 ASCII 模式）
            else if (radProtoalType.Checked)
            {
                // The index is sent as the code: RTU is 0, ASCII is 1; a combo box with no
                // selection gives -1, which the cast turns into 65535.
                if (manag.writeSingleRegister(device.deviceData, 0x000B, (ushort)cmbProtoalTypeVal.SelectedIndex))
                    remingInfo(true);
                else
                    remingInfo(false);
            }
            //设置检验位
            else if (radParityBit.Checked)
            {
                // None, even and odd parity are sent as 0, 1 and 2.
                if (manag.writeSingleRegister(device.deviceData, 0x000C, (ushort)cmbParityBitVal.SelectedIndex))
                    remingInfo(true);
                else
                    remingInfo(false);
            }
            //设置停止位
            else if (radStopBit.Checked)
            {
                // Stop bits "1" and "2" are sent as 0 and 1, not as their shown values.
                if (manag.writeSingleRegister(device.deviceData, 0x000D, (ushort)cmbStopBitVal.SelectedIndex))
                    remingInfo(true);
                else
                    remingInfo(false);
            }
            //清空记录数据
            else if (radClearDataRecord.Checked)
            {
                // A clear command writes 0xFFFF to its own register, as the test and control
                // choices do.
                if (manag.writeSingleRegister(device.deviceData, 0x0015, 0xFFFF))
                    remingInfo(true);
                else
                    remingInfo(false);
            }
            //清空发电量数据
            else if (radClearEnergyData.Checked)
            {
                // Clearing energy data uses register 0x0016, next to the record-clear register
                // 0x0015.
                if (manag.writeSingleRegister(device.deviceData, 0x0016, 0xFFFF))
                    remingInfo(true);
                else
                    remingInfo(false);
            }
        }
        /// <summary>
        /// 系统页面,时间设置按钮 事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTimeSet_Click(object sender, EventArgs e)
        {

            // Six fields in year, month, day, hour, minute, second order, matching the six
            // consecutive registers written from 0x000F.
            ushort[] timeArr ={ (ushort)setDateTime.Value.Year, (ushort)setDateTime.Value.Month, (ushort)setDateTime.Value.Day,
                          (ushort)setDateTime.Value.Hour, (ushort)setDateTime.Value.Minute, (ushort)setDateTime.Value.Second};

            ushort[] deviceTime;
           
            // All six registers are written in one call; on failure the read-back is skipped and
            // the text box keeps its old value.
            if (manag.writeMultipleRegisters(device.deviceData, 0x000F, timeArr))
            {
                remingInfo(true);
                // The success message is shown before this read; the text box changes only when
                // exactly six values come back.
                deviceTime = manag.readHoldingRegisters(device.deviceData, 0x000F, 6);
                if (deviceTime != null && deviceTime.Length == 6)
                {
                    // Values are printed without zero padding, so month 3 and minute 7 appear as
                    // "3" and "7".
                    txtDeviceCurrentDate.Text = String.Format("{0}-{1}-{2} {3}:{4}:{5}",deviceTime[0], deviceTime[1],
                                deviceTime[2],deviceTime[3], deviceTime[4],deviceTime[5]);
                }


            }
            else
                remingInfo(false);



        }

        /// <summary>
        /// 设备信息datagridview初始化
        /// </summary>
        void dgvInfo_Initialize()
        {
            //数据网格样式初始化
            dgvInfo.Columns.Add("value1", "");
            dgvInfo.Columns.Add("value2", "");
            // Widths 250 and 300 total 550, wider than the 510-pixel grid whose scroll bars are
            // off.
            dgvInfo.Columns[0].Width = 250;
            dgvInfo.Columns[1].Width = 300;

            DataGridViewRow dataGridViewRow = null;
            //加载空行，并设置行高度
            for (int i = 0; i < 6; i++)
            {
                // Each row gets one cell cloned from each column's template, so every row has
                // exactly two cells.
                dataGridViewRow = new DataGridViewRow();
                foreach (DataGridViewColumn col in dgvInfo.Columns)
                    dataGridViewRow.Cells.Add(col.CellTemplate.Clone() as DataGridViewCell);

                dgvInfo.Rows.Add(dataGridViewRow);
                // Six rows of height 32 make 192 pixels, the grid's designed height.
                dgvInfo.Rows[i].Height = 32;
            }

            // Row 0 is a blue band with no text; rows 1 to 5 hold labels in column 0, and column 1
            // stays empty here.
            dgvInfo.Rows[0].DefaultCellStyle.BackColor = System.Drawing.Color.DodgerBlue;
            dgvInfo.Rows[1].Cells[0].Value = "产品类型";
            dgvInfo.Rows[2].Cells[0].Value = "产品规格型号";
            dgvInfo.Rows[3].Cells[0].Value = "充电电流等级";
            dgvInfo.Rows[4].Cells[0].Value = "通讯板版本号";
            dgvInfo.Rows[5].Cells[0].Value = "控制板版本号";

            dgvInfo.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

    }
}
