/*
 * Opens the data source from the "payroll" connection string and runs the employee form on it,
 * closing the database once that form exits.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace Timekeeping1
{
static class Program
{
    [STAThread]
    static void Main()
    {
        Payroll1.Datasource ds = new Payroll1.Datasource(ConfigurationManager.ConnectionStrings["payroll"].ConnectionString);
        Application.Run(new FormEmployee(ds));
        ds.CloseDatabase();
    }
}
}
