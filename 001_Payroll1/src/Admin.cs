using System;

namespace Payroll1
{
    public class Admin
    {
        Datasource ds;
        Utility u = new Utility();
        string sql = string.Empty;
        public Admin(Datasource d)
        {
            ds = d;
        }
        public bool   NewAdmin(string passw, bool isEdit)
        {
            if (!isEdit)
                sql = "INSERT INTO Admin(passw) VALUES('"+u.SqlString(passw)+"');";
            else
                sql = "UPDATE Admin SET passw='"+u.SqlString(passw)+"' WHERE id=1;";
            return ds.ExecSQL(sql);
        }
        public string LoadAdminPassw()
        {
            sql = "SELECT passw FROM Admin WHERE id=1;";
            return u.UiString(Convert.ToString(ds.ExecScalar(sql)));
        }
    }
}
