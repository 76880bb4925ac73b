/*
 * Lets the signed-in user set a new password. The load handler shows the user name from the
 * session entry USER_INFOR. The save handler checks that both password boxes match, encrypts the
 * new password and passes it with that session user's ID to TaiKhoanModel.ChangePassword, then
 * redirects home. A failure inside the save step is reported on the page label.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DRAVATRO.Bean.HeThong;
using DRAVATRO.Library.Common;
using DRAVATRO.Library.DB;
using DRAVATRO.Model.HeThong;

public partial class ChangePass : BasePage
{
    protected void btnReset_Click(object sender, EventArgs e)
    {
        txtPassword.Text = String.Empty;
        txtRePassword.Text = String.Empty;
        lblMessage.Text = String.Empty;
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        TaiKhoanModel tkModel = new TaiKhoanModel();
        string _password = txtPassword.Text.Trim();
        string _rePassword = txtRePassword.Text.Trim();
        // Both values are trimmed first and compared case-sensitively, and a mismatch returns
        // before anything is encrypted or stored.
        if (!_password.Equals(_rePassword))
        {
            lblMessage.Text = "Mật khẩu và Xác nhận mật khẩu không khớp!";
            txtPassword.Focus();
            return;
        }

        _password = CryptorEngine.Encrypt(_password, true);
        try
        {
            UserInforBean userInfo = (UserInforBean)Session["USER_INFOR"];
            tkModel.ChangePassword(userInfo.UserID, _password);
            clsUtils.MsgThongBao("Đổi mật khẩu thành công!");
            Response.Redirect("~/Default.aspx");

        }
        catch
        {
            lblMessage.Text = "Đổi mật khẩu không thành công!";
        }
    }

    protected override void PageLoad(object sender, EventArgs e)
    {
        UserInforBean userInfo = (UserInforBean)Session["USER_INFOR"];
        txtUserName.Text = userInfo.UserName;
        txtPassword.Focus();
    }
}
