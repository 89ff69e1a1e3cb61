/*
 * Dialog that turns the zigzag line on or off and picks its target date within a given range. The
 * caller sets IsZigzag, StartDate, EndDate and Date before showing it. Load copies those values
 * into the checkbox and date picker, and closing with OK copies the controls back into the fields,
 * so IsZigzag and Date can be read after the dialog closes. The date picker is enabled only while
 * the checkbox is checked.
 */
using System;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ZigzagCommands
{
	public partial class CnZigzagForm : CgDisposableForm, InZigzagForm
	{
		#region Fields

		private bool _isZigzag;
		private DateTime _startDate;
		private DateTime _endDate;
		private DateTime _date;

		#endregion

		#region Constructors and Destructor

		public CnZigzagForm()
		{
			InitializeInstance();
			InitializeComponent();
		}

		~CnZigzagForm()
		{
			Dispose(false);
		}

		#endregion

		#region Dispose Methods

		protected override void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				TerminateInstance();
			}

			base.DisposeCore(disposing);
		}

		#endregion

		#region Properties (Instances)

		#region IsZigzag

		public bool IsZigzag
		{
			get { return _isZigzag; }
			set
			{
				bool newIsZigzag = value;
				if (newIsZigzag == _isZigzag)
				{
					return;
				}

				_isZigzag = newIsZigzag;
			}
		}

		#endregion -IsZigzag-

		#region StartDate

		/// <summary>
		/// The getter is private, so callers can only set the range, which Load applies as the
		/// picker's limits.
		/// </summary>
		public DateTime StartDate
		{
			private get { return _startDate; }
			set
			{
				DateTime newStartDate = value;
				if (newStartDate == _startDate)
				{
					return;
				}

				_startDate = newStartDate;
			}
		}

		#endregion -StartDate-

		#region EndDate

		public DateTime EndDate
		{
			private get { return _endDate; }
			set
			{
				DateTime newEndDate = value;
				if (newEndDate == _endDate)
				{
					return;
				}

				_endDate = newEndDate;
			}
		}

		#endregion -EndDate-

		#region Date

		public DateTime Date
		{
			get { return _date; }
			set
			{
				DateTime newDate = value;
				if (newDate == _date)
				{
					return;
				}

				_date = newDate;
			}
		}

		#endregion -Date-

		#endregion

		#region Event Handlers

		private void CnZigzagForm_Load(object sender, EventArgs e)
		{
			InitializeForm();
		}

		/// <summary>
		/// Control values are copied back only on OK; after Cancel, Date keeps the value the caller
		/// gave.
		/// </summary>
		private void CnZigzagForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			bool isOk = DialogResult == DialogResult.OK;
			if (isOk)
			{
				GetFormData();
			}
		}

		private void CnZigzagForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			TerminateForm();
		}

		private void _btnOK_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void _btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Updates _isZigzag as soon as the box changes, so IsZigzag follows the checkbox while the
		/// dialog is open, not only after OK.
		/// </summary>
		private void _cbZigzag_CheckedChanged(object sender, EventArgs e)
		{
			bool isZigzag = _cbZigzag.Checked;

			if (isZigzag != _isZigzag)
			{
				_isZigzag = isZigzag;
				UpdateForm(EnUpdateMode.UpdateZigzagChecked);
			}
		}

		#endregion

		#region Initializing and Terminating Methods (Instances)

		/// <summary>
		/// All dates default to today, so a dialog whose range is never set offers only today's
		/// date.
		/// </summary>
		private void InitializeInstance()
		{
			_isZigzag = false;
			_startDate = DateTime.Today;
			_endDate = DateTime.Today;
			_date = DateTime.Today;
		}

		private void TerminateInstance()
		{
		}

		#endregion

		#region Initializing and Terminating Methods (Form)

		private void InitializeForm()
		{
			UpdateForm(EnUpdateMode.Initialize);
		}

		private void TerminateForm()
		{
		}

		#endregion

		#region Updating Methods

		private enum EnUpdateMode
		{
			Initialize,
			UpdateZigzagChecked,
		}


		/// <summary>
		/// In Initialize mode the picker's minimum is set before its maximum, and both are set
		/// before its value, because DateTimePicker rejects a maximum below its minimum or a value
		/// outside the range. StartDate must therefore not be later than EndDate.
		/// </summary>
		private void UpdateForm(EnUpdateMode updateMode)
		{
			switch (updateMode)
			{
				#region EnUpdateMode.Initialize
				case EnUpdateMode.Initialize:
					{
						SetZigzagCheckBoxChecked();
						SetDatePickerMin();
						SetDatePickerMax();
						SetDatePickerValue();
						SetDatePickerEnabled();
					}

					break;
				#endregion
				#region EnUpdateMode.UpdateZigzagChecked
				case EnUpdateMode.UpdateZigzagChecked:
					{
						SetDatePickerEnabled();
					}

					break;
					#endregion
			}
		}

		private void GetFormData()
		{
			GetZigzagCheckBoxChecked();
			GetDatePickerValue();
		}

		#endregion

		#region Utility Methods

		private void SetZigzagCheckBoxChecked()
		{
			_cbZigzag.Checked = _isZigzag;
		}

		private void GetZigzagCheckBoxChecked()
		{
			_isZigzag = _cbZigzag.Checked;
		}


		private void SetDatePickerMin()
		{
			_dtpDate.MinDate = StartDate;
		}

		private void SetDatePickerMax()
		{
			_dtpDate.MaxDate = EndDate;
		}

		/// <summary>
		/// Clamps the shown date into the range: a Date before StartDate shows StartDate, and one
		/// after EndDate shows EndDate. _date itself stays unchanged until OK reads the picker
		/// back.
		/// </summary>
		private void SetDatePickerValue()
		{
			DateTime date = _date;

			if (date < StartDate)
			{
				date = StartDate;
			}
			else if (date > EndDate)
			{
				date = EndDate;
			}

			_dtpDate.Value = date;
		}

		private void GetDatePickerValue()
		{
			_date = _dtpDate.Value;
		}


		private void SetDatePickerEnabled()
		{
			_dtpDate.Enabled = _isZigzag;
		}

		#endregion
	}
}
