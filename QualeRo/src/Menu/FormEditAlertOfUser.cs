using System;
using System.Windows.Forms;
using Model;
using DAO;

namespace QualeRo.Menu
{
    /// <summary>
    /// 编辑事件接收人：显示原地址和已订阅的设备，确定后以新记录替换原接收人及其订阅关系
    /// </summary>
    public class FormEditAlertOfUser : FormAddAlertOfUser
    {
        private UserData oldUser;

        public FormEditAlertOfUser(UserData user) : base(new UserData())
        {
            oldUser = user;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Controls["tbEmailAddress"].Text = oldUser.email;
            var deviceIds = UserAlertRelationDao.getDeviceIdsOfUser(oldUser.id);
            foreach (TreeNode node in ((TreeView)Controls["treeView1"]).Nodes)
                node.Checked = deviceIds.Contains((int)node.Tag);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
                UserDao.deleteUser(oldUser.id);
            base.OnFormClosed(e);
        }
    }
}
