/*
 * A panel for one inverter: on Load it fills in the name and type, loads a picture, and lays out
 * analog tiles in a 3×4 grid and digital tiles in a 3×2 grid. updateAnalogAndDigit rewrites those
 * tiles by position, walking the signals in the same order and with the same filters. It then
 * raises the static dataRefresh event so the detail windows opened from the "all" labels get the
 * same device. The on, off and more-settings labels pass mInverter to the adapter given through
 * setAdapter. show reuses one cached control while it is alive and bound to the same inverter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Monitor.SubDevice;
using Monitor;
using Model;

namespace QualeRo.Device.Invertor
{
    /// <summary>
    /// Handlers receive the device whose data was just refreshed.
    /// </summary>
    public delegate void dataRefresh(Monitor.Device device);
    public partial class UIRealData : UserControl
    {
        /// <summary>
        /// The one control that show hands out; a disposed control cannot be shown again, so show
        /// builds a new one.
        /// </summary>
        public static UIRealData instance = null;

        /// <summary>
        /// Returns the live instance if it is bound to this inverter; otherwise a new control is
        /// built for it.
        /// </summary>
        public static UIRealData show(Monitor.SubDevice.Invertor inverter)
        {
            if (instance == null || instance.IsDisposed || instance.mInverter != inverter)
                instance = new UIRealData(inverter);

            return instance;
        }

        /// <summary>
        /// Stays null until setAdapter is called; the click handlers test for null, so before that
        /// the buttons do nothing.
        /// </summary>
        private IInvertorAdapter mAdapter;

        /// <summary>
        /// Static, so every subscriber hears every update from any instance. The detail windows
        /// take their handlers off when they close.
        /// </summary>
        public static event dataRefresh dataRefresh;

        /// <summary>
        /// Set once by the constructor; Load and the button handlers read from it.
        /// </summary>
        private Monitor.SubDevice.Invertor mInverter = null;
        /// <summary>
        /// Tiles are stored in the order they were built; updateAnalogAndDigit finds them by index,
        /// so that order must match its own walk over the signals.
        /// </summary>
        List<UIAnologDisplay> analogList = new List<UIAnologDisplay>();
        List<UIDigitalDisplay> digitalList = new List<UIDigitalDisplay>();
        public UIRealData(Monitor.SubDevice.Invertor inverter)
        {
            InitializeComponent();
            mInverter = inverter;

            // Replaces the designer texts with localized strings and sets the colours of the on
            // and off labels.
            initlang();
        }

        private void initlang()
        {
            this.labMore.Text = R.iString.inverter_moreSet;
            this.labMoreAnalog.Text = R.iString.energy_all;
            this.labMoreDigital.Text = R.iString.energy_all;
            this.labDeviceName.Text = R.iString.addDevice_name;
            this.labDeviceType.Text = R.iString.addDevice_type;
            this.labTurnOn.Text = R.iString.device_turn_on;
            this.labTurnOff.Text = R.iString.device_turn_off;
            this.labTurnOff.BackColor = Color.FromArgb(221, 71, 37);
            this.labTurnOn.BackColor = Color.FromArgb(120, 200, 0);
        }

        private void UIRealData_Load(object sender, EventArgs e)
        {
            this.labMoreAnalog.BackColor = Color.FromArgb(47, 146, 204);
            this.labMoreAnalog.ForeColor = Color.FromArgb(255, 255, 255);
            this.labMoreDigital.BackColor = Color.FromArgb(47, 146, 204);
            this.labMoreDigital.ForeColor = Color.FromArgb(255, 255, 255);
            labDeviceNameVal.Text = mInverter.deviceData.name;
            labeDeviceTypeVal.Text = mInverter.deviceType.name;
            // Builds "<startup folder>/protocol/" with a trailing separator, so a file name can be
            // added directly.
            string imageDirectary = new StringBuilder().Append(Application.StartupPath).Append(Path.DirectorySeparatorChar).Append("protocol")
                .Append(Path.DirectorySeparatorChar).ToString();
            // Falls back to device.png when the device type has no image file; if device.png is
            // also missing, Image.FromFile throws.
            if(File.Exists(imageDirectary + mInverter.deviceType.imageName))
                this.pictDevice.Image = Image.FromFile(imageDirectary + mInverter.deviceType.imageName);
            else
            {
                this.pictDevice.Image = Image.FromFile(imageDirectary + "device.png");
            }
            // Builds the tiles during Load, so they exist before updateAnalogAndDigit indexes into
            // the lists.
            showAnalogAndDigit();
        }

        private void showAnalogAndDigit()
        {
            // Both loops follow the dictionary's enumeration order, which updateAnalogAndDigit
            // repeats to find the tiles again.
            Dictionary<ushort, AnalogSignal> analogSignalDic = mInverter.signalInputRegisters;
            Dictionary<ushort, DigitalSignal> digitalSignalDic = mInverter.signalDiscreteInputs;

            int analogRow = 0;
            int analogColumn = 0;
            int digitalRow = 0;
            int digitalColumn = 0;
            foreach (KeyValuePair<ushort, AnalogSignal> item in analogSignalDic)
            {
            	// A signal is shown if it is either displayed or recorded; skipped signals take no
            	// grid slot.
            	if(!item.Value.signal.isDisplay && !item.Value.signal.isRecord){
            		continue;
            	}
                UIAnologDisplay analog = new UIAnologDisplay();
                // The first value always gets its unit added; the "no" unit is handled only in
                // updateAnalogAndDigit.
                analog.setLabelInfo(item.Value.signal.name, item.Value.val + item.Value.signal.unit);
                paneAnalog.Controls.Add(analog);
                // Every branch below works out to x = column × 206 (160 + 46) and y = row × 45;
                // for example, column 2, row 1 is placed at (412, 45).
                analogList.Add(analog);
                //(0,0) (160 column union,45 row union)
                if (analogRow == 0 && 0 == analogColumn)
                    analog.Location = new System.Drawing.Point(0, 0);
                else
                    if (analogRow == 0 && 0 != analogColumn)
                        analog.Location = new System.Drawing.Point(analogColumn * 160 + analogColumn * 46, 0);
                    else
                        if (analogRow != 0 && 0 == analogColumn)
                            analog.Location = new System.Drawing.Point(0, analogRow * 45);
                        else
                            analog.Location = new System.Drawing.Point(analogColumn * 160 + analogColumn * 46, analogRow * 45);

                //行的移动
                if (3 == ++analogColumn)
                {
                    // The row advances after the third column, and the loop ends when the fourth
                    // row is complete, so at most 12 analog tiles are built.
                    if (4 == ++analogRow)
                    {
                        break;
                    }
                    // The column is reset only when another row follows.
                    analogColumn = 0;

                }
            }
            foreach (KeyValuePair<ushort, DigitalSignal> item in digitalSignalDic)
            {
            	// Only alert signals that are not reserved become tiles.
            	if(item.Value.signal.isReserve || !item.Value.signal.isAlert){
					continue;
				}
                UIDigitalDisplay digital = new UIDigitalDisplay();
                // Every digital tile starts in the ok state; updates switch it to fault.
                digital.setLabeInfo(item.Value.signal.name, Properties.Resources.ok);
                panDigital.Controls.Add(digital);
                digitalList.Add(digital);
                // Same 206-pixel column step as the analog grid, with 35-pixel rows.
                digital.Location = new System.Drawing.Point(digitalColumn * 160 + digitalColumn * 46, digitalRow * 35);
                //行的移动
                if (3 == ++digitalColumn)
                {
                    // Stops after two rows of three, so there are at most six digital tiles.
                    if (2 == ++digitalRow)
                    {
                        break;
                    }
                    digitalColumn = 0;
                }
            }
        }

        //定时刷新控件显示的数据
        public void updateAnalogAndDigit(Monitor.Device device)
        {
            int analogIndex = 0;
            int digitalIndex = 0;
            // Reads the signals of the device argument, while the tiles were built from mInverter;
            // the indexes line up only when both carry the same signals with the same flags in the
            // same order.
            Dictionary<ushort, AnalogSignal> analogSignalDic = device.signalInputRegisters;
            Dictionary<ushort, DigitalSignal> digitalSignalDic = device.signalDiscreteInputs;
            List<DigitalSignal> alarmInfoList = new List<DigitalSignal>();

            // Walks the signals in the same order and with the same filter as showAnalogAndDigit,
            // so analogIndex maps each signal back to its tile.
            foreach (KeyValuePair<ushort, AnalogSignal> item in analogSignalDic)
            {
            	if(!item.Value.signal.isDisplay && !item.Value.signal.isRecord){
            		continue;
            	}
            	// When connected, the real value is shown; otherwise a unitless signal is blank
            	// and the rest show 0 with their unit, for example "0V" for unit "V".
            	if (device.connectState == Model.SolarType.EDeviceConnectState.CONNECT_SUCCESS)
            	{
            	  // The unit "no" means the value is shown without any unit text.
            	  if(item.Value.signal.unit == "no")
            	  {
            	  	analogList[analogIndex].setLabelInfo(item.Value.signal.name, item.Value.val);
            	  }else{
            	  	analogList[analogIndex].setLabelInfo(item.Value.signal.name, item.Value.val + item.Value.signal.unit);
            	  }
            	}else{
            	  if(item.Value.signal.unit == "no")
            	  {
            	  	analogList[analogIndex].setLabelInfo(item.Value.signal.name, string.Empty);
            	  }else{
            	  	analogList[analogIndex].setLabelInfo(item.Value.signal.name, 0 + item.Value.signal.unit);
            	  }
            	}
                // Stops at 12, the most tiles showAnalogAndDigit can build.
                if (12 == ++analogIndex)
                {
                    break;
                }
            }
            // First pass: signals with value 1 take the top slots, shown as fault only while
            // connected; values other than 0 or 1 are skipped by both passes.
            foreach (KeyValuePair<ushort, DigitalSignal> item in digitalSignalDic)
            {
            	if(item.Value.signal.isReserve || !item.Value.signal.isAlert){
					continue;
				}
                if (1 == item.Value.val)
                {
                    if (device.connectState == Model.SolarType.EDeviceConnectState.CONNECT_SUCCESS)
                        digitalList[digitalIndex].setLabeInfo(item.Value.signal.name, Properties.Resources.fault);
                    else
                        digitalList[digitalIndex].setLabeInfo(item.Value.signal.name, Properties.Resources.ok);
                    // Six is the size of the digital grid.
                    if (6 == ++digitalIndex)
                    {
                        break;
                    }
                }
            }
            // Second pass: signals with value 0 fill the remaining slots as ok. For example, if 2
            // of 8 signals are 1, slots 0–1 hold those two and slots 2–5 hold the first four
            // zeros, so a slot may show a different signal than before.
            foreach (KeyValuePair<ushort, DigitalSignal> item in digitalSignalDic)
            {
                // Tested before the filter, so when the first pass filled all six slots, no
                // further signal is looked at.
                if (6 == digitalIndex)
                {
                    break;
                }
            	if(item.Value.signal.isReserve || !item.Value.signal.isAlert){
					continue;
				}
                if (0 == item.Value.val)
                {
                    //正常
                    digitalList[digitalIndex].setLabeInfo(item.Value.signal.name, Properties.Resources.ok);
                    if (6 == ++digitalIndex)
                    {
                        break;
                    }
                }
            }
            // Raised after the tiles are updated; every detail window that has subscribed receives
            // this device.
            if (dataRefresh != null)
                dataRefresh(device);
        }

        /// <summary>
        /// 画虚线
        /// </summary>
        private void drawDottLine()
        {
            // Draws through CreateGraphics on each Paint, and the using blocks dispose the
            // graphics object and the pen every time.
            using (Graphics g = this.CreateGraphics())
            using (Pen p = new Pen(Color.FromArgb(204, 204, 204), 1))
            {
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                // y = 215 lies in the gap between paneAnalog (which ends at 171) and panDigital
                // (which starts at 221).
                g.DrawLine(p, new System.Drawing.Point(175, 215), new System.Drawing.Point(770, 215));
            }
        }

        private void pictDevice_Paint(object sender, PaintEventArgs e)
        {
            // A 1-pixel grey solid border on all four sides of the picture.
            ControlPaint.DrawBorder(e.Graphics, this.pictDevice.ClientRectangle,
                        Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid,
                        Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid,
                        Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid,
                        Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid);
        }

        private void UIRealData_Paint(object sender, PaintEventArgs e)
        {
            drawDottLine();
        }

        private void labMoreAnalog_Click(object sender, EventArgs e)
        {
           // Opens the detail window for this control's inverter.
           FormDetailDeviceInfo dlg= FormDetailDeviceInfo.show(mInverter);
           // The dialog's handler is taken off before it is added, so repeated clicks leave one
           // subscription.
           UIRealData.dataRefresh -= new dataRefresh(dlg.updateData);
           UIRealData.dataRefresh += new dataRefresh(dlg.updateData);
        }

        private void labMoreDigital_Click(object sender, EventArgs e)
        {
            FormDetailStateInfo dlg = FormDetailStateInfo.show(mInverter);
            // Removes the handler, then adds it, so repeated clicks leave only one subscription.
            UIRealData.dataRefresh -= new dataRefresh(dlg.updateData);
            UIRealData.dataRefresh += new dataRefresh(dlg.updateData);
        }
        /// <summary>
        /// Shared by labMore, labMoreAnalog and labMoreDigital; it sets the cursor of the whole
        /// control, and MouseLeave puts it back.
        /// </summary>
        private void labMoreAnalog_MouseMove(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }
        private void labMoreAnalog_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        public void setAdapter(IInvertorAdapter a)
        {
            // The argument is dereferenced at once, so a null adapter throws here.
            mAdapter = a;
            // Each button's visibility comes from a fresh getControlUIInfo call on the adapter.
            labTurnOn.Visible = mAdapter.getControlUIInfo().C1;
            labTurnOff.Visible = mAdapter.getControlUIInfo().C2;
            labMore.Visible = mAdapter.getControlUIInfo().C3;
        }

        private void labTurnOn_Click(object sender, EventArgs e)
        {
            // Both the inverter and the adapter must be set; otherwise the click does nothing.
            if ((null != mInverter) && (null != mAdapter))
            {
                mAdapter.openInvertor(mInverter);
            }
        }

        private void labTurnOff_Click(object sender, EventArgs e)
        {
            // Same guard as turning on; the adapter carries out the shutdown for mInverter.
            if ((null != mInverter) && (null != mAdapter))
            {
                mAdapter.closeInvertor(mInverter);
            }
        }

        private void labMore_Click(object sender, EventArgs e)
        {
            // Opens the adapter's control panel only after setAdapter has been called.
            if ((null != mInverter) && (null != mAdapter))
            {
                mAdapter.openInvertorControlPanel(mInverter);
            }
        }
    }
}
