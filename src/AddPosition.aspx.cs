/*
 * Lets a logged-in user add a job position or edit an existing one. Page_Load picks the mode from
 * the PositionID query value. When editing, it fills the form from the stored record, and it adds
 * a hidden field that carries the ID. On submit, EBtnSubmit_Click reads that posted ID back to
 * choose between updating the record and inserting a new one. It then shows an alert and sends the
 * browser to PositionManage.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using ZoomLa.BLL;
using ZoomLa.Common;
using ZoomLa.Components;
using ZoomLa.Model;
public class CN_galmerel_Position_AddPosition : System.Web.UI.Page
{
    protected Label LblUserName;
    protected Label LblSiteName;
    protected Label Label1;
    protected Label txtTitle;
    protected TextBox Jname;
    protected RequiredFieldValidator RFPosition;
    protected TextBox Jnum;
    protected RegularExpressionValidator RegularExpressionValidator1;
    protected TextBox Jadd;
    protected RequiredFieldValidator Jaddcheck;
    protected TextBox Jinfo;
    protected TextBox Jendtime;
    protected RequiredFieldValidator txtEndTime;
    protected HtmlTableRow Tr1;
    protected Button EBtnSubmit;
    protected HtmlForm form1;

    B_User buser = new B_User();
    B_VJobInfo vll = new B_VJobInfo();
    protected void Page_Load(object sender, EventArgs e)
    {
       buser.CheckIsLogin();
       LblSiteName.Text = SiteConfig.SiteInfo.SiteName;
       M_UserInfo info = buser.GetLogin();
       // Users without a login record are sent to Login.aspx, and the redirect ends the request so
       // the rest of Page_Load does not run.
       if (info.IsNull)
       {
           Response.Redirect("Login.aspx");
       }

       // Fields are filled only on the first request, so a postback keeps what the user typed
       // instead of reloading stored values.
       if (!IsPostBack)
       {
           int PositionID = DataConverter.CLng(Request.QueryString["PositionID"]);
           // A PositionID of 0 selects add mode; any other value loads that record for editing.
           if (PositionID == 0)
           {
               txtTitle.Text = "添加职位";
               Label1.Text = "添加职位";
               // This hidden field is named Postitionid, while the submit handler reads only the
               // Postitionidinput name from the posted form.
               HiddenField h1 = new HiddenField();
               h1.ID = "Postitionid";
               h1.Value = "0";
               form1.Controls.Add(h1);
           }
           else
           {
               txtTitle.Text = "修改职位";
               Label1.Text = "修改职位";
               M_VJobInfo mb = vll.GetSelect(PositionID);
               Jname.Text = mb.Jname;
               Jnum.Text = mb.Jnum.ToString();
               Jinfo.Text = mb.Jinfo;
               Jadd.Text = mb.Jadd;
               Jendtime.Text = mb.Jendtime.ToString();
               // The record's ID travels in this hidden field so that EBtnSubmit_Click can tell an
               // edit from an add on postback.
               HiddenField h = new HiddenField();
               h.ID = "Postitionidinput";
               h.Value = PositionID.ToString();
               form1.Controls.Add(h);
           }

       }
    }


    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {

        int PositionID = DataConverter.CLng(Request.Form["Postitionidinput"]);
        if (PositionID > 0)
        {
            M_VJobInfo mb = vll.GetSelect(PositionID);
            // An edit is saved only when the record's JSclass equals the current user's UserID;
            // otherwise the handler returns with no message and no redirect.
            if (mb.JSclass != buser.GetLogin().UserID) return;
            // Jaddtime is reset to the current time on every edit, not only when the record is
            // created.
            mb.Jaddtime = DateTime.Now;
            mb.Jname = Jname.Text;
            mb.Jnum = DataConverter.CLng(Jnum.Text);
            mb.JSclass = buser.GetLogin().UserID;
            mb.Jinfo = Jinfo.Text;
            mb.Jendtime = DataConverter.CDate(Jendtime.Text);
            mb.Jadd = Jadd.Text;
            vll.GetUpdate(mb);
        }
        else
        {

            M_VJobInfo mvj = new M_VJobInfo();
            mvj.Jid = 0;
            mvj.Jaddtime = DateTime.Now;
            mvj.Jname = Jname.Text;
            mvj.Jnum = DataConverter.CLng(Jnum.Text);
            mvj.JSclass = buser.GetLogin().UserID;
            mvj.Jinfo = Jinfo.Text;
            mvj.Jadd = Jadd.Text;
            mvj.Jendtime = DataConverter.CDate(Jendtime.Text);
            vll.GetInsert(mvj);
        }
        // Both the update and insert paths end with this alert and redirect; the early return on
        // an owner mismatch skips it.
        Response.Write("<script>alert('操作成功!'); location.href='PositionManage.aspx';</script>");
    }
}
