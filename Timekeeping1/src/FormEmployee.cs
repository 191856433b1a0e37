/*
 * Lists employees in a grid and opens child dialogs for adding, editing and timekeeping. On load
 * and after each dialog save, LoadEmployee refills the grid from Employee.LoadEmployee, writing a
 * 1-based number, a formatted name, the inactive flag and a hidden id into each row. Edit and
 * Timekeeping read that hidden id from column 3 of the selected row and set it on the dialog
 * before showing it, so the grid layout and the loader's column order must stay in step. The
 * Datasource given to the constructor is handed on to every dialog this form creates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Timekeeping1
{
public class FormEmployee : Form
{
    /// <summary>
    /// Handed unchanged to each dialog this form creates, so they all work through the same object.
    /// </summary>
    private Payroll1.Datasource ds;
    private Payroll1.Employee employee;
    private Button btnEdit;
    private Button btnNew;
    private DataGridView grdEmployees;
    private Button btnTimekeeping;
    /// <summary>
    /// Grid columns by index: 0 number, 1 name, 2 inactive, 3 hidden id; the code addresses cells
    /// by these indexes, not by the field names.
    /// </summary>
    private DataGridViewTextBoxColumn Column1;
    private DataGridViewTextBoxColumn Column2;
    private DataGridViewCheckBoxColumn Column3;
    private DataGridViewTextBoxColumn Column6;
    /// <summary>
    /// btnClose is 11 pixels wide and skipped by Tab. panel1 overlaps it and is added to Controls
    /// earlier, so the panel is drawn in front of it.
    /// </summary>
    private Button btnClose;
    private Panel panel1;
    private Payroll1.Utility u = new Payroll1.Utility();
    /// <summary>
    /// Becomes true once a child dialog reports a save.
    /// </summary>
    internal bool hasNew = false;
    private System.ComponentModel.IContainer components = null;

    public FormEmployee(Payroll1.Datasource d)
    {
        InitializeComponent();
        ds = d;
        employee = new Payroll1.Employee(ds);
    }
    private void btnNew_Click(Object sender, System.EventArgs e)
    {
        FormEmployeeNew frmNew = new FormEmployeeNew(ds);
        // Places the dialog 110 pixels right of and 20 pixels above this form; this works because
        // FormEmployeeNew uses FormStartPosition.Manual.
        frmNew.Location = new Point(this.Location.X + 110,this.Location.Y - 20);
        frmNew.ShowDialog();
        // A dialog closed without saving leaves isNew false, so the list is not reloaded.
        if (frmNew.isNew == false) return;
        // This method only ever sets hasNew to true, so it stays true once any save has happened.
        hasNew = frmNew.isNew;
        LoadEmployee();
    }
    private void btnEdit_Click(Object sender, System.EventArgs e)
    {
        if (grdEmployees.Rows.Count == 0) return;
        // eid must be set before ShowDialog, because the dialog's Load handler reads it to choose
        // between blank fields and a loaded record.
        FormEmployeeNew frmNew = new FormEmployeeNew(ds);
        frmNew.Location = new Point(this.Location.X + 110,this.Location.Y - 20);
        // Column index 3 is the hidden empId column filled by LoadEmployee; reordering the grid
        // columns breaks this lookup.
        frmNew.eid = Convert.ToInt32(grdEmployees[3,grdEmployees.CurrentRow.Index].Value);
        frmNew.ShowDialog();
        if (frmNew.isNew == false) return;
        hasNew = frmNew.isNew;
        LoadEmployee();
    }
    private void FormEmployee_Load(Object sender, System.EventArgs e)
    {
        LoadEmployee();
    }

    private void LoadEmployee()
    {
        // Cleared first so a reload never duplicates rows; an empty result leaves the grid empty.
        grdEmployees.Rows.Clear();
        // The loop below reads table columns 0 to 2 as name parts, 3 as the inactive flag and 4 as
        // the id.
        System.Data.DataTable Emps = employee.LoadEmployee(true);

        // no employees
        if (Emps.Rows.Count == 0) return;

        string EmpName = string.Empty;
        for(int i=0; i < Emps.Rows.Count; i++)
        {
            grdEmployees.Rows.Add();
            // Numbering is 1-based: row index 0 shows 1.
            grdEmployees[0, i].Value = i+1;
            // Builds the display name from table columns 0, 1 and 2: values A, B and C give "A, B
            // C".
            EmpName = u.UiString(Convert.ToString(Emps.Rows[i][0])) + ", " + u.UiString(Convert.ToString(Emps.Rows[i][1])) +  " "  +  u.UiString(Convert.ToString(Emps.Rows[i][2]));
            grdEmployees[1, i].Value = EmpName;
            // Table column 3 becomes the Inactive checkbox; Convert.ToBoolean throws on a DBNull
            // value.
            grdEmployees[2, i].Value = Convert.ToBoolean(Emps.Rows[i][3]);
            // Hidden column 3 holds the id that Edit and Timekeeping read back.
            grdEmployees[3,i].Value = Emps.Rows[i][4];
        }
    }

    private void btnTimekeeping_Click(Object sender, System.EventArgs e)
    {
        // Returns without opening anything when the grid is empty or no row is selected.
        if (grdEmployees.Rows.Count == 0 || grdEmployees.CurrentRow == null) return;
        FormTimekeeping frmTimekeeping = new FormTimekeeping(ds);
        // The dialog opens 110 pixels right of and 60 pixels above this form, because
        // FormTimekeeping uses a manual start position.
        frmTimekeeping.Location = new Point(this.Location.X + 110,this.Location.Y - 60);
        // empId must be set before ShowDialog, because FormTimekeeping loads its records in its
        // Load handler.
        frmTimekeeping.empId = Convert.ToInt32(grdEmployees[3,grdEmployees.CurrentRow.Index].Value);

        frmTimekeeping.ShowDialog();
    }

    /// <summary>
    /// This is the form's CancelButton, so Escape also ends here.
    /// </summary>
    private void btnClose_Click(Object sender, System.EventArgs e)
    {
        this.Close();   
    }

    /// <summary>
    /// components is never assigned in this class, so only base.Dispose, which disposes the child
    /// controls, has work to do.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The grid's BeginInit/EndInit pair and SuspendLayout/ResumeLayout hold back grid setup and
    /// layout until every property is set.
    /// </summary>
    private void InitializeComponent()
    {
        DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle numberStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle nameStyle = new DataGridViewCellStyle();
        this.btnEdit = new Button();
        this.btnNew = new Button();
        this.grdEmployees = new DataGridView();
        this.Column1 = new DataGridViewTextBoxColumn();
        this.Column2 = new DataGridViewTextBoxColumn();
        this.Column3 = new DataGridViewCheckBoxColumn();
        this.Column6 = new DataGridViewTextBoxColumn();
        this.btnTimekeeping = new Button();
        this.btnClose = new Button();
        this.panel1 = new Panel();
        ((System.ComponentModel.ISupportInitialize)(this.grdEmployees)).BeginInit();
        this.SuspendLayout();
        // 
        // btnEdit
        // 
        this.btnEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnEdit.BackColor = Color.SteelBlue;
        this.btnEdit.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.btnEdit.ForeColor = Color.White;
        this.btnEdit.Location = new Point(380, 465);
        this.btnEdit.Margin = new Padding(4);
        this.btnEdit.Name = "btnEdit";
        this.btnEdit.Size = new Size(75, 23);
        this.btnEdit.TabIndex = 2;
        this.btnEdit.Text = "Edit";
        this.btnEdit.UseVisualStyleBackColor = false;
        this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
        // 
        // btnNew
        // 
        this.btnNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnNew.BackColor = Color.SteelBlue;
        this.btnNew.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.btnNew.ForeColor = Color.White;
        this.btnNew.Location = new Point(297, 465);
        this.btnNew.Margin = new Padding(4);
        this.btnNew.Name = "btnNew";
        this.btnNew.Size = new Size(75, 23);
        this.btnNew.TabIndex = 1;
        this.btnNew.Text = "New";
        this.btnNew.UseVisualStyleBackColor = false;
        this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
        // 
        // grdEmployees
        // 
        this.grdEmployees.AllowUserToAddRows = false;
        this.grdEmployees.AllowUserToResizeColumns = false;
        this.grdEmployees.AllowUserToResizeRows = false;
        this.grdEmployees.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.grdEmployees.BorderStyle = BorderStyle.None;
        this.grdEmployees.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
        this.grdEmployees.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        headerStyle.BackColor = SystemColors.Control;
        headerStyle.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        headerStyle.ForeColor = SystemColors.WindowText;
        headerStyle.SelectionBackColor = SystemColors.Control;
        headerStyle.SelectionForeColor = SystemColors.WindowText;
        headerStyle.WrapMode = DataGridViewTriState.True;
        this.grdEmployees.ColumnHeadersDefaultCellStyle = headerStyle;
        this.grdEmployees.ColumnHeadersHeight = 32;
        this.grdEmployees.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.grdEmployees.Columns.AddRange(new DataGridViewColumn[] {
        this.Column1,
        this.Column2,
        this.Column3,
        this.Column6});
        this.grdEmployees.Location = new Point(13, 13);
        this.grdEmployees.Margin = new Padding(4);
        this.grdEmployees.MultiSelect = false;
        this.grdEmployees.Name = "grdEmployees";
        this.grdEmployees.RowHeadersVisible = false;
        rowsStyle.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.grdEmployees.RowsDefaultCellStyle = rowsStyle;
        this.grdEmployees.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.grdEmployees.Size = new Size(442, 444);
        this.grdEmployees.TabIndex = 3;
        // 
        // Column1
        // 
        numberStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.Column1.DefaultCellStyle = numberStyle;
        this.Column1.HeaderText = "No.";
        this.Column1.Name = "Column1";
        this.Column1.ReadOnly = true;
        this.Column1.Resizable = DataGridViewTriState.False;
        this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // Column2
        // 
        this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        nameStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        this.Column2.DefaultCellStyle = nameStyle;
        this.Column2.HeaderText = "Employee";
        this.Column2.Name = "Column2";
        this.Column2.ReadOnly = true;
        this.Column2.Resizable = DataGridViewTriState.False;
        this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // Column3
        // 
        this.Column3.HeaderText = "Inactive";
        this.Column3.MinimumWidth = 90;
        this.Column3.Name = "Column3";
        this.Column3.ReadOnly = true;
        this.Column3.Resizable = DataGridViewTriState.False;
        this.Column3.Width = 90;
        // 
        // Column6
        // 
        this.Column6.HeaderText = "empId";
        this.Column6.Name = "Column6";
        this.Column6.Visible = false;
        // 
        // btnTimekeeping
        // 
        this.btnTimekeeping.BackColor = Color.SteelBlue;
        this.btnTimekeeping.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.btnTimekeeping.ForeColor = Color.White;
        this.btnTimekeeping.Location = new Point(13, 465);
        this.btnTimekeeping.Margin = new Padding(4);
        this.btnTimekeeping.Name = "btnTimekeeping";
        this.btnTimekeeping.Size = new Size(107, 23);
        this.btnTimekeeping.TabIndex = 0;
        this.btnTimekeeping.Text = "Timekeeping";
        this.btnTimekeeping.UseVisualStyleBackColor = false;
        this.btnTimekeeping.Click += new System.EventHandler(this.btnTimekeeping_Click);
        // 
        // btnClose
        // 
        this.btnClose.DialogResult = DialogResult.Cancel;
        this.btnClose.Location = new Point(260, 464);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new Size(11, 23);
        this.btnClose.TabIndex = 4;
        this.btnClose.TabStop = false;
        this.btnClose.Text = "button1";
        this.btnClose.UseVisualStyleBackColor = true;
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // panel1
        // 
        this.panel1.Location = new Point(244, 465);
        this.panel1.Name = "panel1";
        this.panel1.Size = new Size(46, 29);
        this.panel1.TabIndex = 5;
        // 
        // FormEmployee
        // 
        this.AutoScaleDimensions = new SizeF(9F, 18F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.btnClose;
        this.ClientSize = new Size(468, 501);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.btnTimekeeping);
        this.Controls.Add(this.grdEmployees);
        this.Controls.Add(this.btnNew);
        this.Controls.Add(this.btnEdit);
        this.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Margin = new Padding(4);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormEmployee";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = SizeGripStyle.Hide;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Employee List";
        this.Load += new System.EventHandler(this.FormEmployee_Load);
        ((System.ComponentModel.ISupportInitialize)(this.grdEmployees)).EndInit();
        this.ResumeLayout(false);
    }
}
}
