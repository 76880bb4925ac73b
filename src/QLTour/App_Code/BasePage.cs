/*
 * Redirects any request without a USER_INFOR session entry to the login page; otherwise runs the
 * subclass's PageLoad.
 */
using System;

public abstract class BasePage : System.Web.UI.Page
{
    protected abstract void PageLoad(object sender, EventArgs e);

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["USER_INFOR"] == null)
            Response.Redirect("~/pages/Login/Login.aspx");
        else
            PageLoad(sender, e);
    }
}
