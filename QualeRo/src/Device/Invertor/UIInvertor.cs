/*
 * Shows one inverter's dashboard: three value tiles, a system-state box with connection and
 * warning icons, CO2 and SO2 figures, and a lower panel that switches between a power-curve view
 * and a real-time data view. createInstance builds the control and picks an IInvertorAdapter from
 * the protocol id. Each solarRefresh runs the overridable refresh hooks and raises the static
 * dsolarRefresh event. Then, when an adapter is set and the device is an Invertor, it asks the
 * adapter for a BaseInfo and setBaseInfo writes its four strings to the labels. The constructor
 * always starts on the power-curve view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Monitor;
using Model;

using QualeRo.Util;
using QualeRo;
using Monitor.SubDevice;
using QualeRo.Device;
namespace QualeRo.Device.Invertor
{
    public partial class UIInvertor : CSolarBase
    {
        /// <summary>
        /// The power-curve view last placed in lineAndData. It stays referenced after switching to
        /// real data, so refreshPowerChart keeps refreshing it.
        /// </summary>
        private UIPowerLine powerLine = null;
        /// <summary>
        /// Null until the real-data tab is first opened, and refreshDeviceInfo updates it only once
        /// it exists.
        /// </summary>
        private UIRealData realData = null;

        /// <summary>
        /// Chooses between constructing a UIRealData and taking UIRealData.show in
        /// labRealData_Click; realLineLoad sets it back to true.
        /// </summary>
        private bool realDataFirstLoad = true;

        /// <summary>
        /// Static, so a subscriber receives the device of every UIInvertor instance after each of
        /// their refreshes.
        /// </summary>
        public static event dSolarRefresh dsolarRefresh;
        /// <summary>
        /// createInstance sets this through setAdapter after the constructor has run. It stays null
        /// for protocol ids without an adapter, which skips the adapter step of solarRefresh.
        /// </summary>
        private IInvertorAdapter mAdapter;

        /// <summary>
        /// The order matters: the controls must exist before initlang and setupView touch them, and
        /// realLineLoad then fills lineAndData with the power-curve view.
        /// </summary>
        public UIInvertor(int deviceId):base(deviceId)
        {            
            InitializeComponent();
            initlang();
            setupView();
            realLineLoad();
        }

        void initlang()
        {            
            // Protocol id 10 gets a fixed power caption instead of the resource string. Every
            // other caption, and the four reading placeholders, come from R.iString.
            if (device.deviceType.protocolId != 10)
                labActivePower.Text = R.iString.inverter_activePower;
            else
                labActivePower.Text = "PV 功率"; //PV-Power
            labSystem.Text = R.iString.inverter_systemState;
            labDayEnergy.Text = R.iString.inverter_dayGernerat;
            labTotalEnergy.Text = R.iString.inverter_totalGenerat;
            labRealLine.Text = R.iString.inverter_todayPowerLine;
            labRealData.Text = R.iString.inverter_realTImeData;
            labCO2Reduc.Text = R.iString.main_mitigation;
            labSO2Reduce.Text = R.iString.main_mitigation;

            labSystemState.Text = R.iString.inverter_reading;
            labActiveValue.Text = R.iString.inverter_reading;
            labDayEnergyVal.Text = R.iString.inverter_reading;
            labTotalEnergyVal.Text = R.iString.inverter_reading;
        }

        /// <summary>
        /// Gives each tile's caption and value label the same background colour, replacing the
        /// white set in the designer. It also colours the state and reduction texts green.
        /// </summary>
        void setupView() { 
            //label
            labActivePower.BackColor = System.Drawing.Color.FromArgb(120, 216, 48);
            labDayEnergy.BackColor = System.Drawing.Color.FromArgb(47, 146, 204);
            labTotalEnergy.BackColor = System.Drawing.Color.FromArgb(242, 180, 53);

            //value label
            labActiveValue.BackColor = System.Drawing.Color.FromArgb(120, 216, 48);
            labDayEnergyVal.BackColor = System.Drawing.Color.FromArgb(47, 146, 204);
            labTotalEnergyVal.BackColor = System.Drawing.Color.FromArgb(242, 180, 53);

            //bottom label color
            labSystemState.ForeColor = System.Drawing.Color.FromArgb(45, 204, 112);
            labCO2ReduceVal.ForeColor = System.Drawing.Color.FromArgb(45, 204, 112);
            labSO2ReduceVal.ForeColor = System.Drawing.Color.FromArgb(45, 204, 112);
        }

        //Factory method
        static public UIInvertor createInstance(int protocolId, int deviceId)
        {
            UIInvertor instance = null;
            // Each id or pair of ids maps to one adapter type; for example, protocolId 411 builds
            // the control and sets EAPV.Adapter50K. Any other id yields a control with no adapter,
            // whose value labels keep the reading text unless a subclass fills them.
            if (protocolId == 1 || protocolId == 410)
            {
                instance = new UIInvertor(deviceId);
                instance.setAdapter(new EAPV.Adapter());
            }
            else if (protocolId == 411)
            {
                instance = new UIInvertor(deviceId);
                instance.setAdapter(new EAPV.Adapter50K());
            }      
            else if (protocolId == 2)
            {
                instance = new UIInvertor(deviceId);
                instance.setAdapter(new FENSAZA.Adapter());
            }
            else if (protocolId == 5 || protocolId == 9)
            {
                instance = new UIInvertor(deviceId);
                instance.setAdapter(new EAKTF.Adapter());
            }
            else if (protocolId == 7)
            {
            	instance = new UIInvertor(deviceId);
            	instance.setAdapter(new FENSAZA_ori.Adapter());
            }
            else if (protocolId == 10)
            {
                instance = new UIInvertor(deviceId);
                instance.setAdapter(new EAGF.Adapter());
            }
            else if (protocolId == 421)
            {
                instance = new UIInvertor(deviceId);
                instance.setAdapter(new EAGF33.Adapter());
            }
            else if (protocolId == 100)
            {
            	instance = new UIInvertor(deviceId);
            	instance.setAdapter(new OMNK.Adapter());
            }
			else if (protocolId == 40)
            {
            	instance = new UIInvertor(deviceId);
            	instance.setAdapter(new EA3KHD.Adapter());
            }
            else if (protocolId == 401)
            {
            	instance = new UIInvertor(deviceId);
            	instance.setAdapter(new BaseInverterAdapter());
            }
            else                
                instance = new UIInvertor(deviceId);
            return instance;
        }

        /// <summary>
        /// Returns early with nothing updated when device is null. The event is raised before the
        /// adapter values are written to the labels.
        /// </summary>
        public override void  solarRefresh()
        {
            base.solarRefresh();
            if (null == device)
            {
                return;
            }

            bool b = (device.connectState == SolarType.EDeviceConnectState.CONNECT_SUCCESS);

            refreshBaseInfo(device);
            refreshPowerChart();
            refreshDeviceInfo(device);
            refreshStates(device);

            if (UIInvertor.dsolarRefresh != null)
                UIInvertor.dsolarRefresh(device);

            ///////refresh 脱皮逆变器
            if (mAdapter != null && device is Monitor.SubDevice.Invertor)
            {
                // The is check above guards this cast. The adapter returns ready-formatted display
                // strings, which setBaseInfo shows as they are.
                BaseInfo info = mAdapter.refreshBaseInfo((Monitor.SubDevice.Invertor)device);
                setBaseInfo(info.P1, info.P2, info.P3, info.P4);
            } 
            
        }

        protected virtual void refreshBaseInfo(Monitor.Device device) { 

        }

        protected virtual void refreshStates(Monitor.Device device) { 
            
        }

        /// <summary>
        /// Skips the refresh while disconnected or before any power-curve view exists. It reads
        /// device without a null check, relying on solarRefresh having already returned for a null
        /// device.
        /// </summary>
        protected virtual void refreshPowerChart() {
            if (powerLine != null && device.connectState == SolarType.EDeviceConnectState.CONNECT_SUCCESS)
                powerLine.refreshPower(deviceId);
        }

        /// <summary>
        /// Updates the real-data view if one exists, then rebuilds the warning icon from scratch on
        /// each call. The icon is hidden first and shown only when some discrete input that is not
        /// reserve and is an alert has value 1. Example: for inputs {reserve alert = 1, alert = 0,
        /// alert = 1}, the first is skipped, the second is ignored, and the third shows the icon
        /// and ends the loop.
        /// </summary>
        protected virtual void refreshDeviceInfo(Monitor.Device device) {
            //合路数据           
            Dictionary<ushort, DigitalSignal> diss = device.signalDiscreteInputs;

            //判断实时数据是否创建
            if (realData != null)
            {              
                realData.updateAnalogAndDigit(device);
            }

            this.labWarn.Visible = false;
            labWarn.Image = null;

            foreach (KeyValuePair<ushort, DigitalSignal> kv in diss)
            {
                if (kv.Value.signal.isReserve)
                    continue;

                if (!kv.Value.signal.isAlert)
                    continue;

                if (1 == kv.Value.val)
                {
                    this.labWarn.Visible = true;
                    this.labWarn.Image = Properties.Resources.ico_warning;
                    break;
                }
            }
        }

        #region 脱皮统一接口

        /// <summary>
        /// Display strings that an adapter returns. setBaseInfo maps P1 to system state, P2 to day
        /// energy, P3 to total energy and P4 to power.
        /// </summary>
        public class BaseInfo { 
            /// <summary>
            /// 系统状态
            /// </summary>
            private string p1;
            public string P1
            {
                get { return p1; }
                set { p1 = value; }
            }
            /// <summary>
            /// 日发电量
            /// </summary>
            private string p2;
            public string P2
            {
                get { return p2; }
                set { p2 = value; }
            }
            /// <summary>
            /// 总发电量
            /// </summary>
            private string p3;
            public string P3
            {
                get { return p3; }
                set { p3 = value; }
            }
            /// <summary>
            /// 功率
            /// </summary>
            private string p4;
            public string P4
            {
                get { return p4; }
                set { p4 = value; }
            }

            /// <summary>
            /// Starts every value as an empty string rather than null.
            /// </summary>
            public BaseInfo() { 
                P1="";P2="";P3="";P4="";
            }
        }

        public class BaseControl
        {
            /// <summary>
            /// 是否可启动逆变器
            /// </summary>
            private bool c1;
            public bool C1
            {
                get { return c1; }
                set { c1 = value; }
            }

            /// <summary>
            /// 是否可停止逆变器
            /// </summary>
            private bool c2;
            public bool C2
            {
                get { return c2; }
                set { c2 = value; }
            }

            /// <summary>
            /// 是否可最大功率追踪
            /// </summary>
            private bool c3;
            public bool C3
            {
                get { return c3; }
                set { c3 = value; }
            }

            /// <summary>
            /// The arguments fill C1, C2 and C3 in that order, matching the capability comments
            /// above.
            /// </summary>
            public BaseControl(bool c1, bool c2, bool c3)
            {
                C1 = c1; C2 = c2; C3 = c3;
            }
        }
        /// <summary>
        /// This adapter is also handed to each real-data view in labRealData_Click, so call it
        /// before that tab is opened if the view should get a non-null adapter.
        /// </summary>
        public void setAdapter(IInvertorAdapter a) { 
            mAdapter = a;
        }


        #endregion

        #region basic info

        /// <summary>
        /// Writes the values only while connected. Otherwise it shows zero placeholders, the error
        /// icon and the no-device text.
        /// </summary>
        protected void setBaseInfo( string p1, string p2, string p3, string p4) {
            if (device.connectState == SolarType.EDeviceConnectState.CONNECT_SUCCESS)
            {
                labSystemState.Text = p1;
                labDayEnergyVal.Text = p2;
                labTotalEnergyVal.Text = p3;
                labActiveValue.Text = p4;

                //environmental
                labCO2ReduceVal.Text = SolarReduce.getDailyReduceCO2(double.Parse(p3.Remove(p3.Length - 3)));
                labSO2ReduceVal.Text = SolarReduce.getDailyReduceSO2(double.Parse(p3.Remove(p3.Length - 3)));

                pictConectState.Image = Properties.Resources.ico_ok;
            }
            else
            {
                labSystemState.Text = "0kWh";

                labDayEnergyVal.Text = "0kWh";
                labTotalEnergyVal.Text = "0kWh";

                labActiveValue.Text = "0kW";
                labCO2ReduceVal.Text = "0.00t";
                labSO2ReduceVal.Text = "0.00t";
                pictConectState.Image = Properties.Resources.ico_error;

                // Assigned last, so in the disconnected state this resource text is what the state
                // label shows, not "0kWh".
                labSystemState.Text = R.iString.devicetype_NONE;
            }
        }

        #endregion

        /// <summary>
        /// Draws a 1-pixel light-grey solid border on all four sides of the state box on every
        /// repaint.
        /// </summary>
        private void panSysState_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, panSysState.ClientRectangle
                , Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid
                , Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid 
                , Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid
                , Color.FromArgb(204, 204, 204), 1, ButtonBorderStyle.Solid); 

        }
        /// <summary>
        /// Also the Click handler of labWarn, so clicking the warning icon opens the real-data
        /// view. Swaps the tab images and colours, hides chartControl1 and replaces the panel
        /// contents. device must be an Invertor here, or the casts throw.
        /// </summary>
        private void labRealData_Click(object sender, EventArgs e)
        {
            labRealLine.Image = Properties.Resources.btn_normal;
            labRealLine.ForeColor = Color.FromArgb(102, 102, 102);
            labRealData.Image = Properties.Resources.btn_active;
            labRealData.ForeColor = Color.FromArgb(255, 255, 255);
          
            chartControl1.Visible = false;

            lineAndData.Controls.Clear();
           
            // The first click constructs the real-data view; later clicks take UIRealData.show,
            // which hands out a view bound to this panel's inverter.
            if (realDataFirstLoad)
            {
                realData = new UIRealData((Monitor.SubDevice.Invertor)device);
                realDataFirstLoad = false;
            }
            else
            {
                realData = UIRealData.show((Monitor.SubDevice.Invertor)device);
            }
            // Runs on every click, so a view obtained from UIRealData.show also gets the current
            // adapter.
            realData.setAdapter(mAdapter);

            realData.Dock = DockStyle.Fill;
            lineAndData.Controls.Add(realData);  
          
        }

        /// <summary>
        /// Unlike realLineLoad, this takes the view from UIPowerLine.show instead of constructing
        /// one. The result is stored so that refreshPowerChart refreshes this view.
        /// </summary>
        private void labRealLine_Click(object sender, EventArgs e)
        {
            labRealLine.Image = Properties.Resources.btn_active;
            labRealLine.ForeColor = Color.FromArgb(255, 255, 255);
            labRealData.Image = Properties.Resources.btn_normal;
            labRealData.ForeColor = Color.FromArgb(102, 102, 102);
            
            lineAndData.Controls.Clear();
            powerLine = UIPowerLine.show(deviceId);
            powerLine.Dock = DockStyle.Fill;
            lineAndData.Controls.Add(powerLine);
        }

        private void realLineLoad()
        {
            // Resets the flag so the next real-data click constructs a fresh UIRealData.
            realDataFirstLoad = true;
            labRealLine.Image = Properties.Resources.btn_active;
            labRealLine.ForeColor = Color.FromArgb(255, 255, 255);
            labRealData.Image = Properties.Resources.btn_normal;
            labRealData.ForeColor = Color.FromArgb(102, 102, 102);

            lineAndData.Controls.Clear();
            powerLine = new UIPowerLine(deviceId);
            powerLine.Dock = DockStyle.Fill;
            lineAndData.Controls.Add(powerLine);
        }

        /// <summary>
        /// Changes the cursor of the whole control, not just the label, while the pointer is over
        /// the warning icon; MouseLeave restores the default.
        /// </summary>
        private void labWarn_MouseMove(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void labWarn_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
    
    }
}
