/*
 * Drives the Windows Forms screens against the test database. Each test shows a form, finds its
 * controls by name, sets their values, clicks buttons with PerformClick, and then checks the grids
 * and the stored rows. SaveEmployee runs the employee form's save path and EmployeeList opens a
 * fresh employee grid.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Timekeeping1.Tests
{
    public class FormTests : DbTest
    {
        /// <summary>
        /// eid is set before Show: 0 gives a new employee and a stored id loads that employee. The
        /// form is returned so that callers can read isNew, which the tests expect to be true after
        /// any save and false after a cancel.
        /// </summary>
        FormEmployeeNew SaveEmployee(int eid, string lastname, string firstname, string middlename, bool inactive)
        {
            FormEmployeeNew form = new FormEmployeeNew(ds) { eid = eid };
            form.Show();
            Get<TextBox>(form, "txtLastname").Text = lastname;
            Get<TextBox>(form, "txtFirstname").Text = firstname;
            Get<TextBox>(form, "txtMiddlename").Text = middlename;
            Get<CheckBox>(form, "chkInactive").Checked = inactive;
            Get<Button>(form, "btnSave").PerformClick();
            return form;
        }

        DataGridView EmployeeList()
        {
            FormEmployee list = new FormEmployee(ds);
            list.Show();
            return Get<DataGridView>(list, "grdEmployees");
        }

        [Fact]
        public void NewEmployeeIsSavedAndListedByLastName()
        {
            Assert.True(SaveEmployee(0, "Zed", "Zoe", "Y", false).isNew);
            Assert.True(SaveEmployee(0, "Abel", "Ann", "B", false).isNew);

            // Abel was saved second yet is row 0, so the list is sorted by last name, and column 1
            // holds "Last, First Middle".
            DataGridView grid = EmployeeList();
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(1, grid[0, 0].Value);
            Assert.Equal("Abel, Ann B", grid[1, 0].Value);
            Assert.Equal("Zed, Zoe Y", grid[1, 1].Value);

            // Cancel writes nothing, so the count stays at the two saved employees.
            FormEmployeeNew cancelled = new FormEmployeeNew(ds);
            cancelled.Show();
            Get<TextBox>(cancelled, "txtLastname").Text = "Never";
            Get<Button>(cancelled, "btnCancel").PerformClick();
            Assert.False(cancelled.isNew);
            Assert.Equal(2, new Payroll1.Employee(ds).EmpCount());
        }

        [Fact]
        public void EditShowsTheStoredEmployeeAndSavesTheChange()
        {
            // The date string "12/01/2020" reads back in the form as 1 December 2020, and the
            // apostrophe in the name survives the round trip.
            new Payroll1.Employee(ds).NewEmployee("O'Neil", "Mary", "B", "Clerk", "12/01/2020", "", "", "", "", "", "", "", false, 0);
            FormEmployeeNew form = new FormEmployeeNew(ds) { eid = 1 };
            form.Show();
            Assert.Equal("O'Neil", Get<TextBox>(form, "txtLastname").Text);
            Assert.Equal("Clerk", Get<TextBox>(form, "txtPosition").Text);
            Assert.Equal(new DateTime(2020, 12, 1), Get<DateTimePicker>(form, "dtpHireDate").Value.Date);
            form.Close();

            // Saving id 1 again updates the existing row and does not add one: the grid keeps one
            // row, showing the new first name and true in column 2.
            Assert.True(SaveEmployee(1, "O'Neil", "Maria", "B", true).isNew);
            DataGridView grid = EmployeeList();
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("O'Neil, Maria B", grid[1, 0].Value);
            Assert.Equal(true, grid[2, 0].Value);
        }

        [Fact]
        public void ForgottenRecordIsListedInItsDateRangeAndDeleted()
        {
            FormTimekeeping form = new FormTimekeeping(ds) { empId = 1 };
            form.Show();
            DataGridView grid = Get<DataGridView>(form, "grdTimekeeping");
            DateTime yesterday = DateTime.Today.AddDays(-1);
            Get<DateTimePicker>(form, "dtpIn").Value = yesterday.AddHours(8);
            Get<DateTimePicker>(form, "dtpOut").Value = yesterday.AddHours(17);
            Get<Button>(form, "btnAdd").PerformClick();
            // Yesterday's record is not listed until dtpFrom is moved back to yesterday and Show
            // is clicked.
            Assert.Equal(0, grid.Rows.Count);

            Get<DateTimePicker>(form, "dtpFrom").Value = yesterday;
            Get<Button>(form, "btnShow").PerformClick();
            Assert.Equal(1, grid.Rows.Count);

            Get<Button>(form, "btnDelete").PerformClick();
            Assert.Equal(0, grid.Rows.Count);
            Assert.Equal(0, new Payroll1.Timekeeping(ds).LoadTimekeeping(1).Rows.Count);
        }

        [Fact]
        public void CheckInOutTwiceGivesOneRecordForToday()
        {
            FormTimekeeping form = new FormTimekeeping(ds) { empId = 1 };
            form.Show();
            // The first click leaves the grid empty and the second gives one row, so only the
            // completed check-in and check-out pair is listed.
            Get<Button>(form, "btnCheckInOut").PerformClick();
            Assert.Equal(0, Get<DataGridView>(form, "grdTimekeeping").Rows.Count);
            Get<Button>(form, "btnCheckInOut").PerformClick();
            Assert.Equal(1, Get<DataGridView>(form, "grdTimekeeping").Rows.Count);
        }

        [Fact]
        public void ButtonsDoNothingOnEmptyLists()
        {
            // These clicks on empty lists must not throw, and the test passes if no exception
            // escapes.
            FormEmployee list = new FormEmployee(ds);
            list.Show();
            Get<Button>(list, "btnEdit").PerformClick();
            Get<Button>(list, "btnTimekeeping").PerformClick();

            FormTimekeeping form = new FormTimekeeping(ds) { empId = 1 };
            form.Show();
            Get<Button>(form, "btnDelete").PerformClick();
            Assert.Equal(0, Get<DataGridView>(form, "grdTimekeeping").Rows.Count);
        }
    }
}
