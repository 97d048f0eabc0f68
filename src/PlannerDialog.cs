/*
 * Lets the user edit the schedule of a Planner.Date: whether it runs at all, its mode (once,
 * weekly or monthly), the time of day, a calendar date, weekdays and days of the month. On Load
 * the form copies _DateEvent into the controls. After that, the radio buttons, the enable box and
 * the grid clicks write Mode and DaysOfMonth back at once. OK writes the start time, the weekdays
 * and the bookkeeping dates, then closes. Weekdays are stored as space-separated digits with 0 for
 * the seventh box; days of the month are stored as space-separated numbers from 1 to 31.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pellemex
{
	/// <summary>
	/// Modal dialog; the caller checks DialogResult and then reads _DateEvent.
	/// </summary>
	public class PlannerDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds a copy of the caller's Date, which the handlers change. The caller takes it back
		/// only after the dialog returns OK.
		/// </summary>
		public Planner.Date _DateEvent;
		public int[] SelectDays;
		private System.Windows.Forms.NumericUpDown PlannerUpDownHour;
		private System.Windows.Forms.NumericUpDown PlannerUpDownMinute;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.DataGridView PlannerDataGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
		private System.Windows.Forms.Button PlannerButtonOK;
		private System.Windows.Forms.CheckBox PlannerCheckEnable;
		private System.Windows.Forms.Panel PlannerEveryMonthPanel;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton PlannerRadioButtonEveryMonth;
		private System.Windows.Forms.RadioButton PlannerRadioButtonEveryWeek;
		private System.Windows.Forms.RadioButton PlannerRadioButtonOnce;
		private System.Windows.Forms.Panel PlannerEveryWeekPanel;
		private System.Windows.Forms.CheckBox PlannerCheck7;
		private System.Windows.Forms.CheckBox PlannerCheck6;
		private System.Windows.Forms.CheckBox PlannerCheck5;
		private System.Windows.Forms.CheckBox PlannerCheck4;
		private System.Windows.Forms.CheckBox PlannerCheck3;
		private System.Windows.Forms.CheckBox PlannerCheck2;
		private System.Windows.Forms.CheckBox PlannerCheck1;
		private System.Windows.Forms.Panel PlannerOncePanel;
		private System.Windows.Forms.MonthCalendar PlannerCalendar;
		private IContainer components;
		private System.Windows.Forms.Button PlannerButtonCancel;

		/// <summary>
		/// The Date is only stored here; the controls are filled from it later, in the Load
		/// handler.
		/// </summary>
		public PlannerDialog( Planner.Date DateEvent )
		{
			Program.SetLanguage();
			InitializeComponent();

			_DateEvent = DateEvent;
		}

		/// <summary>
		/// Seconds are always zero, and the date part comes from the calendar even in weekly or
		/// monthly mode. LastEventDate goes back to NullDate on every OK.
		/// </summary>
		private void PlannerButtonOK_Click( object sender, EventArgs e )
		{
			_DateEvent.StartDate = new DateTime( PlannerCalendar.SelectionStart.Year, PlannerCalendar.SelectionStart.Month, PlannerCalendar.SelectionStart.Day, (int)PlannerUpDownHour.Value, (int)PlannerUpDownMinute.Value, 0 );
			_DateEvent.CreationEventDate = DateTime.Now;
			_DateEvent.LastEventDate = Planner.NullDate;
			AddDayofWeek();

			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Once mode shows both the calendar panel and the weekday panel.
		/// </summary>
		private void PlannerRadioOnce_Click( object sender, EventArgs e )
		{
			PlannerEveryWeekPanel.Visible = true;
			PlannerOncePanel.Visible	  = true;
			_DateEvent.Mode = Planner.RepeatMode.One;
		}

		private void PlannerRadioEveryWeek_Click( object sender, EventArgs e )
		{
			PlannerOncePanel.Visible					= false;
			PlannerEveryWeekPanel.Visible = true;
			_DateEvent.Mode = Planner.RepeatMode.Weekly;
		}

		/// <summary>
		/// Monthly hides both other panels, which leaves the month grid; no handler hides that
		/// panel.
		/// </summary>
		private void PlannerRadioEveryMonth_Click( object sender, EventArgs e )
		{
			PlannerOncePanel.Visible = false;
			PlannerEveryWeekPanel.Visible = false;
			_DateEvent.Mode = Planner.RepeatMode.Monthly;
		}

		/// <summary>
		/// Boxes 1 to 6 write their own digit and box 7 writes 0, in that order. For example, boxes
		/// 1, 3 and 7 give "1 3 0", and no checked box gives an empty string.
		/// </summary>
		private void AddDayofWeek()
		{
			string days = "";
			if (PlannerCheck1.Checked)
				days += "1 ";
			if ( PlannerCheck2.Checked )
				days += "2 ";
			if ( PlannerCheck3.Checked )
				days += "3 ";
			if ( PlannerCheck4.Checked )
				days += "4 ";
			if ( PlannerCheck5.Checked )
				days += "5 ";
			if ( PlannerCheck6.Checked )
				days += "6 ";
			if ( PlannerCheck7.Checked )
				days += "0 ";
			_DateEvent.DaysOfWeek = days.Trim();
		}

		/// <summary>
		/// Unchecking sets Mode to None, but checking again only re-enables the controls, so Mode
		/// stays None until a radio button is clicked.
		/// </summary>
		private void PlannerCheckEnable_Click( object sender, EventArgs e )
		{
			if ( !PlannerCheckEnable.Checked )
			{
				EnabledControls( false );
				_DateEvent.Mode = Planner.RepeatMode.None;
			}
			else			
				EnabledControls( true );
		}

		/// <summary>
		/// The calendar, the weekday boxes and the day grid sit inside these panels, so they follow
		/// the panels' Enabled state.
		/// </summary>
		private void EnabledControls( bool state )
		{
			PlannerUpDownHour.Enabled = state;
			PlannerUpDownMinute.Enabled = state;
			PlannerRadioButtonOnce.Enabled = state;
			PlannerRadioButtonEveryWeek.Enabled = state;
			PlannerRadioButtonEveryMonth.Enabled = state;
			PlannerOncePanel.Enabled = state;
			PlannerEveryMonthPanel.Enabled = state;
			PlannerEveryWeekPanel.Enabled = state;
		}

		private void PlannerDialog_Load( object sender, EventArgs e )
		{
			// Mode alone decides the enable box; any Mode other than None counts as enabled.
			if ( _DateEvent.Mode != Planner.RepeatMode.None )
			{
				PlannerCheckEnable.Checked = true;
				EnabledControls( true );
			}
			else
			{
				PlannerCheckEnable.Checked = false;
				EnabledControls( false );		
			}

			switch ( _DateEvent.Mode )
			{
				case Planner.RepeatMode.One:
				{
					PlannerRadioButtonOnce.Checked = true;
					PlannerEveryWeekPanel.Visible = true;
					PlannerOncePanel.Visible					=	true;
				}
				break;
				case Planner.RepeatMode.Weekly:
				{
					PlannerRadioButtonEveryWeek.Checked = true;
					PlannerOncePanel.Visible					=	false;
					PlannerEveryWeekPanel.Visible			=	true;
				}
				break;
				case Planner.RepeatMode.Monthly:
				{
					PlannerRadioButtonEveryMonth.Checked		= true;
					PlannerOncePanel.Visible					=	false;
					PlannerEveryWeekPanel.Visible				=	false;
				}
				break;
				default:
					break;
			}
						
			for ( int i = 0; i < 5; i++ )
			{
				PlannerDataGrid.Rows.Add();
			}

			int	days = 1;

			// Days are filled row by row, six per row, so day d lands at row (d-1)/6, column
			// (d-1)%6. Day 31 is alone at row 5, column 0, and the break stops the fill after it.
			for ( int j = 0; j < 6; j++ )
			{
				for ( int k = 0; k < 6; k++ )
				{
					if ( days > 31 )
						break;
					PlannerDataGrid.Rows[j].Cells[k].Value = days.ToString();
					days++;
				}
			}

			// Clears the grid's default selection so that only the stored days show as selected.
			PlannerDataGrid.ClearSelection();

			int row = 0;
			int cell = 0;
			// The range tests give the same row and column as the fill loop; for example, 20 gives
			// row 3, column 1. A number outside 1 to 31 matches no test and selects the previous
			// cell again, or day 1 if none came before. A token that is not a number makes
			// Convert.ToInt32 throw.
			if ( _DateEvent.DaysOfMonth.Length > 0 )
			{
				string[] dayNumbers = _DateEvent.DaysOfMonth.Split( new char[]{' '} );
				foreach( string value in dayNumbers )
				{
					int v = Convert.ToInt32( value );
					if ( v >= 19 && v <= 24 )
					{
						row = 3;
						cell = v - 19;
					}
					if ( v >= 13 && v <= 18 )
					{
						row = 2;
						cell = v - 13;
					}
					if ( v >= 7 && v <= 12 )
					{
						row = 1;
						cell = v - 7;
					}
					if ( v >= 25 && v <= 30 )
					{
						row = 4;
						cell = v - 25;
					}
					if ( v >= 1 && v <= 6 )
					{
						row = 0;
						cell = v - 1;
					}
					if ( v == 31 )
					{
						row = 5;
						cell = 0;
					}

					PlannerDataGrid[cell, row].Selected = true;
				}
			}

			// The up-down maxima of 23 and 59 keep these controls within DateTime's hour and
			// minute ranges.
			PlannerUpDownHour.Value = _DateEvent.StartDate.Hour;
			PlannerUpDownMinute.Value = _DateEvent.StartDate.Minute;
			// A note that was never planned holds NullDate, which lies before the calendar's
			// first date, so the calendar then keeps today.
			if ( _DateEvent.StartDate != Planner.NullDate )
				PlannerCalendar.SetDate( _DateEvent.StartDate );

			// IndexOf finds a digit anywhere in the string, which works because each weekday is a
			// single digit. The 0 maps back to box 7, as AddDayofWeek writes it. The boxes are
			// only ever set here, never cleared.
			if ( _DateEvent.DaysOfWeek.IndexOf( "1" ) != -1 )
				PlannerCheck1.Checked = true;
			if ( _DateEvent.DaysOfWeek.IndexOf( "2" ) != -1 )
				PlannerCheck2.Checked = true;
			if ( _DateEvent.DaysOfWeek.IndexOf( "3" ) != -1 )
				PlannerCheck3.Checked = true;
			if ( _DateEvent.DaysOfWeek.IndexOf( "4" ) != -1 )
				PlannerCheck4.Checked = true;
			if ( _DateEvent.DaysOfWeek.IndexOf( "5" ) != -1 )
				PlannerCheck5.Checked = true;
			if ( _DateEvent.DaysOfWeek.IndexOf( "6" ) != -1 )
				PlannerCheck6.Checked = true;
			if ( _DateEvent.DaysOfWeek.IndexOf( "0" ) != -1 )
				PlannerCheck7.Checked = true;
		}

		/// <summary>
		/// Runs on the grid's CellClick, so DaysOfMonth changes only when a cell is clicked.
		/// </summary>
		private void PlannerDataGrid_Click( object sender, DataGridViewCellEventArgs e )
		{
			string days = "";
			// Every click rebuilds DaysOfMonth from the full current selection. The days appear in
			// the order of SelectedCells, not sorted; the empty cells after 31 add nothing.
			for ( int i = 0; i < PlannerDataGrid.SelectedCells.Count; i++ )
			{
				if ( PlannerDataGrid.SelectedCells[i].Value != null )
					days += PlannerDataGrid.SelectedCells[i].Value + " ";
			}
			_DateEvent.DaysOfMonth = days.Trim();
		}

		private void PlannerButtonCancel_Click( object sender, EventArgs e )
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Disposes the designer's component container together with the form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds every control and wires the handlers, with texts and layout taken from the form's
		/// resources through ApplyResources. The grid's columns are read-only, so a click only
		/// selects a cell.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlannerDialog));
			this.PlannerUpDownHour = new System.Windows.Forms.NumericUpDown();
			this.PlannerUpDownMinute = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.PlannerDataGrid = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PlannerButtonOK = new System.Windows.Forms.Button();
			this.PlannerCheckEnable = new System.Windows.Forms.CheckBox();
			this.PlannerEveryMonthPanel = new System.Windows.Forms.Panel();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.PlannerOncePanel = new System.Windows.Forms.Panel();
			this.PlannerCalendar = new System.Windows.Forms.MonthCalendar();
			this.PlannerEveryWeekPanel = new System.Windows.Forms.Panel();
			this.PlannerCheck7 = new System.Windows.Forms.CheckBox();
			this.PlannerCheck6 = new System.Windows.Forms.CheckBox();
			this.PlannerCheck5 = new System.Windows.Forms.CheckBox();
			this.PlannerCheck4 = new System.Windows.Forms.CheckBox();
			this.PlannerCheck3 = new System.Windows.Forms.CheckBox();
			this.PlannerCheck2 = new System.Windows.Forms.CheckBox();
			this.PlannerCheck1 = new System.Windows.Forms.CheckBox();
			this.PlannerRadioButtonEveryMonth = new System.Windows.Forms.RadioButton();
			this.PlannerRadioButtonEveryWeek = new System.Windows.Forms.RadioButton();
			this.PlannerRadioButtonOnce = new System.Windows.Forms.RadioButton();
			this.PlannerButtonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.PlannerUpDownHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PlannerUpDownMinute)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PlannerDataGrid)).BeginInit();
			this.PlannerEveryMonthPanel.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.PlannerOncePanel.SuspendLayout();
			this.PlannerEveryWeekPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// PlannerUpDownHour
			// 
			resources.ApplyResources(this.PlannerUpDownHour, "PlannerUpDownHour");
			this.PlannerUpDownHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
			this.PlannerUpDownHour.Name = "PlannerUpDownHour";
			// 
			// PlannerUpDownMinute
			// 
			resources.ApplyResources(this.PlannerUpDownMinute, "PlannerUpDownMinute");
			this.PlannerUpDownMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.PlannerUpDownMinute.Name = "PlannerUpDownMinute";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.PlannerUpDownHour);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.PlannerUpDownMinute);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// PlannerDataGrid
			// 
			resources.ApplyResources(this.PlannerDataGrid, "PlannerDataGrid");
			this.PlannerDataGrid.AllowUserToResizeColumns = false;
			this.PlannerDataGrid.AllowUserToResizeRows = false;
			this.PlannerDataGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.PlannerDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.PlannerDataGrid.ColumnHeadersVisible = false;
			this.PlannerDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
			this.PlannerDataGrid.Name = "PlannerDataGrid";
			this.PlannerDataGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.PlannerDataGrid.RowHeadersVisible = false;
			this.PlannerDataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.PlannerDataGrid_Click);
			// 
			// Column1
			// 
			resources.ApplyResources(this.Column1, "Column1");
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			// 
			// Column2
			// 
			resources.ApplyResources(this.Column2, "Column2");
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			// 
			// Column3
			// 
			resources.ApplyResources(this.Column3, "Column3");
			this.Column3.Name = "Column3";
			this.Column3.ReadOnly = true;
			// 
			// Column4
			// 
			resources.ApplyResources(this.Column4, "Column4");
			this.Column4.Name = "Column4";
			this.Column4.ReadOnly = true;
			// 
			// Column5
			// 
			resources.ApplyResources(this.Column5, "Column5");
			this.Column5.Name = "Column5";
			this.Column5.ReadOnly = true;
			// 
			// Column6
			// 
			resources.ApplyResources(this.Column6, "Column6");
			this.Column6.Name = "Column6";
			this.Column6.ReadOnly = true;
			// 
			// PlannerButtonOK
			// 
			resources.ApplyResources(this.PlannerButtonOK, "PlannerButtonOK");
			this.PlannerButtonOK.Name = "PlannerButtonOK";
			this.PlannerButtonOK.UseVisualStyleBackColor = true;
			this.PlannerButtonOK.Click += new System.EventHandler(this.PlannerButtonOK_Click);
			// 
			// PlannerCheckEnable
			// 
			resources.ApplyResources(this.PlannerCheckEnable, "PlannerCheckEnable");
			this.PlannerCheckEnable.Name = "PlannerCheckEnable";
			this.PlannerCheckEnable.UseVisualStyleBackColor = true;
			this.PlannerCheckEnable.Click += new System.EventHandler(this.PlannerCheckEnable_Click);
			// 
			// PlannerEveryMonthPanel
			// 
			resources.ApplyResources(this.PlannerEveryMonthPanel, "PlannerEveryMonthPanel");
			this.PlannerEveryMonthPanel.Controls.Add(this.PlannerDataGrid);
			this.PlannerEveryMonthPanel.Name = "PlannerEveryMonthPanel";
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this.PlannerOncePanel);
			this.groupBox3.Controls.Add(this.PlannerEveryWeekPanel);
			this.groupBox3.Controls.Add(this.PlannerRadioButtonEveryMonth);
			this.groupBox3.Controls.Add(this.PlannerRadioButtonEveryWeek);
			this.groupBox3.Controls.Add(this.PlannerRadioButtonOnce);
			this.groupBox3.Controls.Add(this.PlannerEveryMonthPanel);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// PlannerOncePanel
			// 
			resources.ApplyResources(this.PlannerOncePanel, "PlannerOncePanel");
			this.PlannerOncePanel.Controls.Add(this.PlannerCalendar);
			this.PlannerOncePanel.Name = "PlannerOncePanel";
			// 
			// PlannerCalendar
			// 
			resources.ApplyResources(this.PlannerCalendar, "PlannerCalendar");
			this.PlannerCalendar.MaxSelectionCount = 1;
			this.PlannerCalendar.Name = "PlannerCalendar";
			this.PlannerCalendar.ShowToday = false;
			// 
			// PlannerEveryWeekPanel
			// 
			resources.ApplyResources(this.PlannerEveryWeekPanel, "PlannerEveryWeekPanel");
			this.PlannerEveryWeekPanel.Controls.Add(this.PlannerCheck7);
			this.PlannerEveryWeekPanel.Controls.Add(this.PlannerCheck6);
			this.PlannerEveryWeekPanel.Controls.Add(this.PlannerCheck5);
			this.PlannerEveryWeekPanel.Controls.Add(this.PlannerCheck4);
			this.PlannerEveryWeekPanel.Controls.Add(this.PlannerCheck3);
			this.PlannerEveryWeekPanel.Controls.Add(this.PlannerCheck2);
			this.PlannerEveryWeekPanel.Controls.Add(this.PlannerCheck1);
			this.PlannerEveryWeekPanel.Name = "PlannerEveryWeekPanel";
			// 
			// PlannerCheck7
			// 
			resources.ApplyResources(this.PlannerCheck7, "PlannerCheck7");
			this.PlannerCheck7.Name = "PlannerCheck7";
			this.PlannerCheck7.UseVisualStyleBackColor = true;
			// 
			// PlannerCheck6
			// 
			resources.ApplyResources(this.PlannerCheck6, "PlannerCheck6");
			this.PlannerCheck6.Name = "PlannerCheck6";
			this.PlannerCheck6.UseVisualStyleBackColor = true;
			// 
			// PlannerCheck5
			// 
			resources.ApplyResources(this.PlannerCheck5, "PlannerCheck5");
			this.PlannerCheck5.Name = "PlannerCheck5";
			this.PlannerCheck5.UseVisualStyleBackColor = true;
			// 
			// PlannerCheck4
			// 
			resources.ApplyResources(this.PlannerCheck4, "PlannerCheck4");
			this.PlannerCheck4.Name = "PlannerCheck4";
			this.PlannerCheck4.UseVisualStyleBackColor = true;
			// 
			// PlannerCheck3
			// 
			resources.ApplyResources(this.PlannerCheck3, "PlannerCheck3");
			this.PlannerCheck3.Name = "PlannerCheck3";
			this.PlannerCheck3.UseVisualStyleBackColor = true;
			// 
			// PlannerCheck2
			// 
			resources.ApplyResources(this.PlannerCheck2, "PlannerCheck2");
			this.PlannerCheck2.Name = "PlannerCheck2";
			this.PlannerCheck2.UseVisualStyleBackColor = true;
			// 
			// PlannerCheck1
			// 
			resources.ApplyResources(this.PlannerCheck1, "PlannerCheck1");
			this.PlannerCheck1.Name = "PlannerCheck1";
			this.PlannerCheck1.UseVisualStyleBackColor = true;
			// 
			// PlannerRadioButtonEveryMonth
			// 
			resources.ApplyResources(this.PlannerRadioButtonEveryMonth, "PlannerRadioButtonEveryMonth");
			this.PlannerRadioButtonEveryMonth.Name = "PlannerRadioButtonEveryMonth";
			this.PlannerRadioButtonEveryMonth.TabStop = true;
			this.PlannerRadioButtonEveryMonth.UseVisualStyleBackColor = true;
			this.PlannerRadioButtonEveryMonth.Click += new System.EventHandler(this.PlannerRadioEveryMonth_Click);
			// 
			// PlannerRadioButtonEveryWeek
			// 
			resources.ApplyResources(this.PlannerRadioButtonEveryWeek, "PlannerRadioButtonEveryWeek");
			this.PlannerRadioButtonEveryWeek.Name = "PlannerRadioButtonEveryWeek";
			this.PlannerRadioButtonEveryWeek.TabStop = true;
			this.PlannerRadioButtonEveryWeek.UseVisualStyleBackColor = true;
			this.PlannerRadioButtonEveryWeek.Click += new System.EventHandler(this.PlannerRadioEveryWeek_Click);
			// 
			// PlannerRadioButtonOnce
			// 
			resources.ApplyResources(this.PlannerRadioButtonOnce, "PlannerRadioButtonOnce");
			this.PlannerRadioButtonOnce.Name = "PlannerRadioButtonOnce";
			this.PlannerRadioButtonOnce.TabStop = true;
			this.PlannerRadioButtonOnce.UseVisualStyleBackColor = true;
			this.PlannerRadioButtonOnce.Click += new System.EventHandler(this.PlannerRadioOnce_Click);
			// 
			// PlannerButtonCancel
			// 
			resources.ApplyResources(this.PlannerButtonCancel, "PlannerButtonCancel");
			this.PlannerButtonCancel.Name = "PlannerButtonCancel";
			this.PlannerButtonCancel.UseVisualStyleBackColor = true;
			this.PlannerButtonCancel.Click += new System.EventHandler(this.PlannerButtonCancel_Click);
			// 
			// PlannerDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PlannerButtonCancel);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.PlannerCheckEnable);
			this.Controls.Add(this.PlannerButtonOK);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PlannerDialog";
			this.Load += new System.EventHandler(this.PlannerDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.PlannerUpDownHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PlannerUpDownMinute)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PlannerDataGrid)).EndInit();
			this.PlannerEveryMonthPanel.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.PlannerOncePanel.ResumeLayout(false);
			this.PlannerEveryWeekPanel.ResumeLayout(false);
			this.PlannerEveryWeekPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
