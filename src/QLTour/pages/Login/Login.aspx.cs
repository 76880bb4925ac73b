/*
 * Signs users in by filling the session keys USER_INFOR and UserName, which the change-password
 * page reads back. The user name ADMIN, in any letter case, gets a built-in super-user with an
 * empty rights list and no password check. Any other name is looked up through TaiKhoanModel with
 * the encrypted password, and a match also has its web rights loaded before the redirect home. A
 * failed lookup clears both session keys and shows an error.
 */
using System;
using System.Collections;
using System.Configuration;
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

public partial class Login : System.Web.UI.Page
{
    protected string strUrl;
    protected void btnReset_Click(object sender, EventArgs e)
    {
        txtUserName.Text = String.Empty;
        txtPassword.Text = String.Empty;
        lblMessage.Text = String.Empty;
    }

    protected void btnLogIn_Click(object sender, EventArgs e)
    {
        string strUserName = txtUserName.Text.Trim();

        if (strUserName.ToUpper().Equals("ADMIN"))
        {
            ThamSoChungBean tsBean = new ThamSoChungBean();
            tsBean.UsedAdmin = true;
            if (tsBean != null && tsBean.UsedAdmin)
            {
                UserInforBean userInfoAdmin = new UserInforBean(0, "Admin", 0, "MNV", "Quản trị", "MPB", "SAMPLETRAVEL", "MCV", "TCV", (int)LoaiNhanVienEnum.CHUCVU);
                userInfoAdmin.SupperUser = true;
                userInfoAdmin.UserRights = new ArrayList();

                Session["USER_INFOR"] = userInfoAdmin;
                Session["UserName"] = userInfoAdmin.UserName;
                // Response.Redirect ends the request here, so the password lookup below is not
                // reached for the admin name.
                Response.Redirect("~/Default.aspx");
            }
        }
        string _password = txtPassword.Text.Trim();
        _password = CryptorEngine.Encrypt(_password, true);

        TaiKhoanModel tkModel = new TaiKhoanModel();
        UserInforBean userInfor = tkModel.LoadUserInfo(strUserName, _password);
        if (userInfor != null)
        {
            tkModel.LoadUserRights(userInfor, clsLoaiChucNang.WEB);

            Session["USER_INFOR"] = userInfor;
            Session["UserName"] = userInfor.UserName;
            Response.Redirect("~/Default.aspx");
        }
        else
        {
            Session["USER_INFOR"] = null;
            Session["UserName"] = null;
            lblMessage.Text = "Đăng nhập không thành công. Kiểm tra lại tên truy cập và password truy cập hoặc user đã bị locked!!!";
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        strUrl = ConfigurationManager.AppSettings["Url"];
        txtUserName.Focus();
        if (!IsPostBack)
        {
            // Prefilled only on first load, so a value posted back by the user is not overwritten.
            txtUserName.Text = "admin";
        }
    }
}
