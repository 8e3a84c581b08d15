using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Model;
using Monitor;
using DAO;
using Alert;
using QualeRo.Device;
using QualeRo.Device.Invertor;
using QualeRo.Menu;
using QualeRo.TV;
using QualeRo.LSFramework.WindowsUI.APP;
using static Model.R;

namespace QualeRo.Main
{
    /// <summary>
    /// 主界面：左边是分区和设备树，右边是所选节点的面板（根节点为电站概览），定时刷新
    /// </summary>
    public class FormMain : Form, INotifyManager
    {
        private MenuStrip menu = new MenuStrip();
        private TreeView tree = new TreeView();
        private Panel panel = new Panel();
        private StatusStrip status = new StatusStrip();
        private ToolStripStatusLabel labEvent = new ToolStripStatusLabel();
        private Timer timer = new Timer();
        private ToolStripMenuItem miStart, miStop;
        private TreeNode root;
        private Control current;

        public FormMain()
        {
            Text = iString.main_SolarMonitoSystem;
            Size = new Size(1100, 760);
            KeyPreview = true;

            ToolStripMenuItem file = new ToolStripMenuItem(iString.main_file);
            miStart = add(file, iString.main_start, Properties.Resources.icon_play, delegate { MonitorManager.getInstance().start(); setStarted(true); });
            miStop = add(file, iString.main_stop, Properties.Resources.icon_stop, delegate { MonitorManager.getInstance().stop(); setStarted(false); });
            add(file, iString.main_property, Properties.Resources.info, delegate { new FormStationProperty().ShowDialog(); });
            add(file, iString.main_systemSet, Properties.Resources.icon_setting, delegate { new FormSystemSetting().ShowDialog(); });
            add(file, iString.main_fullScreen + " (F11)", null, delegate { fullScreen(); });
            add(file, iString.main_exit, Properties.Resources.icon_exit, delegate { Close(); });

            ToolStripMenuItem device = new ToolStripMenuItem(iString.Menue_device);
            add(device, iString.main_addDevice, Properties.Resources.device_add, delegate { new FormBatchInput(addDeviceNode).ShowDialog(); });
            add(device, iString.main_editDevice, Properties.Resources.device_edit, delegate { editDevice(); });
            add(device, iString.common_rename, Properties.Resources.edit_device, delegate { new FormBatchEditDeviceName(renameNode).ShowDialog(); });
            add(device, iString.FormBatchControl_title, Properties.Resources.icon_control, delegate { new FormBatchControl().ShowDialog(); });
            add(device, "Modbus地址探测", null, delegate { new FormModbusAddressProbe().ShowDialog(); });
            add(device, iString.Unit_DeleteUnit, Properties.Resources.unit_del, delegate { deleteUnit(); });

            ToolStripMenuItem data = new ToolStripMenuItem(iString.main_data);
            add(data, iString.energy_statastic, Properties.Resources.icon_data, delegate { FormEnergyStatistic.show(); });
            add(data, iString.historyEvent, Properties.Resources.icon_history, delegate { FormEvenList.show(); });
            add(data, iString.batchExport, null, delegate { new FormBatchExport().ShowDialog(); });
            add(data, iString.SolarReport_SolarReport, null, delegate { new FormSolarReport().ShowDialog(); });
            menu.Items.AddRange(new ToolStripItem[] { file, device, data });

            tree.Dock = DockStyle.Left;
            tree.Width = 240;
            tree.HideSelection = false;
            tree.TreeViewNodeSorter = new MyTreeViewSort();
            tree.AfterSelect += delegate { showPanel(tree.SelectedNode); };
            panel.Dock = DockStyle.Fill;
            panel.AutoScroll = true;
            panel.Resize += delegate { adjust(); };
            status.Items.Add(new ToolStripStatusLabel(iString.main_LatestEvent));
            status.Items.Add(labEvent);
            Controls.Add(panel);
            Controls.Add(tree);
            Controls.Add(status);
            Controls.Add(menu);
            MainMenuStrip = menu;

            setStarted(false);
            loadTree();
            AlertManager.getInstance().pushEvent += showEvent;
            timer.Interval = 2000;
            timer.Tick += delegate { refreshPanel(); };
            timer.Start();
        }

