using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using static Model.R;

namespace QualeRo.Menu
{
    /// <summary>
    /// 常用命令：列出 FormAddCommand 存在 cmd\Custom\&lt;名称&gt;.xml 的命令组，添加时把所选组的命令
    /// 交给批量控制窗口的命令队列。
    /// </summary>
    public partial class FormCommandList : Form
    {
        private FormBatchControl fbc;
        public FormCommandList(FormBatchControl fbc)
        {
            InitializeComponent();

            this.fbc = fbc;
            this.Text = iString.FormCommandList_title;
            lbTeamList.Text = iString.FormCommandList_command_team_list;
            lbCommandList.Text = iString.FormCommandList_command_in_team_list;
            btOK.Text = iString.FormCommandList_ok;
        }

        private void FormCommandList_Load(object sender, EventArgs e)
        {
            string dir = Path.Combine(Application.StartupPath, "cmd", "Custom");
            if (!Directory.Exists(dir)) return;
            foreach (string file in Directory.GetFiles(dir, "*.xml"))
            {
                try
                {
                    lbTeams.Items.Add(load(file));
                }
                catch (Exception)
                {
                    // 载入失败的文件只提示，不列出
                    MessageBox.Show(Path.GetFileName(file) + " " + iString.FormCommandList_load_failed, iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 读一个命令组文件：&lt;cmd desc=".."&gt;&lt;item fc="6" address=".." value=".."&gt;名称&lt;/item&gt;&lt;/cmd&gt;，组名取文件名。
        /// </summary>
        private static CommandTeam load(string file)
        {
            XmlDocument dom = new XmlDocument();
            dom.Load(file);
            CommandTeam team = new CommandTeam();
            team.name = Path.GetFileNameWithoutExtension(file);
            team.desc = dom.DocumentElement.GetAttribute("desc");
            foreach (XmlElement item in dom.DocumentElement.SelectNodes("item"))
            {
                ModbusF06Message m = new ModbusF06Message(item.InnerText);
                m.address = ushort.Parse(item.GetAttribute("address"));
                m.value = ushort.Parse(item.GetAttribute("value"));
                team.cmdList.Add(m);
            }
            return team;
        }

        private void lbTeams_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbCommands.Items.Clear();
            CommandTeam team = lbTeams.SelectedItem as CommandTeam;
            if (team == null) return;
            foreach (ModbusF06Message m in team.cmdList)
                lbCommands.Items.Add(m);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            CommandTeam team = lbTeams.SelectedItem as CommandTeam;
            if (team == null)
            {
                MessageBox.Show(iString.FormBatchControl_one_item_required, iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (ModbusF06Message m in team.cmdList)
                fbc.addMessage(m);
            Close();
        }
    }
}
