// Stand-in for the site platform's sign-in, site settings and converters, which can't be had here.
using System;
using System.Web;
using System.Web.Configuration;

namespace ZoomLa.Model
{
    public class M_UserInfo
    {
        public int UserID;
        public bool IsNull { get { return UserID == 0; } }
    }
}

namespace ZoomLa.BLL
{
    using ZoomLa.Common;
    using ZoomLa.Model;

    public class B_User
    {
        // The signed-in user is the id in the UserID cookie; none, or no number, is nobody.
        public M_UserInfo GetLogin()
        {
            HttpCookie c = HttpContext.Current.Request.Cookies["UserID"];
            M_UserInfo u = new M_UserInfo();
            u.UserID = DataConverter.CLng(c == null ? null : c.Value);
            return u;
        }

        public void CheckIsLogin()
        {
            if (GetLogin().IsNull)
                HttpContext.Current.Response.Redirect("Login.aspx");
        }
    }
}

namespace ZoomLa.Components
{
    public static class SiteConfig
    {
        public static class SiteInfo
        {
            public static string SiteName { get { return WebConfigurationManager.AppSettings["SiteName"]; } }
        }
    }
}

namespace ZoomLa.Common
{
    public static class DataConverter
    {
        public static int CLng(string s)
        {
            int i;
            int.TryParse(s, out i);
            return i;
        }

        public static DateTime CDate(string s)
        {
            DateTime d;
            DateTime.TryParse(s, out d);
            return d;
        }
    }
}
