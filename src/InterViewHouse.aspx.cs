/*
 * Requires a logged-in user before anything else runs. The public UserName, UserSex and UserAge
 * fields start as empty strings, and Page_Load leaves them unchanged.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ZoomLa.BLL;

public class CN_galmerel_Content_InterViewHouse : System.Web.UI.Page
{
    protected HtmlForm form1;

    public string UserName = "";
    public string UserSex = "";
    public string UserAge = "";
    protected B_VideoHouse bnvh = new B_VideoHouse();
    protected B_User buser = new B_User();
    protected B_Vinvite vll = new B_Vinvite();

    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin();
        buser.GetLogin();
        // Only when an Rid query value is present does the page convert it and run the
        // Select_Where call, whose result is not kept.
        if (Request.QueryString["Rid"] != null)
        {
            int Rid = ZoomLa.Common.DataConverter.CLng(Request.QueryString["Rid"]);
             bnvh.Select_Where("", "*", "");
        }
    }
}
