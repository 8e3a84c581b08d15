/*
 * Shows one day's alert events in a paged grid, for all devices, for system events or for one
 * device, and keeps a single live copy of the window. Grid queries go through btOK_Click: it reads
 * the page number from the text box and the size from the combo, asks the DAO layer for that page,
 * stores the total row count in sum, and enables the paging buttons from getPageCount.
 * parseAlertData turns each AlertData into a two-column DataTable row, and Load binds the grid
 * columns to those column names. Export and print skip paging through getExportData, which fetches
 * up to 1000 rows and writes the same sum field. The private constructor leaves show() as the way
 * to open the window.
 */
namespace QualeRo.Menu
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Single-instance window listing one day's events. In the device selector, 0 means all
    /// devices, -1 means system events, and any other value is a device id.
    /// </summary>
    public class FormEvenList : Form
    {
        /// <summary>
        /// The picked day at midnight, the same start value the query methods compute locally.
        /// </summary>
        private DateTime BeginTime
        {
            get
            {
                return this.dtDate.Value.Date;
            }
        }

        /// <summary>
        /// Owns contextMenuStrip1 and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.DataGridView gridView;

        /// <summary>
        /// Rows currently bound to the grid, rebuilt on every query and set to null when a query
        /// returns no rows.
        /// </summary>
        private DataTable dataTable = null;
        /// <summary>
        /// Reads the value of the selected selector entry: 0, -1 or a device id.
        /// </summary>
        private int DeviceId
        {
            get
            {
                ItemObj selectedItem = (ItemObj)this.cbModulesList.SelectedItem;
                return selectedItem.value;
            }
        }

        /// <summary>
        /// Backing fields; btOK_Click overwrites both from the text box and combo before each
        /// query.
        /// </summary>
        private int pageIndex;
        private int pageSize;

        /// <summary>
        /// Values below 1 are clamped to 1 and written back. So the "0" put in the page box when
        /// nothing matches, or a typed negative number, still queries page 1.
        /// </summary>
        private int PageIndex
        {
            get
            {
                if (this.pageIndex < 1)
                {
                    this.pageIndex = 1;
                }
                return this.pageIndex;
            }
            set
            {
                this.pageIndex = value;
            }
        }

        /// <summary>
        /// Falls back to 10 when unset or below 1; the combo itself only offers 15, 30 and 60.
        /// </summary>
        private int PageSize
        {
            get
            {
                if (this.pageSize < 1)
                {
                    this.pageSize = 10;
                }
                return this.pageSize;
            }
            set
            {
                this.pageSize = value;
            }
        }
        #region
        /// <summary>
        /// Set by show() and replaced once the form it holds has been disposed.
        /// </summary>
        private static FormEvenList instance = null;
        #endregion

        private FormEvenList()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent so the localized captions replace the designer's
            // literal texts.
            this.initlang();
        }
        private void initlang()
        {
            this.Text = Model.R.iString.Menue_historyEvent;
            this.label1.Text = Model.R.iString.common_device;
            this.lbStart.Text = Model.R.iString.common_time;
            this.btOK.Text = Model.R.iString.common_view;
            this.btExport.Text = Model.R.iString.common_export;
            this.btPrint.Text = Model.R.iString.common_print;
            this.label2.Text = Model.R.iString.common_pageSize;

            this.eventTime.HeaderText = Model.R.iString.historyEvent_eventTime;
            this.eventDesc.HeaderText = Model.R.iString.historyEvent_eventDescrip;

            this.btnExportSignal.Text = Model.R.iString.histroyData_exportSignal;
            this.btnExportAll.Text = Model.R.iString.historyData_exportAll;
        }
        /// <summary>
        /// Also called with null arguments from Load, the paging buttons and both selectors. The
        /// query window runs from midnight of the picked day up to, but not including, the next
        /// midnight.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            DateTime beginTime = this.dtDate.Value.Date;

            if (this.cbModulesList.Items.Count < 1)
            {
                MessageBox.Show(Model.R.iString.historyData_firstAddDevice, Model.R.iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                try
                {
                    ItemObj selectedItem = (ItemObj)this.cbModulesList.SelectedItem;

                    // An empty or non-numeric box makes int.Parse throw; the catch below shows the
                    // message instead.
                    this.PageIndex = int.Parse(this.tbPageIndex.Text);
                    // The combo text is one of the numbers added in Load, so this parse succeeds
                    // unless the combo is empty.
                    this.PageSize = int.Parse(this.cbPageSize.Text);

                    System.Collections.Generic.List<Model.AlertData> alerts;

                    if (selectedItem.value == 0)
                    {
                        System.Collections.Generic.List<Model.DeviceData> devices = new System.Collections.Generic.List<Model.DeviceData>();
                        System.Collections.Generic.List<int> deviceIds = new System.Collections.Generic.List<int>();

                        // Takes the ids from DeviceDao, not from the monitor's device list that
                        // fills the selector.
                        devices = DAO.DeviceDao.getDevices();

                        foreach (var device in devices)
                        {
                            deviceIds.Add(device.id);
                        }

                        // sum receives the total row count that getPageCount divides into pages.
                        alerts = DAO.AlertDao.selectAll(deviceIds, beginTime, beginTime.AddDays(1), ref sum, PageIndex, PageSize);
                        this.dataTable = this.parseAlertData(alerts);
                    }
                    else if (selectedItem.value == -1)
                    {
                        alerts = DAO.AlertDao.select(Model.SolarType.AlertType.SYSTEM, 0, beginTime, beginTime.AddDays(1), ref sum, PageIndex, PageSize);
                        this.dataTable = this.parseAlertData(alerts);
                    }
                    else
                    {
                        // This overload takes sum as out rather than ref.
                        alerts = DAO.AlertDao.select(selectedItem.value, beginTime, beginTime.AddDays(1), out sum, PageIndex, PageSize);
                        this.dataTable = this.parseAlertData(alerts);
                    }

                    if (sum > 0)
                    {
                        this.tbPageIndex.Enabled = true;
                        this.lbPagesSum.Text = string.Format("/ {0}", this.getPageCount());
                        // First and previous are off on page 1; next and last are off on the final
                        // page, and next also past it.
                        this.btFirst.Enabled = (PageIndex == 1) ? false : true;
                        // Example: sum 31 at 15 per page gives 3 pages; on page 2 all four buttons
                        // are on, on page 3 next and last are off. A typed page above the count
                        // still leaves last enabled.
                        this.btLast.Enabled = (PageIndex == getPageCount()) ? false : true;
                        this.btNext.Enabled = ((PageIndex >= getPageCount())) ? false : true;
                        this.btPre.Enabled = (PageIndex == 1) ? false : true;

                        // With a single page there is nowhere to step.
                        if (this.getPageCount() < 2)
                        {
                            this.btNext.Enabled = false;
                            this.btPre.Enabled = false;
                        }
                        if (this.tbPageIndex.Text == "0")
                            this.tbPageIndex.Text = "1";
                    }
                    else
                    {
                        this.btFirst.Enabled = false;
                        this.btPre.Enabled = false;
                        this.btNext.Enabled = false;
                        this.btLast.Enabled = false;
                        // "0" marks an empty result. The PageIndex getter maps it back to 1 on the
                        // next query.
                        this.tbPageIndex.Text = "0";
                        this.tbPageIndex.Enabled = false;
                        this.lbPagesSum.Text = string.Format("/ {0}", 0);
                    }

                    if (this.dataTable == null || this.dataTable.Rows.Count < 1)
                    {
                        // The grid is unbound so rows from the previous query are not left on
                        // screen.
                        this.dataTable.Clear();
                        this.dataTable = null;
                        this.gridView.DataSource = null;
                    }
                    else
                        this.gridView.DataSource = this.dataTable;
                }
                catch (Exception ex)
                {
                    // The grid binding is set only at the end, so a parse or query failure leaves
                    // the grid as it was.
                    MessageBox.Show(ex.Message, Model.R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                }
            }
        }

        /// <summary>
        /// Column names are the localized strings. The grid binds by DataPropertyName set to the
        /// same strings in Load, so both places must change together.
        /// </summary>
        private DataTable parseAlertData(System.Collections.Generic.List<Model.AlertData> result)
        {
            // Row values are stored by index, so column order must stay time first, then
            // description.
            DataTable table = new DataTable();
            table.Columns.Add(Model.R.iString.historyEvent_eventTime, typeof(DateTime));
            table.Columns.Add(Model.R.iString.historyEvent_eventDescrip, typeof(string));

            foreach (Model.AlertData alert in result)
            {
                DataRow row = table.NewRow();
                row[0] = alert.dtime;
                // The description text comes from MonitorManager, not straight from the stored
                // alert.
                row[1] = Monitor.MonitorManager.getInstance().parseAlertMessage(alert);
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// The page size combo is filled first. Its selection change returns early because the
        /// device list is still empty at that point.
        /// </summary>
        private void FormEvenList_Load(object sender, EventArgs e)
        {
            this.cbPageSize.Items.Clear();
            this.cbPageSize.Items.Add(15);
            this.cbPageSize.Items.Add(30);
            this.cbPageSize.Items.Add(60);
            this.cbPageSize.SelectedIndex = 0;
            this.tbPageIndex.Text = "1";

            // Future days cannot be picked.
            this.dtDate.MaxDate = DateTime.Now.Date;

            // These replace the Blue row and White alternating colours set in InitializeComponent.
            this.gridView.RowsDefaultCellStyle.BackColor = Color.White;
            this.gridView.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;

            // Only the two designer columns are shown; the table's columns are matched to them by
            // name.
            this.gridView.AutoGenerateColumns = false;
            this.gridView.Columns[0].Width = 255;
            this.gridView.Columns[0].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            this.gridView.Columns[0].DataPropertyName = Model.R.iString.historyEvent_eventTime;
            this.gridView.Columns[1].DataPropertyName = Model.R.iString.historyEvent_eventDescrip;

            // Device entries follow the dictionary's key order, after the two fixed entries.
            System.Collections.Generic.Dictionary<int, Monitor.Device> deviceList = Monitor.MonitorManager.getInstance().getDeviceList();
            // btOK_Click and getExportData test for these two values before treating the selection
            // as a device id.
            this.cbModulesList.Items.Add(new ItemObj(Model.R.iString.energy_all, 0));
            this.cbModulesList.Items.Add(new ItemObj(Model.R.iString.historyEvent_system, -1));
            foreach (int deviceKey in deviceList.Keys)
            {

                this.cbModulesList.Items.Add(new ItemObj(deviceList[deviceKey].deviceData.name, deviceList[deviceKey].deviceData.id));
            }

            // Setting the index raises cbModulesList_SelectedIndexChanged, which already runs a
            // query.
            this.cbModulesList.SelectedIndex = 0;

            // Runs the same query again right after the one started by the selection change.
            this.btOK_Click(null, null);
        }             

        private void btExport_Click(object sender, EventArgs e)
        {
            // getExportData runs once for this test and again for the export, so the day is
            // queried twice. The export menu item and the button itself both land here.
            if (this.getExportData() != null)
                Util.ExportHelper.ExportToSvc(this.getExportData(), "event");
        }

        private void btPrint_Click(object sender, EventArgs e)
        {
            // As with export, the rows are fetched twice.
            if (this.getExportData() != null)
                Util.PrintHelper.PrintDataTable(this.getExportData());
        }

        /// <summary>
        /// Drops the cached rows when the window closes.
        /// </summary>
        private void FormEventList_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.dataTable != null)
                this.dataTable.Clear();
            this.dataTable = null;
        }

        /// <summary>
        /// Ignores the grid's paging and always fetches page 1 with 1000 rows, so export and print
        /// cover at most 1000 events of the day. It also overwrites sum, the total that
        /// getPageCount reads.
        /// </summary>
        private DataTable getExportData()
        {
            DateTime beginTime = this.dtDate.Value.Date;
            if (this.cbModulesList.Items.Count < 1)
            {
                // Uses the error caption, where btOK_Click uses the reminder caption for the same
                // message.
                MessageBox.Show(Model.R.iString.historyData_firstAddDevice, Model.R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            try
            {
                ItemObj selectedItem = (ItemObj)this.cbModulesList.SelectedItem;
                System.Collections.Generic.List<Model.AlertData> alerts;

                

                if (selectedItem.value == 0)
                {
                    System.Collections.Generic.List<Model.DeviceData> devices = new System.Collections.Generic.List<Model.DeviceData>();
                    System.Collections.Generic.List<int> deviceIds = new System.Collections.Generic.List<int>();

                    devices = DAO.DeviceDao.getDevices();

                    foreach (var device in devices)
                    {
                        deviceIds.Add(device.id);
                    }
                    // Page 1 with 1000 rows; sum is overwritten with this query's total, which the
                    // paging buttons then read.
                    alerts = DAO.AlertDao.selectAll(deviceIds, beginTime, beginTime.AddDays(1), ref sum, 1, 1000);
                    return this.parseAlertData(alerts);
                }
                else if (selectedItem.value == -1)
                {
                    // Same arguments as the grid's system query apart from the fixed page and
                    // size.
                    alerts = DAO.AlertDao.select(Model.SolarType.AlertType.SYSTEM, 0, beginTime, beginTime.AddDays(1), ref sum, 1, 1000);
                    return this.parseAlertData(alerts);
                }
                else
                {
                    alerts = DAO.AlertDao.select(selectedItem.value, beginTime, beginTime.AddDays(1), out sum, 1, 1000);
                    return this.parseAlertData(alerts);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Model.R.iString.common_error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Returning null makes export and print do nothing after the message.
                return null;
            }
        }

        /// <summary>
        /// Reuses the open window. A closed modeless form is disposed, so a new one is built after
        /// closing.
        /// </summary>
        public static void show()
        {
            if (FormEvenList.instance == null || FormEvenList.instance.IsDisposed)
            {
                FormEvenList.instance = new FormEvenList();
                FormEvenList.instance.StartPosition = FormStartPosition.CenterScreen;
                // Modeless, so the caller continues while the window is open.
                FormEvenList.instance.Show();
            }
            else
            {
                // Brings the existing window forward instead of opening a second one.
                FormEvenList.instance.Activate();
            }
        }

        private void btFirst_Click(object sender, EventArgs e)
        {
            this.PageIndex = 1;
            // btOK_Click reads the page back from this text box, so the box, not the field,
            // decides which page loads.
            this.tbPageIndex.Text = this.PageIndex.ToString();
            this.btOK_Click(null, null);
        }

        private void btPre_Click(object sender, EventArgs e)
        {
            // On page 1 this stores 0, and the getter turns it back into 1 when the text box is
            // written.
            this.PageIndex--;
            this.tbPageIndex.Text = this.PageIndex.ToString();
            this.btOK_Click(null, null);
        }

        private void btNext_Click(object sender, EventArgs e)
        {
            // There is no upper clamp here; next is disabled on the last page.
            this.PageIndex++;
            this.tbPageIndex.Text = this.PageIndex.ToString();
            this.btOK_Click(null, null);
        }

        private void btLast_Click(object sender, EventArgs e)
        {
            // Uses sum from the latest query. With sum 0 this stores 0, which the getter turns
            // into 1.
            this.PageIndex = this.getPageCount();
            this.tbPageIndex.Text = this.PageIndex.ToString();
            this.btOK_Click(null, null);
        }

        /// <summary>
        /// Ceiling division of the total by the page size, e.g. 31 rows at 15 per page give 3
        /// pages, 30 give 2, and 0 give 0.
        /// </summary>
        private int getPageCount()
        {
            // PageSize is at least 1 through its getter, so the division cannot be by zero.
            return (this.sum % PageSize == 0) ? this.sum / PageSize : this.sum / PageSize + 1;
        }

        /// <summary>
        /// Returns early while Load is still filling the combos, before any device entry exists.
        /// </summary>
        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every change after Load runs a query.
            if (this.cbModulesList.Items.Count < 1)
            {
                return;
            }
            // Restarts at page 1 because the old index may exceed the page count under the new
            // size.
            this.tbPageIndex.Text = "1";
            this.btOK_Click(null, null);
        }
        /// <summary>
        /// Total matching rows, filled by ref or out in every DAO call and read by getPageCount.
        /// </summary>
        private int sum;

        private System.Windows.Forms.DataGridViewTextBoxColumn eventTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventDesc;
        private System.Windows.Forms.ComboBox cbModulesList;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// No value-changed handler is attached, so a new day is queried only on the next query
        /// call.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtDate;
        private System.Windows.Forms.Button btPrint;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Label lbStart;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// Wired to the same handler as the export button.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem btnExportSignal;
        private System.Windows.Forms.ToolStripMenuItem btnExportAll;
        private System.Windows.Forms.ComboBox cbPageSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btFirst;
        private System.Windows.Forms.Button btPre;
        private System.Windows.Forms.TextBox tbPageIndex;
        private System.Windows.Forms.Label lbPagesSum;
        private System.Windows.Forms.Button btNext;
        private System.Windows.Forms.Button btLast;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// A menu button that carries contextMenuStrip1 as its menu and exports on a plain click.
        /// </summary>
        private SolarModule.ExtraControl.MenuButton btExport;

        /// <summary>
        /// Allows digits, backspace (0x08) and '-'. Pasted text does not pass through this filter.
        /// </summary>
        private void tbPageIndex_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With MaxLength 5, "-3" parses and the getter clamps it to 1, while a lone "-" makes
            // int.Parse throw and btOK_Click shows the error.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 0x08 && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A different source has its own page count, so paging restarts at 1.
        /// </summary>
        private void cbModulesList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting the box is what counts, since btOK_Click parses the page from it.
            this.tbPageIndex.Text = "1";
            this.PageIndex = 1;
            this.btOK_Click(null, null);
        }

        /// <summary>
        /// Modal, so this window stays blocked until the batch export dialog closes.
        /// </summary>
        private void btnExportAll_Click(object sender, EventArgs e)
        {
            FormBatchExport form = new FormBatchExport();
            form.ShowDialog();
            // Released here because a dialog shown with ShowDialog is not disposed when it closes.
            form.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here; the controls go with base.Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring; the captions set here are replaced by initlang, and
        /// the row colours are replaced in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle alternatingCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            this.gridView = new System.Windows.Forms.DataGridView();
            this.eventTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbModulesList = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtDate = new System.Windows.Forms.DateTimePicker();
            this.btPrint = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.lbStart = new System.Windows.Forms.Label();
            this.cbPageSize = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btFirst = new System.Windows.Forms.Button();
            this.btPre = new System.Windows.Forms.Button();
            this.tbPageIndex = new System.Windows.Forms.TextBox();
            this.lbPagesSum = new System.Windows.Forms.Label();
            this.btNext = new System.Windows.Forms.Button();
            this.btLast = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnExportSignal = new System.Windows.Forms.ToolStripMenuItem();
            this.btnExportAll = new System.Windows.Forms.ToolStripMenuItem();
            this.btExport = new SolarModule.ExtraControl.MenuButton();
            ((ISupportInitialize)(this.gridView)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridView
            // 
            this.gridView.AllowUserToAddRows = false;
            this.gridView.AllowUserToDeleteRows = false;
            this.gridView.AllowUserToResizeColumns = false;
            this.gridView.AllowUserToResizeRows = false;
            alternatingCellStyle.BackColor = Color.White;
            this.gridView.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.gridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridView.BackgroundColor = SystemColors.ControlLightLight;
            this.gridView.BorderStyle = BorderStyle.None;
            this.gridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = Color.FromArgb(223, 227, 232);
            headerCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.gridView.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.gridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridView.Columns.AddRange(new DataGridViewColumn[] {
            this.eventTime,
            this.eventDesc});
            this.gridView.EnableHeadersVisualStyles = false;
            this.gridView.GridColor = Color.DarkGray;
            this.gridView.Location = new Point(3, 35);
            this.gridView.MultiSelect = false;
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            rowHeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderCellStyle.BackColor = Color.FromArgb(223, 227, 232);
            rowHeaderCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            rowHeaderCellStyle.ForeColor = SystemColors.WindowText;
            rowHeaderCellStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderCellStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderCellStyle.WrapMode = DataGridViewTriState.True;
            this.gridView.RowHeadersDefaultCellStyle = rowHeaderCellStyle;
            this.gridView.RowHeadersWidth = 20;
            this.gridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsCellStyle.BackColor = Color.Blue;
            this.gridView.RowsDefaultCellStyle = rowsCellStyle;
            this.gridView.RowTemplate.Height = 23;
            this.gridView.ScrollBars = ScrollBars.Vertical;
            this.gridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridView.ShowCellErrors = false;
            this.gridView.ShowEditingIcon = false;
            this.gridView.Size = new Size(670, 389);
            this.gridView.TabIndex = 94;
            // 
            // eventTime
            // 
            this.eventTime.HeaderText = "事件时间";
            this.eventTime.Name = "eventTime";
            this.eventTime.ReadOnly = true;
            // 
            // eventDesc
            // 
            this.eventDesc.HeaderText = "事件描述";
            this.eventDesc.Name = "eventDesc";
            this.eventDesc.ReadOnly = true;
            // 
            // cbModulesList
            // 
            this.cbModulesList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbModulesList.FormattingEnabled = true;
            this.cbModulesList.Location = new Point(52, 7);
            this.cbModulesList.Name = "cbModulesList";
            this.cbModulesList.Size = new Size(121, 20);
            this.cbModulesList.TabIndex = 93;
            this.cbModulesList.SelectedIndexChanged += new EventHandler(this.cbModulesList_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(29, 12);
            this.label1.TabIndex = 92;
            this.label1.Text = "设备";
            // 
            // dtDate
            // 
            this.dtDate.CalendarTitleBackColor = SystemColors.InactiveCaption;
            this.dtDate.CustomFormat = "yyyy-MM-dd";
            this.dtDate.Format = DateTimePickerFormat.Custom;
            this.dtDate.Location = new Point(232, 7);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new Size(117, 21);
            this.dtDate.TabIndex = 91;
            // 
            // btPrint
            // 
            this.btPrint.BackColor = SystemColors.Control;
            this.btPrint.Location = new Point(563, 5);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new Size(75, 23);
            this.btPrint.TabIndex = 90;
            this.btPrint.Text = "打印";
            this.btPrint.UseVisualStyleBackColor = true;
            this.btPrint.Click += new EventHandler(this.btPrint_Click);
            // 
            // btOK
            // 
            this.btOK.BackColor = SystemColors.Control;
            this.btOK.Location = new Point(383, 5);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.TabIndex = 88;
            this.btOK.Text = "查看";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            // 
            // lbStart
            // 
            this.lbStart.AutoSize = true;
            this.lbStart.Location = new Point(183, 12);
            this.lbStart.Name = "lbStart";
            this.lbStart.Size = new Size(29, 12);
            this.lbStart.TabIndex = 87;
            this.lbStart.Text = "时间";
            // 
            // cbPageSize
            // 
            this.cbPageSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPageSize.FormattingEnabled = true;
            this.cbPageSize.Location = new Point(108, 441);
            this.cbPageSize.Name = "cbPageSize";
            this.cbPageSize.Size = new Size(55, 20);
            this.cbPageSize.TabIndex = 110;
            this.cbPageSize.SelectedIndexChanged += new EventHandler(this.cbPageSize_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(19, 446);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 12);
            this.label2.TabIndex = 111;
            this.label2.Text = "每页数据条数";
            // 
            // btFirst
            // 
            this.btFirst.Location = new Point(380, 441);
            this.btFirst.Name = "btFirst";
            this.btFirst.Size = new Size(35, 23);
            this.btFirst.TabIndex = 112;
            this.btFirst.Text = "|<";
            this.btFirst.UseVisualStyleBackColor = true;
            this.btFirst.Click += new EventHandler(this.btFirst_Click);
            // 
            // btPre
            // 
            this.btPre.Location = new Point(421, 441);
            this.btPre.Name = "btPre";
            this.btPre.Size = new Size(35, 23);
            this.btPre.TabIndex = 113;
            this.btPre.Text = "<";
            this.btPre.UseVisualStyleBackColor = true;
            this.btPre.Click += new EventHandler(this.btPre_Click);
            // 
            // tbPageIndex
            // 
            this.tbPageIndex.Location = new Point(470, 442);
            this.tbPageIndex.MaxLength = 5;
            this.tbPageIndex.Name = "tbPageIndex";
            this.tbPageIndex.Size = new Size(41, 21);
            this.tbPageIndex.TabIndex = 114;
            this.tbPageIndex.KeyPress += new KeyPressEventHandler(this.tbPageIndex_KeyPress);
            // 
            // lbPagesSum
            // 
            this.lbPagesSum.AutoSize = true;
            this.lbPagesSum.Location = new Point(516, 447);
            this.lbPagesSum.Name = "lbPagesSum";
            this.lbPagesSum.Size = new Size(29, 12);
            this.lbPagesSum.TabIndex = 115;
            this.lbPagesSum.Text = "/ 52";
            // 
            // btNext
            // 
            this.btNext.Location = new Point(551, 440);
            this.btNext.Name = "btNext";
            this.btNext.Size = new Size(35, 23);
            this.btNext.TabIndex = 117;
            this.btNext.Text = ">";
            this.btNext.UseVisualStyleBackColor = true;
            this.btNext.Click += new EventHandler(this.btNext_Click);
            // 
            // btLast
            // 
            this.btLast.Location = new Point(592, 440);
            this.btLast.Name = "btLast";
            this.btLast.Size = new Size(35, 23);
            this.btLast.TabIndex = 116;
            this.btLast.Text = ">|";
            this.btLast.UseVisualStyleBackColor = true;
            this.btLast.Click += new EventHandler(this.btLast_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.ActiveCaption;
            this.panel1.Location = new Point(2, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(672, 391);
            this.panel1.TabIndex = 118;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.btnExportSignal,
            this.btnExportAll});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = ToolStripRenderMode.System;
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new Size(128, 70);
            // 
            // btnExportSignal
            // 
            this.btnExportSignal.Name = "btnExportSignal";
            this.btnExportSignal.Size = new Size(127, 22);
            this.btnExportSignal.Text = "导出单个";
            this.btnExportSignal.Click += new EventHandler(this.btExport_Click);
            // 
            // btnExportAll
            // 
            this.btnExportAll.Name = "btnExportAll";
            this.btnExportAll.Size = new Size(127, 22);
            this.btnExportAll.Text = "导出多个";
            this.btnExportAll.Click += new EventHandler(this.btnExportAll_Click);
            // 
            // btExport
            // 
            this.btExport.ContextMenuStrip = this.contextMenuStrip1;
            this.btExport.Location = new Point(470, 4);
            this.btExport.Menu = this.contextMenuStrip1;
            this.btExport.Name = "btExport";
            this.btExport.Size = new Size(75, 23);
            this.btExport.TabIndex = 120;
            this.btExport.Text = "导出";
            this.btExport.UseVisualStyleBackColor = true;
            this.btExport.Click += new EventHandler(this.btExport_Click);
            // 
            // FormEvenList
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(677, 472);
            this.Controls.Add(this.btNext);
            this.Controls.Add(this.btExport);
            this.Controls.Add(this.btLast);
            this.Controls.Add(this.lbPagesSum);
            this.Controls.Add(this.tbPageIndex);
            this.Controls.Add(this.btPre);
            this.Controls.Add(this.btFirst);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbPageSize);
            this.Controls.Add(this.gridView);
            this.Controls.Add(this.cbModulesList);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtDate);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbStart);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEvenList";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "历史事件";
            this.FormClosed += new FormClosedEventHandler(this.FormEventList_FormClosed);
            this.Load += new EventHandler(this.FormEvenList_Load);
            ((ISupportInitialize)(this.gridView)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
