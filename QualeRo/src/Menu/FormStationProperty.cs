/*
 * Shows station totals when the form loads: the device count, the sum of device capacities in kW,
 * and the combined database size of all devices. The size is shown in bytes, KB, MB or GB. The
 * constructor sets the localized label texts before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Model;

namespace QualeRo.Menu
{
    /// <summary>
    /// 功能：电站属性窗口
    /// </summary>
    public partial class FormStationProperty : Form
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public FormStationProperty()
        {
            InitializeComponent();
            initlang();
        }

        private void initlang()
        {
            this.Text = R.iString.stationProperty;
            labDeviceNum.Text = R.iString.stationPorperty_deviceAmount;
            labStationCapt.Text = R.iString.stationPorperty_stionCapacity;
            labDataSize.Text = R.iString.stationPorperty_stationDatabaseSize;
            btnOk.Text = R.iString.common_ok;
        }

        private void FormStationProperty_Load(object sender, EventArgs e)
        {
            List<DeviceData> devices = DAO.DeviceDao.getDevices();
            lbDeviceCount.Text = devices.Count.ToString();   //显示设备个数

            long size = 0;
            // mb holds the byte count of one MB. For example, 1536 bytes shows "1.5 KB" and
            // 3145728 shows "3 MB".
            const int mb = 1048576;
            double capacity = 0;
            foreach (DeviceData device in devices)
            {
                // Each device adds the size of its own database and its capacity field to the
                // running totals. With no devices, both totals stay 0, so the form shows 0 bytes
                // and 0 kW.
                size += DAO.DataDao.getDataBaseSize(device.id);
                capacity += device.capacity;
            }

            // The unit is chosen by thresholds: below 1024 shows raw bytes, below one MB shows KB
            // with one decimal, and below 1024 MB shows MB with two decimals. Anything larger
            // shows GB, so 5000000000 bytes shows "4.66 GB".
            if (size < 1024)
                lbDataSize.Text = size.ToString() + R.iString.stationProperty_bytes;
            else if (size >= 1024 && size < mb)
                lbDataSize.Text = (Math.Round(size / 1024.0, 1)).ToString() + " KB";
            else if (size >= mb && size < mb * 1024)
                lbDataSize.Text = (Math.Round(size / (mb * 1.00), 2)).ToString() + " MB";
            else
                lbDataSize.Text = (Math.Round(size / (mb * 1024.0), 2)).ToString() + " GB";
            lbStationValume.Text = capacity.ToString() + " kW";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
