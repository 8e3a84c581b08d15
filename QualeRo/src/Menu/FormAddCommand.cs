using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using static Model.R;

namespace QualeRo.Menu
{
    public partial class FormAddCommand : Form
    {
        private FormBatchControl fbc;
        public FormAddCommand(FormBatchControl fbc)
        {
            InitializeComponent();

            this.fbc = fbc;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (!checkInput()) return;
            string name = tbName.Text;
            // Parsing cannot throw here because checkInput has already accepted both fields as
            // ushort, but only while type 06 is selected.
            ushort address = ushort.Parse(tbAddress.Text);
            ushort value = ushort.Parse(tbValue.Text);
            ushort[] vs = new ushort[0];
            // Index 0 is the "06" entry. The combo box is disabled and set to 0 on load, so in
            // practice only single-register messages come from here.
            if (cbType.SelectedIndex == 0)
            {
                ModbusF06Message m = new ModbusF06Message(name);
                m.address = address;
                m.value = value;
                fbc.addMessage(m);
            }
            else
            {
                ModbusF16Message m = new ModbusF16Message(name);
                m.address = address;
                m.value = vs;
                fbc.addMessage(m);
            }
            Close();
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            if (!checkInput()) return;
            string name = tbName.Text;
            ushort address = ushort.Parse(tbAddress.Text);
            ushort value = ushort.Parse(tbValue.Text);
            ushort[] vs = new ushort[0];
            // The file name comes straight from the command name, so two commands with the same
            // name map to the same file.
            string fileName = string.Format(@"{0}\cmd\Custom\{1}.xml", Application.StartupPath, name);
            try
            {
                // An existing file is never overwritten; the user has to pick another name.
                if (File.Exists(fileName))
                {
                    MessageBox.Show("已经存在相同名称的命令，请更改名称！", iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                XmlDocument dom = new XmlDocument();
                XmlElement eCmd = dom.CreateElement("cmd");
                eCmd.SetAttribute("desc", tbDesc.Text ?? "");
                XmlElement eMessage = dom.CreateElement("item");
                // The item is always saved with function code 6, whatever type is selected.
                eMessage.SetAttribute("fc", "6");
                eMessage.SetAttribute("address", string.Format("{0}", address));
                eMessage.SetAttribute("value", string.Format("{0}", value));
                eMessage.InnerText = name;
                eCmd.AppendChild(eMessage);
                dom.AppendChild(eCmd);
                using (XmlTextWriter writer = new XmlTextWriter(fileName, Encoding.UTF8))
                {
                    writer.Formatting = Formatting.Indented;
                    dom.Save(writer);
                }
                MessageBox.Show("命令保存成功！", iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception)
            {
                MessageBox.Show("命令保存失败！", iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool checkInput()
        {
            if ((tbName.Text == null) || (tbName.Text.Length < 1))
            {
                MessageBox.Show("你必须为命令起一个名字！", iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            ushort addr;
            if (ushort.TryParse(tbAddress.Text, out addr))
            {
                // ushort can never exceed 65535, so in effect this only rejects 0. Addresses start
                // at 1.
                if ((addr < 1) || (addr > 65535))
                {
                    MessageBox.Show("地址必须在1-65535之间！", iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("地址必须在1-65535之间！", iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // The value is checked only for type 06.
            if (cbType.SelectedIndex == 0)
            {
                ushort value;
                if (ushort.TryParse(tbValue.Text, out value))
                {
                    // For ushort this range always holds; values that fail to parse are rejected
                    // by the else branch below.
                    if ((value < 0) || (value > 65535))
                    {
                        MessageBox.Show("值必须是0-65535之间的正整数", iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("值必须是0-65535之间的正整数", iString.common_reminder, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            return true;
        }

        private void FormAddCommand_Load(object sender, EventArgs e)
        {
            cbType.SelectedIndex = 0;
        }
    }
}
