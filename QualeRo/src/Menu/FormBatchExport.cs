/*
 * Lets the user export one kind of record (history data or event records) for a date range of up
 * to seven days and a set of checked devices, as one CSV file per device packed into a single zip
 * file. `btExport_Click` checks the input and stores the chosen devices, dates and target path in
 * fields. It then starts `backgroundWorker1`, whose `DoWork` reads those fields on a worker
 * thread. For each device it builds a `DataTable`, writes it to a temp CSV with
 * `convertDatatable2File`, zips all the CSVs with `exportZip` and deletes them. `DoWork` reports
 * its outcome through `e.Result` as `true`, `-1`, `0` or an exception message, and
 * `RunWorkerCompleted` turns that into a message on the UI thread. `mExitFlag`, set when the form
 * is closed during an export, stops the device loop and makes the progress and completion handlers
 * do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QualeRo.App;
using MsgBox = System.Windows.Forms.MessageBox;
using System.Text;
using System.IO;
using QualeRo.Preference;
using ICSharpCode.SharpZipLib.Zip;
using DAO;
using Model;
using Monitor;

namespace QualeRo.Menu
{
    /// <summary>
    /// 批量导出
    /// </summary>
    public partial class FormBatchExport : System.Windows.Forms.Form
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        private DateTime mBegin = DateTime.Now.Date;
        /// <summary>
        /// 结束时间
        /// </summary>
        private DateTime mEnd = DateTime.Now.Date;
        /// <summary>
        /// 文件保存路径
        /// </summary>
        private string mFilePath = null;
        /// <summary>
        /// 选中的设备信息
        /// </summary>
        private List<CLBDevice> mDeviceInfos = null;
        /// <summary>
        /// 强制退出任务flag
        /// </summary>
        private bool mExitFlag = false;

        /// <summary>
        /// `inlang` must run after `InitializeComponent`, because it writes into controls created
        /// there and adds the two `cbDataType` items whose order (index 0 data, index 1 events)
        /// `btExport_Click` depends on.
        /// </summary>
        public FormBatchExport()
        {
            InitializeComponent();
            inlang();
        }

        private void inlang()
        {
            labRecord.Text = R.iString.batchExport_record;   //"记录："
            cbDataType.Items.Add(R.iString.batchExport_item_dataRecord);
            cbDataType.Items.Add(R.iString.batchExport_item_EventRecord);
            btExport.Text = R.iString.common_export;    //"导出";
            this.Text = R.iString.batchExport;      //"批量导出"
            labDate.Text = R.iString.batchExport_date;   //"日期："
            cbSelectAll.Text = R.iString.common_All;   //"全选";
            labDateSpan.Text = R.iString.batchExport_Warn;   //"注意：最大支持时间跨度7天";
        }

        /// <summary>
        /// If the device list is null, only the export button is disabled and every later step is
        /// skipped, so the date pickers, progress bar and data type stay at their designer
        /// defaults.
        /// </summary>
        private void FormBatchExport_Load(object sender, System.EventArgs e)
        {
            Dictionary<int, Monitor.Device> deviceList = MonitorManager.getInstance().getDeviceList();
            if (deviceList == null)
            {
                btExport.Enabled = false;
                return;
            }
            // The designer fills the list with items of its own, so it is cleared before one
            // `CLBDevice` per dictionary entry is added, keyed by the dictionary key.
            clbDeviceList.Items.Clear();
            CLBDevice item = null;
            foreach (KeyValuePair<int, Monitor.Device> pair in deviceList)
            {
                item = new CLBDevice(pair.Key, pair.Value.deviceData.name);
                clbDeviceList.Items.Add(item);
            }

            //全选
            for (int i = 0; i < clbDeviceList.Items.Count; i++)
            {
                // Checks every device so the list agrees with `cbSelectAll`, which the designer
                // starts as checked.
                clbDeviceList.SetItemChecked(i, true);
            }
            // By default the range runs from today to tomorrow, and the `MaxDate` limits keep both
            // pickers from going past those days.
            dtpBegin.Value = DateTime.Now.Date;
            dtpEnd.Value = DateTime.Now.AddDays(1).Date;
            dtpEnd.MaxDate = DateTime.Now.AddDays(1).Date;
            dtpBegin.MaxDate = DateTime.Now.Date;

            // A `Maximum` of 0 keeps the bar empty until `btExport_Click` sets the real step
            // count.
            progressBar1.Minimum = 0;
            progressBar1.Maximum = 0;
            progressBar1.Value = 0;
            cbDataType.SelectedIndex = 0;
        }

        private void btExport_Click(object sender, System.EventArgs e)
        {
            // Any index other than 0, including -1 for no selection, is treated as event records.
            int dateType = cbDataType.SelectedIndex == 0 ? 0 : 1;
            mDeviceInfos = new List<CLBDevice>();
            for (int m = 0; m < clbDeviceList.Items.Count; m++)
            {
                if (!clbDeviceList.GetItemChecked(m))
                    continue;

                CLBDevice device = ((CLBDevice)clbDeviceList.Items[m]);
                mDeviceInfos.Add(device);
            }

            // At least one device must be checked, otherwise the export stops with a reminder.
            if (mDeviceInfos.Count < 1)
            {
                MsgBox.Show(R.iString.batchExport_leastSelect, R.iString.common_reminder, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }


            mBegin = dtpBegin.Value.Date;
            mEnd = dtpEnd.Value.Date;
            // The range must not run backwards and may span at most 7 days. Example: begin on day
            // 1 and end on day 8 gives 7 and is accepted; `DoWork` then queries up to midnight
            // after day 8, so all of the end day is included.
            if (mBegin > mEnd || (mEnd.Date - mBegin.Date).Days > 7)
            {
                MsgBox.Show(R.iString.batchExport_timeSpan, R.iString.common_reminder, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            // A null path means the save dialog was cancelled, and nothing is started.
            mFilePath = getFilePathFromDialog("data");
            if (mFilePath == null) return;
            // Disabling the button stops a second `RunWorkerAsync` while the worker is busy;
            // `RunWorkerCompleted` enables it again.
            btExport.Enabled = false;

            // There is one step per device plus one for zipping. Example: 3 devices give Maximum
            // 4, and `DoWork` reports 1, 2, 3 and then 4.
            progressBar1.Maximum = mDeviceInfos.Count + 1;

            // The record type goes to the worker as its argument, and `DoWork` casts it back to
            // int.
            backgroundWorker1.RunWorkerAsync(dateType);
        }

        #region 数据准备工作

        /// <summary>
        /// 取得数据
        /// </summary>
        /// <param name="deviceId">设备ID</param>
        /// <param name="begin">开始时间</param>
        /// <param name="end">结束时间</param>
        /// <returns>取出的数据</returns>
        private DataTable getData(int deviceId, DateTime begin, DateTime end)
        {
            // The table from `DataDao.select` must contain `id` and `dtime` columns.
            // `replaceColumnName` runs first so its column lookups still see the raw names;
            // afterwards `id` is dropped and `dtime` gets the localized time header.
            DataTable dt = DataDao.select(deviceId, begin, end, true);

            replaceColumnName(dt, deviceId);

            dt.Columns.Remove("id");

            dt.Columns["dtime"].ColumnName = R.iString.historyData_time; //"时间";

            return dt;
        }

        /// <summary>
        /// 取出报警数据
        /// </summary>
        /// <param name="deviceId">设备ID</param>
        /// <param name="begin">开始时间</param>
        /// <param name="end">结束时间</param>
        /// <returns>取出的数据</returns>
        private DataTable getAlertData(int deviceId, DateTime begin, DateTime end)
        {
            int totalCount;
            // `totalCount` is filled by the call but never read; the list that comes back is
            // turned into a two-column table.
            List<AlertData> result = AlertDao.select(deviceId, begin, end, out totalCount, 1, 1000);

            return parseAlertData(result);
        }

        /// <summary>
        /// 替换列名
        /// </summary>
        /// <param name="dt">需要替换的列的数据</param>
        /// <param name="Id">ID</param>
        private void replaceColumnName(DataTable dt, int Id)
        {
            // Raw columns are named `sid_04_` plus the address for input registers and `sid_03_`
            // plus the address for hold registers. Every signal marked `isRecord` needs a matching
            // column in `dt`, or the indexer yields null. Each rename happens after that signal's
            // `SetOrdinal`, because both steps look the column up by its raw name.
            Monitor.Device device = MonitorManager.getInstance().getDevice(Id);

            if (device.deviceType.signalInputRegisters != null)
            {
                Dictionary<ushort, AnalogSignalType> signalType = device.deviceType.signalInputRegisters;
                foreach (AnalogSignalType analogSignalType in signalType.Values)
                {
                    if (!analogSignalType.isRecord)
                        continue;
                    else
                    {
                        // Each column with a signal code is moved to index 2 as it is reached,
                        // which pushes the ones moved earlier to the right, so the last such
                        // signal in dictionary order ends up first.
                        if (!string.IsNullOrEmpty(analogSignalType.signalCode))
                            dt.Columns["sid_04_" + analogSignalType.address].SetOrdinal(2);

                        string columnName = analogSignalType.name;
                        // A unit of "no" keeps the bare name; otherwise the unit goes in brackets,
                        // so a name `Temp` with unit `°C` becomes `Temp(°C)`.
                        if (analogSignalType.unit == "no")//"无单位"
                            dt.Columns["sid_04_" + analogSignalType.address].ColumnName = columnName;
                        else
                            dt.Columns["sid_04_" + analogSignalType.address].ColumnName = String.Format("{0}({1})", columnName, analogSignalType.unit);
                    }
                }
            }

            if (device.deviceType.signalHoldRegisters != null)
            {
                Dictionary<ushort, AnalogSignalType> signalType = device.deviceType.signalHoldRegisters;
                foreach (AnalogSignalType analogSignalType in signalType.Values)
                {
                    if (!analogSignalType.isRecord)
                        continue;
                    else
                    {
                        if (!string.IsNullOrEmpty(analogSignalType.signalCode))
                            dt.Columns["sid_03_" + analogSignalType.address].SetOrdinal(2);

                        string columnName = analogSignalType.name;
                        if (analogSignalType.unit == "no")//"无单位"
                            dt.Columns["sid_03_" + analogSignalType.address].ColumnName = columnName;
                        else
                            dt.Columns["sid_03_" + analogSignalType.address].ColumnName = String.Format("{0}({1})", columnName, analogSignalType.unit);
                    }
                }
            }
        }

        /// <summary>
        /// 解析报警数据
        /// </summary>
        /// <param name="result">结果集</param>
        /// <returns>解析后的结果集</returns>
        private DataTable parseAlertData(List<AlertData> result)
        {
            // The time column is typed `DateTime` so that `convertDatatable2File` writes it in its
            // fixed date format instead of passing it through `toCsvField`.
            DataTable dt = new DataTable();
            dt.Columns.Add(R.iString.historyEvent_eventTime, typeof(DateTime));   //"报警时间"
            dt.Columns.Add(R.iString.historyEvent_eventDescrip, typeof(string));   //"报警内容
            foreach (AlertData data in result)
            {
                DataRow newRow = dt.NewRow();
                newRow[0] =  data.dtime;
                newRow[1] = MonitorManager.getInstance().parseAlertMessage(data);
                dt.Rows.Add(newRow);
            }
            return dt;
        }

        /// <summary>
        /// 将DataTable类进行转换,返回一个临时文件
        /// </summary>
        /// <param name="name">临时文件名</param>
        /// <param name="table">DataTable类存储的数据</param>
        /// <returns>储存结果的文件</returns>
        private FileInfo convertDatatable2File(string name, DataTable table)
        {
            StringBuilder title = new StringBuilder();
            StringBuilder record = new StringBuilder();
            int loop = 0;

            // The file is named after the device in the temp folder, and `FileMode.Create`
            // overwrites any file of the same name; that is why `DoWork` adds the device id when a
            // name repeats.
            string tmpFile = (Path.GetTempPath()) + name + ".csv";
            Encoding encoding;

            // Chinese UI settings write GB2312 and all others UTF-8.
            if (MyCulture.Lang == "zh-CN")
            {
                encoding = Encoding.GetEncoding("GB2312");
            }
            else
            {
                encoding = Encoding.UTF8;
            }

            using (StreamWriter sw = new StreamWriter(new FileStream(tmpFile, FileMode.Create), encoding))
            {
                #region 拼接列名
                loop = 0;
                for (; loop < table.Columns.Count; loop++)
                {
                    title.Append(QualeRo.Util.ExportHelper.toCsvField(table.Columns[loop].ColumnName));
                    title.Append(",");
                }
                // Drops the trailing comma. With zero columns the builder would be empty and this
                // `Remove` would throw, but `DoWork` only calls this method for tables that have
                // columns.
                title.Remove(title.Length - 1, 1);

                sw.WriteLine(title);
                #endregion

                #region 拼接内容
                foreach (DataRow row in table.Rows)
                {
                    // One builder is reused for every row and emptied at the start of each.
                    record.Remove(0, record.Length);

                    loop = 0;
                    for (; loop < table.Columns.Count; loop++)
                    {
                        // `DateTime` cells are parsed from their string form and written as
                        // `yyyy-MM-dd HH:mm:ss`, so an empty cell in such a column makes
                        // `DateTime.Parse` throw, which `DoWork` catches.
                        if (table.Columns[loop].DataType == typeof(DateTime))
                            record.Append((DateTime.Parse(row[loop].ToString())).ToString("yyyy-MM-dd HH:mm:ss"));
                        else
                            record.Append(QualeRo.Util.ExportHelper.toCsvField(row[loop].ToString()));
                        record.Append(",");
                    }
                    record.Remove(record.Length - 1, 1);

                    sw.WriteLine(record);
                }
                #endregion
            }

            // The writer is closed by the `using` block before this returns, so the file is
            // complete when it is zipped.
            return new FileInfo(tmpFile);
        }

        /// <summary>
        /// 显示文件保存窗口，并获取用户选择的文件路径
        /// </summary>
        /// <param name="strName">文件名的开始部分，会加上保存的时间，确保唯一性</param>
        /// <returns>返回的文件路径，null表示不需要保存</returns>
        public static string getFilePathFromDialog(String strName)
        {
            // The default name is the prefix, an underscore and the current time as 14 digits,
            // such as `data_` followed by `yyyyMMddHHmmss`; `AddExtension` with the zip filter
            // adds `.zip`. Any result other than OK returns null.
            String filepath = null;

            System.Windows.Forms.SaveFileDialog fileDialog = new System.Windows.Forms.SaveFileDialog();
            fileDialog.Filter = "Zip file(*.zip)|*.zip";
            fileDialog.FileName = String.Format("{0}_{1}", strName, DateTime.Now.ToString("yyyyMMddHHmmss"));
            fileDialog.AddExtension = true;
            fileDialog.RestoreDirectory = true;
            System.Windows.Forms.DialogResult result = fileDialog.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                filepath = fileDialog.FileName.ToString();
            }
            fileDialog.Dispose();

            return filepath;
        }

        /// <summary>
        /// 压缩成zip文件
        /// </summary>
        /// <param name="files">需要压缩的文件</param>
        /// <param name="compressedOutputFile">压缩后的文件路径</param>
        private void exportZip(List<FileInfo> files, String compressedOutputFile)
        {
            // Each file is stored under its bare file name, so the zip has no folders and entry
            // names match the temp CSV names. The adds are batched between `BeginUpdate` and
            // `CommitUpdate`.
            using (ZipFile zip = ZipFile.Create(compressedOutputFile))
            {
                zip.BeginUpdate();
                foreach (FileInfo file in files)
                {
                    zip.Add(file.FullName, file.Name);
                }
                zip.CommitUpdate();
            }
        }

        /// <summary>
        /// 删除临时文件
        /// </summary>
        /// <param name="files">临时文件</param>
        private void deleteTempFiles(List<FileInfo> files)
        {
            // This is called only after the zip has been committed, so the CSVs are still there
            // when they are read into it.
            foreach (FileInfo file in files)
            {
                file.Delete();
            }
        }
        #endregion

        /// <summary>
        /// Unchecking the box unchecks every device, and checking it checks them all.
        /// </summary>
        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < clbDeviceList.Items.Count; i++)
            {
                clbDeviceList.SetItemChecked(i, cbSelectAll.Checked);
            }
        }

        #region BackgroundWorker
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // These fields are set by `btExport_Click` before `RunWorkerAsync`; if any is missing,
            // the result -1 makes `RunWorkerCompleted` show the parameter error.
            if (mFilePath == null || mDeviceInfos == null || mDeviceInfos.Count < 1)
            {
                e.Result = -1;
                return;
            }

            try
            {
                List<FileInfo> fileList = new List<FileInfo>();

                //遍历设备
                for (int i = 0; i < mDeviceInfos.Count; i++)
                {
                    DataTable dt = null;

                    // One day is added to the end date so the query reaches midnight after the
                    // last chosen day.
                    if ((int)e.Argument == 0)
                        dt = getData(mDeviceInfos[i].deviceId, mBegin, mEnd.AddDays(1));
                    else
                        dt = getAlertData(mDeviceInfos[i].deviceId, mBegin, mEnd.AddDays(1));

                    // A device whose table is null or has no columns produces no CSV but still
                    // counts as one progress step.
                    if (dt != null && dt.Columns.Count > 0)
                    {
                        // The temp file is named after the device. A later device of the same name
                        // gets its id added, so it does not overwrite the earlier device's file.
                        string name = mDeviceInfos[i].name;
                        if (fileList.Exists(f => string.Equals(f.Name, name + ".csv", StringComparison.OrdinalIgnoreCase)))
                            name += "_" + mDeviceInfos[i].deviceId;
                        FileInfo tmpFile = convertDatatable2File(name, dt);
                        fileList.Add(tmpFile);
                    }

                    backgroundWorker1.ReportProgress(i + 1);
                    // The exit flag is checked only after a whole device is done, so a close waits
                    // for the current query and file. Returning 0 skips the zip entirely.
                    if (mExitFlag) { e.Result = 0; return; }
                }
                // The order matters: zip first, then the final progress step, then delete the CSVs
                // the zip was built from.
                exportZip(fileList, mFilePath);

                backgroundWorker1.ReportProgress(mDeviceInfos.Count + 1);

                deleteTempFiles(fileList);

                e.Result = true;
            }
            catch (Exception ex)
            {
                // Any failure, from a query, a column lookup or a file write, reaches the UI only
                // as its message text.
                e.Result = ex.Message;
            }

        }
        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // After the user has chosen to close during an export, progress updates no longer
            // touch the bar.
            if (mExitFlag) return;
            progressBar1.Value = e.ProgressPercentage;
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // When closing was confirmed, the form is going away, so no button, bar or message is
            // updated.
            if (mExitFlag) return;

            btExport.Enabled = true;

            progressBar1.Minimum = 0;
            progressBar1.Maximum = 0;
            progressBar1.Value = 0;

            // `true` means success, `-1` means the parameter check failed, and a string is an
            // exception message. The `0` from a stopped export never gets here, because
            // `mExitFlag` has already returned.
            if (e.Result is bool && (bool)e.Result == true)
            {
                MessageUtil.showMessage(MessageUtil.AppMessageTip.SUCCESS);
                return;
            }
            if (e.Result is int && (int)e.Result == -1)
            {
                MsgBox.Show(R.iString.batchExport_paramError, R.iString.common_reminder, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            if (e.Result is string)
            {
                MsgBox.Show((string)e.Result, R.iString.common_reminder, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
        }
        #endregion

        private void FormBatchExport_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Answering Yes sets the flag and lets the form close while the worker finishes its
            // current device; answering No cancels the close and the export goes on.
            if (backgroundWorker1.IsBusy)
            {
                if (MsgBox.Show(R.iString.batchExport_package, R.iString.common_reminder, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                    mExitFlag = true;
                else e.Cancel = true;
            }
        }
    }
}