        private ToolStripMenuItem add(ToolStripMenuItem parent, string text, Image image, EventHandler onClick)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text, image, onClick);
            parent.DropDownItems.Add(item);
            return item;
        }

        private void setStarted(bool started)
        {
            miStart.Enabled = !started;
            miStop.Enabled = started;
        }

        /// <summary>
        /// 分区来自 UnitDao，设备来自 MonitorManager；未分区的设备挂在根节点下
        /// </summary>
        private void loadTree()
        {
            tree.Nodes.Clear();
            root = tree.Nodes.Add(iString.station_name);
            foreach (UnitData unit in UnitDao.getUnits())
                root.Nodes.Add(new TreeNode(unit.name) { Tag = unit });
            foreach (Monitor.Device d in MonitorManager.getInstance().getDeviceList().Values)
                addDeviceNode(d.deviceData);
            root.Expand();
            tree.SelectedNode = root;
        }

        private void addDeviceNode(DeviceData deviceData)
        {
            TreeNode parent = root;
            foreach (TreeNode n in root.Nodes)
                if (n.Tag is UnitData && ((UnitData)n.Tag).id == deviceData.unitId)
                    parent = n;
            parent.Nodes.Add(new TreeNode(deviceData.name) { Tag = deviceData });
            parent.Expand();
        }

        private TreeNode findDeviceNode(int deviceId, TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Tag is DeviceData && ((DeviceData)n.Tag).id == deviceId)
                    return n;
                TreeNode found = findDeviceNode(deviceId, n.Nodes);
                if (found != null)
                    return found;
            }
            return null;
        }

        private void renameNode(DeviceData deviceData)
        {
            TreeNode node = findDeviceNode(deviceData.id, tree.Nodes);
            if (node != null)
                node.Text = deviceData.name;
        }

        private void editDevice()
        {
            TreeNode node = tree.SelectedNode;
            if (node == null || !(node.Tag is DeviceData))
            {
                MessageBox.Show(iString.main_selectTreeNode, iString.common_reminder);
                return;
            }
            int id = ((DeviceData)node.Tag).id;
            new FormEditDevice(id).ShowDialog();
            Monitor.Device device = MonitorManager.getInstance().getDevice(id);
            if (device != null)
            {
                node.Tag = device.deviceData;
                node.Text = device.deviceData.name;
                showPanel(node);
            }
            else
                loadTree();
        }

        private void deleteUnit()
        {
            TreeNode node = tree.SelectedNode;
            if (node == null || !(node.Tag is UnitData))
            {
                MessageBox.Show(iString.main_selectCorrectNode, iString.common_reminder);
                return;
            }
            if (new FormDeleteUnit((UnitData)node.Tag).ShowDialog() == DialogResult.OK)
                loadTree();
        }

        /// <summary>
        /// 根节点：电站概览；逆变器：UIInvertor；其他设备：CSolarDevice
        /// </summary>
        private void showPanel(TreeNode node)
        {
            if (node == null || (node != root && !(node.Tag is DeviceData)))
                return;
            Control next;
            if (node == root)
                next = new CSolarStation();
            else
            {
                DeviceData d = (DeviceData)node.Tag;
                if (d.deviceTypeId == (int)SolarType.EDeviceType.INVERTOR)
                    next = UIInvertor.createInstance(d.protocolId, d.id);
                else
                    next = new CSolarDevice(d.id);
            }
            panel.Controls.Clear();
            if (current != null)
                current.Dispose();
            current = next;
            panel.Controls.Add(current);
            adjust();
            refreshPanel();
        }

        private void adjust()
        {
            if (current is CSolarStation)
                ((CSolarStation)current).adjustLocation(panel.ClientSize.Width, panel.ClientSize.Height);
            else if (current is CSolarBase)
                ((CSolarBase)current).adjustLocation(panel.ClientSize.Width, panel.ClientSize.Height);
        }

        private void refreshPanel()
        {
            if (current is CSolarStation)
                ((CSolarStation)current).solarRefresh();
            else if (current is CSolarBase)
                ((CSolarBase)current).solarRefresh();
        }

        private void showEvent(AlertData alert)
        {
            string text = MonitorManager.getInstance().parseAlertMessage(alert);
            text = alert.dtime.ToString("yyyy-MM-dd HH:mm:ss") + " " + text;
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(delegate
                {
                    labEvent.Text = text;
                    if (alert.isAlert && Preference.Preference.AlertNotify)
                        showMessage(iString.common_reminder, text);
                }));
        }

        /// <summary>
        /// 告警弹框：在界面线程上显示，轮询线程不等待
        /// </summary>
        public void showMessage(string title, string content)
        {
            MessageBox.Show(this, content, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void fullScreen()
        {
            LSFullScreenImagePlayer.getManager()
                .LSAdd(CSolarTVBaseInfo.getBaseInfoImage, 0)
                .LSAdd(delegate { return CSolarTVEnergycChart.getEnergyChartImage(ESolarStatisticType.MONTHLY); }, 0)
                .LSAdd(delegate { return CSolarTVEnergycChart.getEnergyChartImage(ESolarStatisticType.YEARLY); }, 0)
                .LSAdd(delegate { return CSolarTVEnergycChart.getEnergyChartImage(ESolarStatisticType.SUM); }, 0)
                .setInterval(Preference.Preference.ScreenRefreshInterval * 1000)
                .LSStart();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F11)
                fullScreen();
            base.OnKeyDown(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer.Stop();
            AlertManager.getInstance().pushEvent -= showEvent;
            base.OnFormClosed(e);
        }
    }
}
