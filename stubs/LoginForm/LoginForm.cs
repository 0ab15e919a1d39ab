// Stand-in for the vendor's sign-in and purchase service that the WPF program's title bar opens
// (LoginForm: a web page for WeChat, QQ, phone or e-mail sign-in, and the membership shop). That
// service can't be had. This form signs the user in as a free, unpaid account under the name typed
// in (stored through Transffer, announced through ActionPublisher.OnUserLoginSuc), so that
// conversion can start. It never grants membership: buying is not possible here.
using System;
using System.Windows.Forms;
using ValdeLia.Utility;

namespace ValdeLia.Dialogs
{
    public class LoginForm : Form
    {
        private TextBox txtName = new TextBox();

        public LoginForm()
        {
            Text = Transffer.BoolLogin ? "购买会员" : "登录";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(360, 150);

            Label label = new Label { Left = 20, Top = 20, Width = 320, Height = 40 };
            Button button = new Button { Left = 240, Top = 105, Width = 100, Height = 28 };
            if (Transffer.BoolLogin)
            {
                label.Text = "会员购买服务不可用，账户仍为免费账户。";
                button.Text = "关闭";
                button.Click += (sender, e) => Close();
            }
            else
            {
                label.Text = "登录服务不可用：以免费账户登录（不含会员）。\r\n手机号或用户名：";
                txtName.SetBounds(20, 65, 320, 24);
                txtName.Text = Environment.UserName;
                Controls.Add(txtName);
                button.Text = "免费登录";
                button.Click += btnLogin_Click;
            }
            Controls.Add(label);
            Controls.Add(button);
            AcceptButton = button;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name == "")
            {
                return;
            }
            Transffer.Login(new UserInfos { u_name = name, u_id = name, login_method = "3" });
            Close();
            ActionPublisher.Singleton.OnUserLoginSuc();
        }
    }
}
