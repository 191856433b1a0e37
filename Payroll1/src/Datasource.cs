/*
 * Wraps one OleDb connection that is opened in the constructor and shared by every query until
 * CloseDatabase is called. ExecSQL, ExecScalar and GetData each create a command on that
 * connection from a raw SQL string. Any failure is rethrown as a plain Exception that carries only
 * the original message. A failed open makes the constructor itself throw.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace Payroll1
{
    public class Datasource
    {
        #region VARIABLES AND PROPERTIES
        public bool IsConnected { get { return isConnected; } }
        bool isConnected = false;
        string connString = string.Empty;
        IDbConnection conn = null;
        #endregion

        #region METHODS
        public Datasource(string conn)
        {
            connString = conn;
            Connect();
        }
        void Connect()
        {
            try
            {
                conn = new System.Data.OleDb.OleDbConnection(connString);
                conn.Open();
                isConnected = true;
            }
            catch (Exception e) { throw new Exception(e.Message); }
        }
        public bool ExecSQL(string sql)
        {
            int rows = 0;
            try
            {
                IDbCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                rows = cmd.ExecuteNonQuery();
            }
            catch (Exception e) { throw new Exception(e.Message); }
            // Zero affected rows gives false and any non-zero count gives true, so an UPDATE whose
            // WHERE matches nothing reports false.
            return Convert.ToBoolean(rows);
        }
        public Object ExecScalar(string sql)
        {
            object result = null;
            try
            {
                IDbCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                // With no rows, ExecuteScalar returns null; callers that pass this to
                // Convert.ToInt32 get 0.
                result = cmd.ExecuteScalar();
            }
            catch (Exception e) { throw new Exception(e.Message); }
            return result;
        }
        
        public DataTable GetData (string sql)
        {
            DataTable dt = new DataTable();
            IDataReader rdr = null;
            try
            {
                IDbCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                // Columns are added without names or types, so they get default names such as
                // Column1, and callers must read values by position.
                rdr = cmd.ExecuteReader();
                // get datatable structure from #columns
                object[] cols = new object[rdr.FieldCount];
                //create columns
                dt = new DataTable();
                for (int i = 0; i < rdr.FieldCount; i++)
                    dt.Columns.Add();
                //values
                int rw = 0;
                while (rdr.Read())
                {
                    dt.Rows.Add();
                    // GetValues copies the current row into the reused cols buffer and returns how
                    // many values it copied; each value is then assigned into the new table row
                    // before the next Read.
                    int c = rdr.GetValues(cols);
                    for (int j = 0; j < c; j++)
                    {
                        dt.Rows[rw][j] = cols[j];
                    }
                    rw++;
                }
        }
            catch (Exception e) { throw new Exception(e.Message); }
            finally { if (rdr != null) rdr.Close(); }
            return dt;
        }
        public void CloseDatabase()
        {
            conn.Close();
        }
        #endregion
    }
}
