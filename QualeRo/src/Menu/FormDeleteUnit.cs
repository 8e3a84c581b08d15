/*
 * Confirmation dialog for deleting one unit, optionally together with the devices assigned to it.
 * The constructor keeps the unit and swaps the designer texts for localized ones. Clicking OK
 * reads the checkbox and takes one of two delete paths. Each path calls the DAO first and only
 * then changes the device list held by MonitorManager. Success sets DialogResult to OK, which
 * closes a dialog shown modally. Failure shows an error and leaves the dialog open, so the user
 * can retry or cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Model;
using Monitor;
using QualeRo.Util;

namespace QualeRo.Menu
{
    /// <summary>
    /// 删除分区弹框
    /// </summary>
    public class FormDeleteUnit : Form
    {
        private Button btOK;
        private Button btCancel;
        private Label lbMessage;
        private CheckBox cbDeleteDevice;
        /// <summary>
        /// The unit being deleted. Only its id is read, both for the DAO calls and to match devices
        /// by deviceData.unitId.
        /// </summary>
        private UnitData mUnitData;
        /// <summary>
        /// Backing field for IsDeleteDevicesInUnit. It stays false until OK is clicked.
        /// </summary>
        private bool deleteDevicesInUnit;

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
        /// Neither button has a DialogResult set here, so the dialog closes only when the click
        /// handlers assign one.
        /// </summary>
        private void InitializeComponent()
        {
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbMessage = new System.Windows.Forms.Label();
            this.cbDeleteDevice = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(116, 73);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 0;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(204, 73);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lbMessage
            // 
            this.lbMessage.Location = new System.Drawing.Point(21, 14);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(258, 35);
            this.lbMessage.TabIndex = 2;
            this.lbMessage.Text = "你确定要删除当前选定的分区吗？";
            // 
            // cbDeleteDevice
            // 
            this.cbDeleteDevice.AutoSize = true;
            this.cbDeleteDevice.Location = new System.Drawing.Point(23, 52);
            this.cbDeleteDevice.Name = "cbDeleteDevice";
            this.cbDeleteDevice.Size = new System.Drawing.Size(156, 16);
            this.cbDeleteDevice.TabIndex = 3;
            this.cbDeleteDevice.Text = "同时删除分区下的设备？";
            this.cbDeleteDevice.UseVisualStyleBackColor = true;
            // 
            // FormDeleteUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(291, 108);
            this.Controls.Add(this.cbDeleteDevice);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDeleteUnit";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Set only when OK is clicked. It reflects the checkbox at that moment, even if the
        /// deletion then throws.
        /// </summary>
        public bool IsDeleteDevicesInUnit
        {
            get { return deleteDevicesInUnit; }
            private set { deleteDevicesInUnit = value; }
        }

        public FormDeleteUnit(UnitData unit)
        {
            InitializeComponent();
            this.mUnitData = unit;
            // Runs after InitializeComponent because it overwrites the designer texts with
            // localized strings.
            initLang();
        }

        /// <summary>
        /// 初始化语言
        /// </summary>
        private void initLang()
        {
            this.Text = R.iString.common_reminder;

            lbMessage.Text = R.iString.Unit_ConfirmDeleteUnit;
            cbDeleteDevice.Text = R.iString.Unit_ConfirmDeleteUnitWithDevices;

            btOK.Text = R.iString.common_ok;
            btCancel.Text = R.iString.common_cancel;
        }

        /// <summary>
        /// DialogResult becomes OK only when the deletion succeeds. On an exception an error is
        /// shown and the dialog stays open.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            IsDeleteDevicesInUnit = cbDeleteDevice.Checked;
            if (IsDeleteDevicesInUnit)
            {
                deleteUnitsWithDevices();
            }
            else
            {
                deleteUnits();
            }
        }

        private void deleteUnits()
        {
            try
            {
                // The unit is deleted in the database first. In-memory devices are moved to unit
                // id 0 only if that call did not throw.
                DAO.UnitDao.deleteUnit(mUnitData.id);
                Dictionary<int, Monitor.Device> dicDevices = MonitorManager.getInstance().getDeviceList();
                // Only deviceData.unitId changes on this path. Every device stays registered in
                // the monitor.
                foreach (KeyValuePair<int, Monitor.Device> kvp in dicDevices)
                {
                    if (kvp.Value.deviceData.unitId == this.mUnitData.id)
                    {
                        kvp.Value.deviceData.unitId = 0;
                    }
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (System.Exception)
            {
                UIUtil.showErrorMessage();
            }
        }

        private void deleteUnitsWithDevices()
        {
            // Devices are gathered first and removed afterwards, so the device dictionary is not
            // enumerated while devices are being removed.
            List<DeviceData> devicesInUnit = new List<DeviceData>();
            Dictionary<int, Monitor.Device> dicDevices = MonitorManager.getInstance().getDeviceList();
            // Devices match when their unitId equals the unit's id. If none match, an empty list
            // is passed on and the unit is still deleted.
            foreach (KeyValuePair<int, Monitor.Device> kvp in dicDevices)
            {
                if (kvp.Value.deviceData.unitId == this.mUnitData.id)
                {
                    devicesInUnit.Add(kvp.Value.deviceData);
                }
            }

            try
            {
                // The collected list is passed along, and the devices leave the monitor only after
                // the database call went through, so a failed delete keeps them for a retry.
                DAO.UnitDao.deleteUnitWithDevices(mUnitData.id,devicesInUnit);
                foreach (DeviceData deviceData in devicesInUnit)
                {
                    // Each collected device is removed through MonitorManager one by one, in the
                    // order they were gathered.
                    MonitorManager.getInstance().removeDevice(deviceData,true);
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (System.Exception)
            {
                UIUtil.showErrorMessage();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes the dialog without touching the database or the device list.
            // IsDeleteDevicesInUnit keeps its previous value.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
