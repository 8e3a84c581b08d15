/*
 * Dialog that collects a project name, a year and a month, asks for an .xls save path and exports
 * the solar report for that month. Load fills the year list starting at 2016 and selects the
 * current year and month. The export handler turns the selected indexes back into numbers, loads
 * SolarStationData, binds it to a new SolarReport and writes the file. Any exception while loading
 * or writing is caught and shown as a failed export.
 */
using System;
using System.Windows.Forms;
using QualeRo.Util;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using QualeRo.App;
using Model;
using System.Drawing.Drawing2D;
using DAO;
using Monitor;
using static Model.R;

namespace QualeRo.Menu
{
    public partial class FormSolarReport : Form
    {
        public FormSolarReport()
        {
            InitializeComponent();
        }

        private void FormSolarReport_Load(object sender, EventArgs e)
        {
            // Years 2016 to 2098 are added in order, so item index equals year minus 2016; for
            // 2024 the index is 8, and both the selection below and btExport_Click rely on this
            // mapping.
            for (int i = 2016; i < 2099; i++)
            {
                cbYear.Items.Add(i);
            }
            cbYear.SelectedIndex = DateTime.Now.Year - 2016;
            cbMonth.SelectedIndex = DateTime.Now.Month - 1;
            // Replaces the designer's sample project name with the configured screen title.
            tbProjectName.Text = Preference.Preference.ScreenTitle;
        }

        private void btExport_Click(object sender, EventArgs e)
        {
            // Numbers are rebuilt from the indexes rather than the item values, and month index 0
            // stands for January.
            int year = 2016 + cbYear.SelectedIndex;
            int month = cbMonth.SelectedIndex + 1;
            string project = tbProjectName.Text;
            if (String.IsNullOrEmpty(project))
            {
                MessageBox.Show(iString.SolarReport_MSG_ProjectRequired, iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // A null path means the dialog was cancelled, and nothing is loaded or written.
            string path = getFilePathFromDialog("report");
            if (path == null)
            {
                return;
            }
            try
            {
                SolarReport report = new SolarReport(project);
                SolarStationData data = new SolarStationData().LoadData(year, month);
                report.BindData(data).ExportReport(path);
                MessageBox.Show(iString.common_export_success, iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception)
            {
                MessageBox.Show(iString.common_export_failed, iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private static string getFilePathFromDialog(string strName)
        {
            string path = null;
            SaveFileDialog dilog = new SaveFileDialog();
            dilog.Filter = "Excel file(*.xls)|*.xls";
            // The default name is the prefix, an underscore and a 14-digit local timestamp, and
            // AddExtension appends .xls when the user types no extension.
            dilog.FileName = string.Format("{0}_{1}", strName, DateTime.Now.ToString("yyyyMMddHHmmss"));
            dilog.AddExtension = true;
            dilog.RestoreDirectory = true;
            DialogResult result = dilog.ShowDialog();
            if (result == DialogResult.OK)
                path = dilog.FileName.ToString();
            dilog.Dispose();
            return path;
        }

    }
}
