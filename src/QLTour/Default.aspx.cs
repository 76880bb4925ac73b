/*
 * Home page whose override of the BasePage PageLoad hook is left empty, adding no load-time work.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class _Default : BasePage
{
    protected override void PageLoad(object sender, EventArgs e)
    {
        
    }
}
