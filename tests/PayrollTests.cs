/*
 * Tests the payroll data classes and Utility against the test database, covering admin passwords,
 * active and inactive employee lists, check-in and check-out records, and number and quote
 * formatting.
 */
using System;
using System.Data;
using Payroll1;
using Xunit;

namespace Timekeeping1.Tests
{
    public class PayrollTests : DbTest
    {
        [Fact]
        public void AdminPasswordIsStoredHashedChangedAndChecked()
        {
            Admin admin = new Admin(ds);
            // The loaded value must not contain the plain password. The second NewAdmin call, with
            // true, replaces the stored password, and after that only the new one checks.
            Assert.True(admin.NewAdmin("it's", false));
            Assert.DoesNotContain("it's", admin.LoadAdminPassw());
            Assert.True(admin.CheckAdminPassw("it's"));
            Assert.True(admin.NewAdmin("changed", true));
            Assert.True(admin.CheckAdminPassw("changed"));
            Assert.False(admin.CheckAdminPassw("it's"));
        }

        [Fact]
        public void InactiveEmployeesAreLeftOutOfTheActiveListButCounted()
        {
            Employee employee = new Employee(ds);
            employee.NewEmployee("Brown", "Bea", "", "", null, "", "", "", "", "", "", "", false, 0);
            employee.NewEmployee("Adams", "Al", "", "", null, "", "", "", "", "", "", "", false, 0);
            Assert.Equal(2, employee.LoadEmployee(true).Rows.Count);

            // A second read on the same connection: it fails while the first reader is left open.
            Assert.True(employee.SetInactive(true, 2));
            // Id 2 is Adams, the second insert. Once Adams is inactive, LoadEmployee(false)
            // returns only Brown, while EmpCount still counts both.
            DataTable active = employee.LoadEmployee(false);
            Assert.Equal(1, active.Rows.Count);
            Assert.Equal("Brown", active.Rows[0][0]);
            Assert.Equal(2, employee.EmpCount());
        }

        [Fact]
        public void CheckInThenOutClosesOneRecordAndAnOpenCheckInIsListedFirst()
        {
            Timekeeping timekeeping = new Timekeeping(ds);
            DateTime today = DateTime.Today;
            // Employee 7 is checked in at 8:00 and out at 17:00, which gives one row for today
            // with 17:00 in column 1.
            timekeeping.CheckInOut(7, today.AddHours(8));
            timekeeping.CheckInOut(7, today.AddHours(17));
            DataTable closed = timekeeping.LoadTimekeeping(7, today, today);
            Assert.Equal(1, closed.Rows.Count);
            Assert.Equal(today.AddHours(17), Convert.ToDateTime(closed.Rows[0][1]));

            // The 18:00 call opens a new record, and the unfiltered load lists it first with
            // DBNull as its out time.
            timekeeping.CheckInOut(7, today.AddHours(18));
            DataTable all = timekeeping.LoadTimekeeping(7);
            Assert.Equal(2, all.Rows.Count);
            Assert.Equal(today.AddHours(18), Convert.ToDateTime(all.Rows[0][0]));
            Assert.Equal(DBNull.Value, all.Rows[0][1]);
        }

        [Fact]
        public void UtilityFormatsNumbersAndEscapesQuotes()
        {
            Utility u = new Utility();
            // Comma rounds to two places and groups thousands, so 1234567.891 gives 1,234,567.89
            // and 123456 gains .00.
            Assert.Equal("1,234,567.89", u.Comma("1234567.891"));
            Assert.Equal("123,456.00", u.Comma("123456"));
            Assert.Equal("-1,234.50", u.Comma("-1234.5"));
            Assert.Equal("1234567.50", u.Uncomma(u.Comma2("1234567.5")));
            Assert.Equal(1234.5, u.ToDouble("1,234.5"));
            // SqlString trims the value and turns the apostrophe into a backtick, and UiString
            // turns the backtick back into an apostrophe.
            Assert.Equal("O`Neil", u.SqlString(" O'Neil "));
            Assert.Equal("O'Neil", u.UiString("O`Neil"));
        }
    }
}
