/*
 * Base class for the database tests: each test gets a data source on the local test database,
 * empties the tables before running and closes the database after running.
 */
using System;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Timekeeping1.Tests
{
    // Each test starts on the empty test database that stubs/setup-db.sh made.
    public abstract class DbTest : IDisposable
    {
        protected readonly Payroll1.Datasource ds = new Payroll1.Datasource("Host=localhost;Username=postgres;Password=postgres;Database=payroll_test");

        protected DbTest()
        {
            // RESTART IDENTITY makes the first row inserted in a test get id 1, which the tests
            // rely on when they open employee 1.
            ds.ExecSQL("TRUNCATE Admin, Employee, Timekeeping RESTART IDENTITY;");
        }

        protected static T Get<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public void Dispose()
        {
            ds.CloseDatabase();
        }
    }
}
