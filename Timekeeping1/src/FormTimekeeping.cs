/*
 * Shows and changes the check-in and check-out records of one employee, whose id the caller puts
 * in empId before showing the form. LoadTimekeeping clears the grid and refills it from
 * Timekeeping.LoadTimekeeping for empId, using the From and To picker values. The Load, Show,
 * Check In/Out, Add and Delete handlers all call it, so the grid is reread after each change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Timekeeping1
{
public class FormTimekeeping : Form
{
    private Payroll1.Timekeeping timekeeping;
    private Label lblFrom;
    private DateTimePicker dtpFrom;
    private Label lblTo;
    private DateTimePicker dtpTo;
    private Button btnShow;
    private DataGridView grdTimekeeping;
    private DataGridViewTextBoxColumn Column1;
    private DataGridViewTextBoxColumn Column2;
    private DataGridViewTextBoxColumn Column3;
    private Button btnCheckInOut;
    private Button btnDelete;
    private Label lblIn;
    private DateTimePicker dtpIn;
    private Label lblOut;
    private DateTimePicker dtpOut;
    private Button btnAdd;
    private Button btnClose;
    /// <summary>
    /// Stays 0 until the caller sets it. Load reads it, so it must be set before ShowDialog.
    /// </summary>
    internal int empId = 0;
    private System.ComponentModel.IContainer components = null;

    public FormTimekeeping(Payroll1.Datasource d)
    {
        InitializeComponent();
        timekeeping = new Payroll1.Timekeeping(d);
    }
    private void FormTimekeeping_Load(Object sender, System.EventArgs e)
    {
        LoadTimekeeping();
    }
    private void btnShow_Click(Object sender, System.EventArgs e)
    {
        LoadTimekeeping();
    }

    private void LoadTimekeeping()
    {
        grdTimekeeping.Rows.Clear();
        // The picker values are passed as they are, including their time-of-day part.
        System.Data.DataTable records = timekeeping.LoadTimekeeping(empId, dtpFrom.Value, dtpTo.Value);
        for (int i = 0; i < records.Rows.Count; i++)
        {
            // Values fill the columns in order: 0 check-in, 1 check-out, 2 the hidden id that
            // Delete reads.
            grdTimekeeping.Rows.Add(records.Rows[i][0], records.Rows[i][1], records.Rows[i][2]);
        }
    }

    private void btnCheckInOut_Click(Object sender, System.EventArgs e)
    {
        // Stamps the record with the current local time from DateTime.Now.
        timekeeping.CheckInOut(empId, DateTime.Now);
        LoadTimekeeping();
    }
    private void btnAdd_Click(Object sender, System.EventArgs e)
    {
        // The three-argument overload records an explicit in and out pair taken from the two
        // pickers.
        timekeeping.CheckInOut(empId, dtpIn.Value, dtpOut.Value);
        LoadTimekeeping();
    }
    private void btnDelete_Click(Object sender, System.EventArgs e)
    {
        // Returns without deleting when the grid is empty or no row is selected.
        if (grdTimekeeping.Rows.Count == 0 || grdTimekeeping.CurrentRow == null) return;
        // Column index 2 is the hidden record id.
        timekeeping.DeleteTimekeeping(Convert.ToInt32(grdTimekeeping[2, grdTimekeeping.CurrentRow.Index].Value));
        LoadTimekeeping();
    }
    private void btnClose_Click(Object sender, System.EventArgs e)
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
        this.lblFrom = new Label();
        this.dtpFrom = new DateTimePicker();
        this.lblTo = new Label();
        this.dtpTo = new DateTimePicker();
        this.btnShow = new Button();
        this.grdTimekeeping = new DataGridView();
        this.Column1 = new DataGridViewTextBoxColumn();
        this.Column2 = new DataGridViewTextBoxColumn();
        this.Column3 = new DataGridViewTextBoxColumn();
        this.btnCheckInOut = new Button();
        this.btnDelete = new Button();
        this.lblIn = new Label();
        this.dtpIn = new DateTimePicker();
        this.lblOut = new Label();
        this.dtpOut = new DateTimePicker();
        this.btnAdd = new Button();
        this.btnClose = new Button();
        ((System.ComponentModel.ISupportInitialize)(this.grdTimekeeping)).BeginInit();
        this.SuspendLayout();
        // 
        // lblFrom
        // 
        this.lblFrom.AutoSize = true;
        this.lblFrom.Location = new Point(13, 16);
        this.lblFrom.Name = "lblFrom";
        this.lblFrom.Text = "From";
        // 
        // dtpFrom
        // 
        this.dtpFrom.Format = DateTimePickerFormat.Short;
        this.dtpFrom.Location = new Point(60, 13);
        this.dtpFrom.Name = "dtpFrom";
        this.dtpFrom.Size = new Size(130, 22);
        this.dtpFrom.TabIndex = 0;
        // 
        // lblTo
        // 
        this.lblTo.AutoSize = true;
        this.lblTo.Location = new Point(200, 16);
        this.lblTo.Name = "lblTo";
        this.lblTo.Text = "To";
        // 
        // dtpTo
        // 
        this.dtpTo.Format = DateTimePickerFormat.Short;
        this.dtpTo.Location = new Point(230, 13);
        this.dtpTo.Name = "dtpTo";
        this.dtpTo.Size = new Size(130, 22);
        this.dtpTo.TabIndex = 1;
        // 
        // btnShow
        // 
        this.btnShow.BackColor = Color.SteelBlue;
        this.btnShow.ForeColor = Color.White;
        this.btnShow.Location = new Point(380, 12);
        this.btnShow.Name = "btnShow";
        this.btnShow.Size = new Size(75, 23);
        this.btnShow.TabIndex = 2;
        this.btnShow.Text = "Show";
        this.btnShow.UseVisualStyleBackColor = false;
        this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
        // 
        // grdTimekeeping
        // 
        this.grdTimekeeping.AllowUserToAddRows = false;
        this.grdTimekeeping.Columns.AddRange(new DataGridViewColumn[] {
        this.Column1,
        this.Column2,
        this.Column3});
        this.grdTimekeeping.Location = new Point(13, 45);
        this.grdTimekeeping.MultiSelect = false;
        this.grdTimekeeping.Name = "grdTimekeeping";
        this.grdTimekeeping.ReadOnly = true;
        this.grdTimekeeping.RowHeadersVisible = false;
        this.grdTimekeeping.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.grdTimekeeping.Size = new Size(442, 300);
        this.grdTimekeeping.TabIndex = 3;
        // 
        // Column1
        // 
        this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this.Column1.HeaderText = "Checked In";
        this.Column1.Name = "Column1";
        // 
        // Column2
        // 
        this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this.Column2.HeaderText = "Checked Out";
        this.Column2.Name = "Column2";
        // 
        // Column3
        // 
        this.Column3.HeaderText = "id";
        this.Column3.Name = "Column3";
        this.Column3.Visible = false;
        // 
        // btnCheckInOut
        // 
        this.btnCheckInOut.BackColor = Color.SteelBlue;
        this.btnCheckInOut.ForeColor = Color.White;
        this.btnCheckInOut.Location = new Point(13, 355);
        this.btnCheckInOut.Name = "btnCheckInOut";
        this.btnCheckInOut.Size = new Size(120, 23);
        this.btnCheckInOut.TabIndex = 4;
        this.btnCheckInOut.Text = "Check In/Out";
        this.btnCheckInOut.UseVisualStyleBackColor = false;
        this.btnCheckInOut.Click += new System.EventHandler(this.btnCheckInOut_Click);
        // 
        // btnDelete
        // 
        this.btnDelete.BackColor = Color.SteelBlue;
        this.btnDelete.ForeColor = Color.White;
        this.btnDelete.Location = new Point(380, 355);
        this.btnDelete.Name = "btnDelete";
        this.btnDelete.Size = new Size(75, 23);
        this.btnDelete.TabIndex = 5;
        this.btnDelete.Text = "Delete";
        this.btnDelete.UseVisualStyleBackColor = false;
        this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
        // 
        // lblIn
        // 
        this.lblIn.AutoSize = true;
        this.lblIn.Location = new Point(13, 393);
        this.lblIn.Name = "lblIn";
        this.lblIn.Text = "In";
        // 
        // dtpIn
        // 
        this.dtpIn.CustomFormat = "MM/dd/yyyy hh:mm tt";
        this.dtpIn.Format = DateTimePickerFormat.Custom;
        this.dtpIn.Location = new Point(45, 390);
        this.dtpIn.Name = "dtpIn";
        this.dtpIn.Size = new Size(180, 22);
        this.dtpIn.TabIndex = 6;
        // 
        // lblOut
        // 
        this.lblOut.AutoSize = true;
        this.lblOut.Location = new Point(240, 393);
        this.lblOut.Name = "lblOut";
        this.lblOut.Text = "Out";
        // 
        // dtpOut
        // 
        this.dtpOut.CustomFormat = "MM/dd/yyyy hh:mm tt";
        this.dtpOut.Format = DateTimePickerFormat.Custom;
        this.dtpOut.Location = new Point(275, 390);
        this.dtpOut.Name = "dtpOut";
        this.dtpOut.Size = new Size(180, 22);
        this.dtpOut.TabIndex = 7;
        // 
        // btnAdd
        // 
        this.btnAdd.BackColor = Color.SteelBlue;
        this.btnAdd.ForeColor = Color.White;
        this.btnAdd.Location = new Point(13, 425);
        this.btnAdd.Name = "btnAdd";
        this.btnAdd.Size = new Size(75, 23);
        this.btnAdd.TabIndex = 8;
        this.btnAdd.Text = "Add";
        this.btnAdd.UseVisualStyleBackColor = false;
        this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
        // 
        // btnClose
        // 
        this.btnClose.BackColor = Color.SteelBlue;
        this.btnClose.DialogResult = DialogResult.Cancel;
        this.btnClose.ForeColor = Color.White;
        this.btnClose.Location = new Point(380, 425);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new Size(75, 23);
        this.btnClose.TabIndex = 9;
        this.btnClose.Text = "Close";
        this.btnClose.UseVisualStyleBackColor = false;
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // FormTimekeeping
        // 
        this.AutoScaleDimensions = new SizeF(7F, 14F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.btnClose;
        this.ClientSize = new Size(468, 461);
        this.Controls.Add(this.lblFrom);
        this.Controls.Add(this.dtpFrom);
        this.Controls.Add(this.lblTo);
        this.Controls.Add(this.dtpTo);
        this.Controls.Add(this.btnShow);
        this.Controls.Add(this.grdTimekeeping);
        this.Controls.Add(this.btnCheckInOut);
        this.Controls.Add(this.btnDelete);
        this.Controls.Add(this.lblIn);
        this.Controls.Add(this.dtpIn);
        this.Controls.Add(this.lblOut);
        this.Controls.Add(this.dtpOut);
        this.Controls.Add(this.btnAdd);
        this.Controls.Add(this.btnClose);
        this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormTimekeeping";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.Manual;
        this.Text = "Timekeeping";
        this.Load += new System.EventHandler(this.FormTimekeeping_Load);
        ((System.ComponentModel.ISupportInitialize)(this.grdTimekeeping)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
}
