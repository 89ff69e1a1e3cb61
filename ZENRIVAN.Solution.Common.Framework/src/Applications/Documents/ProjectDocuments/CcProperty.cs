using System;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments
{
	/// <summary>
	/// This is a class for project properties.
	/// </summary>
	public class CcProperty : AgDisposable, IcProperty
	{
		#region Private Class Variants

		// Declarations variants.
		private string _name;
		private string _description;
		private DateTime _startDate;
		private DateTime _endDate;
		private IcMemberCollection _members;
		private IcHolidayCollection _holidays;
		private string _memo;

		#endregion


		#region Constructor and Destructor

		/// <summary>
		/// Create an instance of CcProperty class.
		/// </summary>
		public CcProperty()
		{
			// A new property starts with empty strings, today's date for both start and end, and
			// empty members and holidays.
			this.InitializeInstance();
		}


		/// <summary>
		/// Copy an instance of CcProperty class.
		/// </summary>
		/// <param name="source">The source instance.</param>
		protected CcProperty(CcProperty source)
		{
			// The copy constructor skips InitializeInstance and sets every field from the source.
			this.CloneInstance(source);
		}


		/// <summary>
		/// Free an instance of CcProperty class.
		/// </summary>
		~CcProperty()
		{
			// The finalizer calls Dispose(false), so the member and holiday collections are
			// released only on an explicit Dispose.
			base.Dispose(false);
		}

		#endregion


		#region Base Class AgDisposable Implements

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">If this value is true, use managed and unmanaged resources.</param>
		protected override void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				this.TerminateInstance();
			}
			base.DisposeCore(disposing);
		}

		#endregion


		#region IcProperty Implements

		/// <summary>
		/// Gets or sets the project name.
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				string newValue = value;
				if (newValue != _name)
				{
					_name = newValue;
				}
			}
		}


		/// <summary>
		/// Gets or sets the project description.
		/// </summary>
		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				string newValue = value;
				if (newValue != _description)
				{
					_description = newValue;
				}
			}
		}


		/// <summary>
		/// Gets or sets the project start date.
		/// </summary>
		public DateTime StartDate
		{
			get
			{
				return _startDate;
			}
			set
			{
				DateTime newValue = value;
				if (newValue != _startDate)
				{
					_startDate = newValue;
				}
			}
		}


		/// <summary>
		/// Gets or sets the project end date.
		/// </summary>
		public DateTime EndDate
		{
			get
			{
				return _endDate;
			}
			set
			{
				DateTime newValue = value;
				if (newValue != _endDate)
				{
					_endDate = newValue;
				}
			}
		}


		/// <summary>
		/// Gets or sets the members.
		/// </summary>
		public IcMemberCollection Members
		{
			get
			{
				return _members;
			}
			set
			{
				IcMemberCollection newValue = value;
				// The setter disposes the current members, each member included, before storing
				// the new ones; assigning back the same collection leaves it as it is.
				if (!object.ReferenceEquals(newValue, _members))
				{
					DisposeMembers();
					_members = newValue;
				}
			}
		}


		/// <summary>
		/// Gets or sets the holidays.
		/// </summary>
		public IcHolidayCollection Holidays
		{
			get
			{
				return _holidays;
			}
			set
			{
				IcHolidayCollection newValue = value;
				// The current holidays are cleared before being replaced; assigning back the
				// same collection leaves it as it is.
				if (!object.ReferenceEquals(newValue, _holidays))
				{
					DisposeHolidays();
					_holidays = newValue;
				}
			}
		}


		/// <summary>
		/// Gets or sets the memo.
		/// </summary>
		public string Memo
		{
			get
			{
				return _memo;
			}
			set
			{
				string newValue = value;
				if (newValue != _memo)
				{
					_memo = newValue;
				}
			}
		}


		/// <summary>
		/// Generates a copy of the instance.
		/// </summary>
		/// <returns>A new System.Object that is a copy of this instance.</returns>
		public object Clone()
		{
			return new CcProperty(this);
		}
		#endregion


		#region Private Implements

		// Initializes this instance attributes.
		private void InitializeInstance()
		{
			// Initializes the members collection.
			_members = this.CreateMembers();

			// Initializes the holidays collection.
			_holidays = this.CreateHolidays();

			// Initializes the document atrributes.
			_name = "";
			_description = "";
			_startDate = DateTime.Now;
			_endDate = DateTime.Now;
			_memo = "";
		}


		// Clones the instance.
		private void CloneInstance(CcProperty source)
		{
			// Copy the document atrributes.
			_name = source._name;
			_description = source._description;
			_startDate = source._startDate;
			_endDate = source._endDate;
			// Members and holidays are cloned, not shared, so disposing one property leaves the
			// copy's collections intact.
			_members = this.CloneMembers(source._members);
			_holidays = this.CloneHolidays(source._holidays);
			_memo = source._memo;
		}


		// Terminates this instance.
		private void TerminateInstance()
		{
			this.DisposeMembers();
			this.DisposeHolidays();
		}


		// Creates the members collection.
		private IcMemberCollection CreateMembers()
		{
			return new CcMemberCollection();
		}


		// Creates the holidays collection.
		private IcHolidayCollection CreateHolidays()
		{
			return new CcHolidayCollection();
		}


		// Clones the members collection.
		private IcMemberCollection CloneMembers(IcMemberCollection members)
		{
			// A null source collection would throw here, so a source property must keep non-null
			// members and holidays.
			return (IcMemberCollection)members.Clone();
		}


		// Clones the holidays collection.
		private IcHolidayCollection CloneHolidays(IcHolidayCollection holidays)
		{
			return (IcHolidayCollection)holidays.Clone();
		}


		// Disposes the members collection.
		private void DisposeMembers()
		{
			if (!CgInstanceUtil.IsNull(_members))
			{
				foreach (IcMember member in _members)
				{
					// Every member is disposed before the list is cleared, so the property owns
					// its members.
					member.Dispose();
				}
				_members.Clear();
				// The field is set to null after clearing, so a second dispose finds nothing and
				// does no work.
				_members = null;
			}
		}


		// Disposes the holidays collection.
		private void DisposeHolidays()
		{
			if (!CgInstanceUtil.IsNull(_holidays))
			{				
				// Holidays are dates and are only cleared, with nothing to dispose one by one.
				_holidays.Clear();
				_holidays = null;
			}
		}


		#endregion
	}
}
