/*
 * Lets the operator give the passed-in user an email address and subscribe it to alerts from
 * ticked devices. Loading fills the tree with one checkbox node per device from the monitor
 * manager. Pressing OK checks the email, inserts the user, and writes one relation row per ticked
 * device in a single list insert. The dialog closes with OK only if both database calls return
 * without throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Model;
using static Model.R;
using DAO;

namespace QualeRo.Menu
{
	public partial class FormAddAlertOfUser
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.label2 = new System.Windows.Forms.Label();
            this.tbEmailAddress = new System.Windows.Forms.TextBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "请选择需要订阅的事件：";
            // 
            // tbEmailAddress
            // 
            this.tbEmailAddress.Location = new System.Drawing.Point(97, 17);
            this.tbEmailAddress.Name = "tbEmailAddress";
            this.tbEmailAddress.Size = new System.Drawing.Size(161, 21);
            this.tbEmailAddress.TabIndex = 11;
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(180, 331);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 10;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(94, 331);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 9;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.Location = new System.Drawing.Point(12, 76);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(246, 241);
            this.treeView1.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "接收邮件";
            // 
            // FormAddAlertOfUser
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(271, 370);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbEmailAddress);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddAlertOfUser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "事件接收设置(编辑)";
            this.Load += new System.EventHandler(this.FormAddAlertOfUser_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private Label label2;
		private TextBox tbEmailAddress;
		private Button btCancel;
		private Button btOK;
		private TreeView treeView1;
		private Label label1;
	}

	public partial class FormAddAlertOfUser : Form
	{
		/// <summary>
		/// The caller's object is filled with the email and inserted in place, so the caller sees
		/// those changes after the dialog closes.
		/// </summary>
		public UserData user = null;
		public FormAddAlertOfUser(UserData user)
		{
			InitializeComponent();
			initlang();
			this.user = user;
			// Marks the user as not yet stored, so the first OK always inserts it, whatever id the
			// caller's object had.
			this.user.id = -1;
		}
        private void initlang()
        {

            this.Text = iString.system_eventRecvSet;
            label1.Text = iString.system_recvMail;
            label2.Text = iString.system_choiceAlarmEvent;
            btOK.Text = iString.common_ok;
            btCancel.Text = iString.common_cancel;
        }

        private void FormAddAlertOfUser_Load(object sender, EventArgs e)
		{
			treeView1.Nodes.Clear();
			Dictionary<Int32, Monitor.Device> deviceList = Monitor.MonitorManager.getInstance().getDeviceList();
			foreach (KeyValuePair<Int32, Monitor.Device> pair in deviceList)
			{
				// Only top-level nodes are made, labelled with the device name; the Int32 id kept
				// in Tag is unboxed to int when OK is pressed.
				TreeNode deviceN = treeView1.Nodes.Add(pair.Value.deviceData.name);
				deviceN.Tag = pair.Value.deviceData.id;
			}
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			// The only check is non-empty text containing an at sign, so "a@" passes.
			if (String.IsNullOrEmpty(tbEmailAddress.Text) || !tbEmailAddress.Text.Contains("@"))
			{
				tbEmailAddress.Focus();
				MessageBox.Show(iString.system_inputCorrectMail,iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			try
			{
				user.email = tbEmailAddress.Text;
				// The user is inserted before the relations are built, because each relation row
				// takes user.id after this call. A retry after a failed relation insert keeps the
				// user already stored (id no longer -1) instead of storing it again.
				if (user.id == -1)
					UserDao.insertUser(user);
				List<UserAlertRelationData> UARDList = new List<UserAlertRelationData>();
				// Only top-level device nodes are visited; if nothing is ticked, the empty list is
				// still passed on.
				foreach (TreeNode treeNode in treeView1.Nodes)
				{
					//Not Checked
					if (!treeNode.Checked)
						continue;

					//Checked
					//device
					int deviceId = (int)(treeNode.Tag);
					//Confirm Type
					UserAlertRelationData data = new UserAlertRelationData();
					data.deviceId = deviceId;
					data.userId = user.id;
					// Each row uses the DEVICE_ALL relation type with zero device type and signal
					// address, so no single signal is named.
					data.relationType = SolarType.EAlertRelationType.DEVICE_ALL;
					data.deviceType = 0;
					data.signalAddress = 0;
					UARDList.Add(data);
				}
				UserAlertRelationDao.insertUserAlertRelationList(UARDList);

				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (Exception)
			{
				// Either insert may have failed, possibly with the user already stored; the dialog
				// stays open so OK can be pressed again.
				MessageBox.Show(iString.system_databaseOperatorError, iString.common_error,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}


		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
	}
}
