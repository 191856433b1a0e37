/*
 * Reads and writes Employee rows by building SQL text that Datasource runs. Text values pass
 * through Utility.SqlString, which trims them and turns single quotes into backticks; booleans and
 * ids are written with ToString. NewEmployee inserts when empId is 0 and otherwise updates that
 * id. One LoadEmployee overload returns a full record, the other a name list sorted by last name.
 */
using System;
using System.Data;

namespace Payroll1
{
    public class Employee
    {
        Datasource ds;
        Utility u = new Utility();
        string sql = string.Empty;
        public Employee(Datasource d)
        {
            ds = d;
        }
        public bool NewEmployee(
                                string ln, 
                                string fn,
                                string mn,
                                string pos,
                                string hireDate,
                                string addr1,
                                string addr2,
                                string email,
                                string contact1,
                                string guardian,
                                string guardianContact,
                                string pic1,
                                bool isInactive,
                                int empId)
        {
            // SqlString calls Trim, which throws on null, so hireDate is turned into an empty
            // string first; every other text argument must be non-null.
            string hire = u.SqlString(hireDate ?? string.Empty);
            // Any empId other than 0 updates the row with that id; if no row has it, ExecSQL
            // returns false.
            if (empId == 0)
                sql = "INSERT INTO Employee(lastname, firstname, middlename, position1, hireDate, addr1, addr2, email, contact1, guardian, guardianContact, pic1, isInactive) " +
                    "VALUES('" + u.SqlString(ln) + "', '" + u.SqlString(fn) + "', '" + u.SqlString(mn) + "', '" + u.SqlString(pos) + "', '"+hire+"', " +
                    "'" + u.SqlString(addr1) + "', '" + u.SqlString(addr2) + "', '" + u.SqlString(email) + "', '" + u.SqlString(contact1) + "', '" + u.SqlString(guardian) + "', '" + u.SqlString(guardianContact) + "', '" + u.SqlString(pic1) + "', "+isInactive.ToString()+");";
            else
                sql = "UPDATE Employee SET lastname='" + u.SqlString(ln) + "', firstname='" + u.SqlString(fn) + "', middlename='" + u.SqlString(mn) + "', " +
                    "position1='" + u.SqlString(pos) + "', hireDate= '"+hire+"', addr1='" + u.SqlString(addr1) + "', addr2='" + u.SqlString(addr2) + "', email='" + u.SqlString(email) + "', " +
                    "contact1='" + u.SqlString(contact1) + "', guardian='" + u.SqlString(guardian) + "', guardianContact='" + u.SqlString(guardianContact) + "', pic1 ='"+u.SqlString(pic1)+"', " +
                    "isInactive="+isInactive.ToString()+" WHERE id="+empId.ToString()+";";
            return ds.ExecSQL(sql);
        }
        public DataTable LoadEmployee(int empId)
        {
            // GetData gives the columns no names, so callers read them by position in this order,
            // with id at index 13.
            sql = "SELECT lastname, firstname, middlename, position1, hireDate, addr1, addr2, email, contact1, guardian, guardianContact, pic1, isInactive, id FROM Employee WHERE id =" + empId.ToString() + ";";
            return ds.GetData(sql);
        }
        public DataTable LoadEmployee(bool isAll)
        {
            sql = "SELECT lastname, firstname, middlename, isInactive, id FROM Employee";
            // When isAll is false the filter becomes isInactive=False, leaving only active
            // employees.
            if (!isAll)
                sql += " WHERE isInactive=" + false.ToString();
            sql += " ORDER BY lastname ASC;";

            return ds.GetData(sql);
        }
        public bool SetInactive(bool isInactive, int empId)
        {
            sql = "UPDATE Employee SET isInactive="+isInactive.ToString()+" WHERE id="+empId.ToString()+";";
            return ds.ExecSQL(sql);
        }
        public int EmpCount()
        {
            sql = "SELECT count(*) FROM Employee;";
            return Convert.ToInt32(ds.ExecScalar(sql));
        }
}
}
