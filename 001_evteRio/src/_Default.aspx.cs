using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace evteRio
{
    public class _Default : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // These fields are static, so the values set here apply to every request in the
            // application, not only to this page.
            // Web.config's appSettings choose the database; the values below are the defaults.
            DBfunc.connectionString = System.Configuration.ConfigurationManager.AppSettings["connectionString"] ?? "Data Source=203.0.113.10;Initial Catalog=Labor2010;User ID=sa;Password=<password>;";
            DBfunc.DBType = System.Configuration.ConfigurationManager.AppSettings["DBType"] ?? "MSSQL";

            string strSQL;
            strSQL = "select * from member";

            DataView Datas = DBfunc.db_getDV(strSQL);
            // db_getDV returns an empty view when the query fails, so a count of zero covers both
            // no rows and an error.
            if (Datas.Count <= 0)
            {
                Response.Write("<br/>test0=" + strSQL);
            }


            Response.Write("<br/>test1=" + DBfunc.connectionString);
            Response.Write("<br/>test2=" + DBfunc.DBType);

            Response.Write("<br/>test3=" + Datas.Count.ToString());


        }
    }
}
