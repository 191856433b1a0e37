/*
 * Records attendance as Timekeeping rows, where an open shift has isLogin set to true and no
 * checkedOut yet. The one-date CheckInOut first asks IsEmpCheckedIn for an open row, then either
 * inserts a check-in or closes that row. The two-date overload inserts a finished pair in one
 * step. LoadTimekeeping returns an employee's history, or only closed shifts within whole calendar
 * days.
 */
using System;
using System.Data;
using System.Linq;

namespace Payroll1
{
    public class Timekeeping
    {
        Datasource ds;
        Utility u = new Utility();
        string sql = string.Empty;
        public Timekeeping(Datasource d)
        {
            ds = d;
        }
        //CheckIn or CheckOut
        public bool CheckInOut(int empId, DateTime d)
        {
            // A result of 0 means no open row: ExecScalar returns null and Convert.ToInt32(null)
            // is 0. If several rows are open, only the first id returned is closed.
            int tkId = IsEmpCheckedIn(empId);
            if (tkId == 0) //CheckIn
                sql = "INSERT INTO Timekeeping(empId, checkedIn, isLogin) VALUES(" + empId.ToString() + ", '" + d.ToString()  + "', true);";
            else//CheckOut
                sql = "UPDATE Timekeeping SET checkedOut='" + d.ToString()+ "', isLogin = false WHERE id=" + tkId.ToString() + ";";

            return ds.ExecSQL(sql);
        }
        //Overload this method... this called when emp forgot to checkout
        public bool CheckInOut(int empId, DateTime dateIn, DateTime dateOut)
        {
            sql = "INSERT INTO Timekeeping(empId, checkedIn, checkedOut) VALUES(" + empId.ToString() + ", '" + dateIn.ToString()  + "', '" + dateOut.ToString() + "');";
            return ds.ExecSQL(sql);
        }
        public bool DeleteTimekeeping(int id)
        {
            sql = "DELETE FROM Timekeeping WHERE id=" + id.ToString() + ";";
            return ds.ExecSQL(sql);
        }
        int IsEmpCheckedIn(int empId)
        {
            sql = "SELECT id FROM Timekeeping WHERE empId=" + empId.ToString() + " AND isLogin =true;";
            return Convert.ToInt32(ds.ExecScalar(sql));
        }
        public DataTable LoadTimekeeping(int empId)
        {
            sql = "SELECT checkedIn, checkedOut FROM Timekeeping WHERE empId=" + empId.ToString() + " ORDER BY checkedIn DESC;";
            return ds.GetData(sql);
        }
        public DataTable LoadTimekeeping(int empId, DateTime from, DateTime to)
        {
             // Both bounds are cut to midnight and the upper bound is moved one day later. For
             // from and to on the same day D, the query keeps check-ins from 00:00 on D up to, but
             // not including, 00:00 on the next day.
             from = Convert.ToDateTime(from.ToShortDateString());
            to = Convert.ToDateTime(to.ToShortDateString());
            sql = "SELECT checkedIn, checkedOut, id FROM Timekeeping WHERE empId=" + empId.ToString() + " AND isLogin= false AND " +
                "(checkedIn >= DateValue('" + u.MyDateTime(from) + "') AND checkedIn<  DateValue('"+u.MyDateTime(to.AddDays(1))+"')) ORDER BY checkedIn DESC;";
            return ds.GetData(sql);
        }
    }
}
