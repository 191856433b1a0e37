/*
 * Edits one employee record in a dialog used both for adding and for changing an employee. When
 * eid is 0 the fields start blank; otherwise the Load handler fills them from
 * Employee.LoadEmployee(eid). Save passes every field plus eid to Employee.NewEmployee, stores its
 * result in isNew and closes. Cancel closes with isNew still false. The caller sets eid before
 * ShowDialog and reads isNew afterwards to decide whether to reload its list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Timekeeping1
{
public class FormEmployeeNew : Form
{
    private Payroll1.Employee employee;
    private Payroll1.Utility u = new Payroll1.Utility();
    private Label lblLastname;
    private TextBox txtLastname;
    private Label lblFirstname;
    private TextBox txtFirstname;
    private Label lblMiddlename;
    private TextBox txtMiddlename;
    private Label lblPosition;
    private TextBox txtPosition;
    private Label lblHireDate;
    private DateTimePicker dtpHireDate;
    private Label lblAddr1;
    private TextBox txtAddr1;
    private Label lblAddr2;
    private TextBox txtAddr2;
    private Label lblEmail;
    private TextBox txtEmail;
    private Label lblContact;
    private TextBox txtContact;
    private Label lblGuardian;
    private TextBox txtGuardian;
    private Label lblGuardianContact;
    private TextBox txtGuardianContact;
    private Label lblPicture;
    private TextBox txtPicture;
    private CheckBox chkInactive;
    private Button btnSave;
    private Button btnCancel;
    /// <summary>
    /// 0 means a new employee. Any other value is the id to load, and it is also passed to
    /// NewEmployee on save.
    /// </summary>
    internal int eid = 0;
    /// <summary>
    /// Stays false unless Save runs and NewEmployee returns true.
    /// </summary>
    internal bool isNew = false;
    private System.ComponentModel.IContainer components = null;

    public FormEmployeeNew(Payroll1.Datasource d)
    {
        InitializeComponent();
        employee = new Payroll1.Employee(d);
    }
    private void FormEmployeeNew_Load(Object sender, System.EventArgs e)
    {
        if (eid == 0) return;
        // Expects at least one row for eid. Fields 0 to 12 are read by position, in the same order
        // as the form's inputs.
        System.Data.DataRow emp = employee.LoadEmployee(eid).Rows[0];
        txtLastname.Text = u.UiString(Convert.ToString(emp[0]));
        txtFirstname.Text = u.UiString(Convert.ToString(emp[1]));
        txtMiddlename.Text = u.UiString(Convert.ToString(emp[2]));
        txtPosition.Text = u.UiString(Convert.ToString(emp[3]));
        // An empty hire date leaves the picker unchecked, as InitializeComponent sets it, so a
        // later save sends null instead of a date.
        if (Convert.ToString(emp[4]) != string.Empty)
        {
            dtpHireDate.Checked = true;
            dtpHireDate.Value = Convert.ToDateTime(emp[4]);
        }
        txtAddr1.Text = u.UiString(Convert.ToString(emp[5]));
        txtAddr2.Text = u.UiString(Convert.ToString(emp[6]));
        txtEmail.Text = u.UiString(Convert.ToString(emp[7]));
        txtContact.Text = u.UiString(Convert.ToString(emp[8]));
        txtGuardian.Text = u.UiString(Convert.ToString(emp[9]));
        txtGuardianContact.Text = u.UiString(Convert.ToString(emp[10]));
        txtPicture.Text = u.UiString(Convert.ToString(emp[11]));
        // Convert.ToBoolean throws if field 12 holds DBNull.
        chkInactive.Checked = Convert.ToBoolean(emp[12]);
    }
    private void btnSave_Click(Object sender, System.EventArgs e)
    {
        // An unchecked picker sends null. A checked one sends only the date, in the current
        // culture's short format, with the time of day dropped.
        string hireDate = dtpHireDate.Checked ? dtpHireDate.Value.ToShortDateString() : null;
        isNew = employee.NewEmployee(txtLastname.Text, txtFirstname.Text, txtMiddlename.Text, txtPosition.Text, hireDate,
            txtAddr1.Text, txtAddr2.Text, txtEmail.Text, txtContact.Text, txtGuardian.Text, txtGuardianContact.Text,
            txtPicture.Text, chkInactive.Checked, eid);
        // The dialog closes whether or not NewEmployee reported success; isNew carries the outcome
        // back to the caller.
        this.Close();
    }
    private void btnCancel_Click(Object sender, System.EventArgs e)
    {
        this.Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.lblLastname = new Label();
        this.txtLastname = new TextBox();
        this.lblFirstname = new Label();
        this.txtFirstname = new TextBox();
        this.lblMiddlename = new Label();
        this.txtMiddlename = new TextBox();
        this.lblPosition = new Label();
        this.txtPosition = new TextBox();
        this.lblHireDate = new Label();
        this.dtpHireDate = new DateTimePicker();
        this.lblAddr1 = new Label();
        this.txtAddr1 = new TextBox();
        this.lblAddr2 = new Label();
        this.txtAddr2 = new TextBox();
        this.lblEmail = new Label();
        this.txtEmail = new TextBox();
        this.lblContact = new Label();
        this.txtContact = new TextBox();
        this.lblGuardian = new Label();
        this.txtGuardian = new TextBox();
        this.lblGuardianContact = new Label();
        this.txtGuardianContact = new TextBox();
        this.lblPicture = new Label();
        this.txtPicture = new TextBox();
        this.chkInactive = new CheckBox();
        this.btnSave = new Button();
        this.btnCancel = new Button();
        this.SuspendLayout();
        // 
        // lblLastname
        // 
        this.lblLastname.AutoSize = true;
        this.lblLastname.Location = new Point(13, 16);
        this.lblLastname.Name = "lblLastname";
        this.lblLastname.Text = "Last name";
        // 
        // txtLastname
        // 
        this.txtLastname.Location = new Point(160, 13);
        this.txtLastname.Name = "txtLastname";
        this.txtLastname.Size = new Size(287, 22);
        this.txtLastname.TabIndex = 0;
        // 
        // lblFirstname
        // 
        this.lblFirstname.AutoSize = true;
        this.lblFirstname.Location = new Point(13, 46);
        this.lblFirstname.Name = "lblFirstname";
        this.lblFirstname.Text = "First name";
        // 
        // txtFirstname
        // 
        this.txtFirstname.Location = new Point(160, 43);
        this.txtFirstname.Name = "txtFirstname";
        this.txtFirstname.Size = new Size(287, 22);
        this.txtFirstname.TabIndex = 1;
        // 
        // lblMiddlename
        // 
        this.lblMiddlename.AutoSize = true;
        this.lblMiddlename.Location = new Point(13, 76);
        this.lblMiddlename.Name = "lblMiddlename";
        this.lblMiddlename.Text = "Middle name";
        // 
        // txtMiddlename
        // 
        this.txtMiddlename.Location = new Point(160, 73);
        this.txtMiddlename.Name = "txtMiddlename";
        this.txtMiddlename.Size = new Size(287, 22);
        this.txtMiddlename.TabIndex = 2;
        // 
        // lblPosition
        // 
        this.lblPosition.AutoSize = true;
        this.lblPosition.Location = new Point(13, 106);
        this.lblPosition.Name = "lblPosition";
        this.lblPosition.Text = "Position";
        // 
        // txtPosition
        // 
        this.txtPosition.Location = new Point(160, 103);
        this.txtPosition.Name = "txtPosition";
        this.txtPosition.Size = new Size(287, 22);
        this.txtPosition.TabIndex = 3;
        // 
        // lblHireDate
        // 
        this.lblHireDate.AutoSize = true;
        this.lblHireDate.Location = new Point(13, 136);
        this.lblHireDate.Name = "lblHireDate";
        this.lblHireDate.Text = "Hire date";
        // 
        // dtpHireDate
        // 
        this.dtpHireDate.Checked = false;
        this.dtpHireDate.Format = DateTimePickerFormat.Short;
        this.dtpHireDate.Location = new Point(160, 133);
        this.dtpHireDate.Name = "dtpHireDate";
        this.dtpHireDate.ShowCheckBox = true;
        this.dtpHireDate.Size = new Size(160, 22);
        this.dtpHireDate.TabIndex = 4;
        // 
        // lblAddr1
        // 
        this.lblAddr1.AutoSize = true;
        this.lblAddr1.Location = new Point(13, 166);
        this.lblAddr1.Name = "lblAddr1";
        this.lblAddr1.Text = "Address 1";
        // 
        // txtAddr1
        // 
        this.txtAddr1.Location = new Point(160, 163);
        this.txtAddr1.Name = "txtAddr1";
        this.txtAddr1.Size = new Size(287, 22);
        this.txtAddr1.TabIndex = 5;
        // 
        // lblAddr2
        // 
        this.lblAddr2.AutoSize = true;
        this.lblAddr2.Location = new Point(13, 196);
        this.lblAddr2.Name = "lblAddr2";
        this.lblAddr2.Text = "Address 2";
        // 
        // txtAddr2
        // 
        this.txtAddr2.Location = new Point(160, 193);
        this.txtAddr2.Name = "txtAddr2";
        this.txtAddr2.Size = new Size(287, 22);
        this.txtAddr2.TabIndex = 6;
        // 
        // lblEmail
        // 
        this.lblEmail.AutoSize = true;
        this.lblEmail.Location = new Point(13, 226);
        this.lblEmail.Name = "lblEmail";
        this.lblEmail.Text = "Email";
        // 
        // txtEmail
        // 
        this.txtEmail.Location = new Point(160, 223);
        this.txtEmail.Name = "txtEmail";
        this.txtEmail.Size = new Size(287, 22);
        this.txtEmail.TabIndex = 7;
        // 
        // lblContact
        // 
        this.lblContact.AutoSize = true;
        this.lblContact.Location = new Point(13, 256);
        this.lblContact.Name = "lblContact";
        this.lblContact.Text = "Contact";
        // 
        // txtContact
        // 
        this.txtContact.Location = new Point(160, 253);
        this.txtContact.Name = "txtContact";
        this.txtContact.Size = new Size(287, 22);
        this.txtContact.TabIndex = 8;
        // 
        // lblGuardian
        // 
        this.lblGuardian.AutoSize = true;
        this.lblGuardian.Location = new Point(13, 286);
        this.lblGuardian.Name = "lblGuardian";
        this.lblGuardian.Text = "Guardian";
        // 
        // txtGuardian
        // 
        this.txtGuardian.Location = new Point(160, 283);
        this.txtGuardian.Name = "txtGuardian";
        this.txtGuardian.Size = new Size(287, 22);
        this.txtGuardian.TabIndex = 9;
        // 
        // lblGuardianContact
        // 
        this.lblGuardianContact.AutoSize = true;
        this.lblGuardianContact.Location = new Point(13, 316);
        this.lblGuardianContact.Name = "lblGuardianContact";
        this.lblGuardianContact.Text = "Guardian contact";
        // 
        // txtGuardianContact
        // 
        this.txtGuardianContact.Location = new Point(160, 313);
        this.txtGuardianContact.Name = "txtGuardianContact";
        this.txtGuardianContact.Size = new Size(287, 22);
        this.txtGuardianContact.TabIndex = 10;
        // 
        // lblPicture
        // 
        this.lblPicture.AutoSize = true;
        this.lblPicture.Location = new Point(13, 346);
        this.lblPicture.Name = "lblPicture";
        this.lblPicture.Text = "Picture";
        // 
        // txtPicture
        // 
        this.txtPicture.Location = new Point(160, 343);
        this.txtPicture.Name = "txtPicture";
        this.txtPicture.Size = new Size(287, 22);
        this.txtPicture.TabIndex = 11;
        // 
        // chkInactive
        // 
        this.chkInactive.AutoSize = true;
        this.chkInactive.Location = new Point(160, 373);
        this.chkInactive.Name = "chkInactive";
        this.chkInactive.TabIndex = 12;
        this.chkInactive.Text = "Inactive";
        // 
        // btnSave
        // 
        this.btnSave.BackColor = Color.SteelBlue;
        this.btnSave.ForeColor = Color.White;
        this.btnSave.Location = new Point(289, 410);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new Size(75, 23);
        this.btnSave.TabIndex = 13;
        this.btnSave.Text = "Save";
        this.btnSave.UseVisualStyleBackColor = false;
        this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.BackColor = Color.SteelBlue;
        this.btnCancel.DialogResult = DialogResult.Cancel;
        this.btnCancel.ForeColor = Color.White;
        this.btnCancel.Location = new Point(372, 410);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new Size(75, 23);
        this.btnCancel.TabIndex = 14;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = false;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // FormEmployeeNew
        // 
        this.AutoScaleDimensions = new SizeF(7F, 14F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new Size(460, 446);
        this.Controls.Add(this.lblLastname);
        this.Controls.Add(this.txtLastname);
        this.Controls.Add(this.lblFirstname);
        this.Controls.Add(this.txtFirstname);
        this.Controls.Add(this.lblMiddlename);
        this.Controls.Add(this.txtMiddlename);
        this.Controls.Add(this.lblPosition);
        this.Controls.Add(this.txtPosition);
        this.Controls.Add(this.lblHireDate);
        this.Controls.Add(this.dtpHireDate);
        this.Controls.Add(this.lblAddr1);
        this.Controls.Add(this.txtAddr1);
        this.Controls.Add(this.lblAddr2);
        this.Controls.Add(this.txtAddr2);
        this.Controls.Add(this.lblEmail);
        this.Controls.Add(this.txtEmail);
        this.Controls.Add(this.lblContact);
        this.Controls.Add(this.txtContact);
        this.Controls.Add(this.lblGuardian);
        this.Controls.Add(this.txtGuardian);
        this.Controls.Add(this.lblGuardianContact);
        this.Controls.Add(this.txtGuardianContact);
        this.Controls.Add(this.lblPicture);
        this.Controls.Add(this.txtPicture);
        this.Controls.Add(this.chkInactive);
        this.Controls.Add(this.btnSave);
        this.Controls.Add(this.btnCancel);
        this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormEmployeeNew";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.Manual;
        this.Text = "Employee";
        this.Load += new System.EventHandler(this.FormEmployeeNew_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
}
