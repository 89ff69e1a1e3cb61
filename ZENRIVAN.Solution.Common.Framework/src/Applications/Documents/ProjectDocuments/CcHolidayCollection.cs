using System;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments
{
	/// <summary>
	/// This is a class for holidays collection in a project property.
	/// </summary>
	public class CcHolidayCollection : AgSortedList<DateTime, DateTime>, IcHolidayCollection
	{
		#region Constructor and Destructor

		/// <summary>
		/// Create an instance of CcHolidayCollection class.
		/// </summary>
		public CcHolidayCollection()
		{
			// Keys and values are the same date, so the sorted list holds each holiday once, in
			// date order.
			this.InitializeInstance();
		}


		/// <summary>
		/// Copy an instance of CcHolidayCollection class.
		/// </summary>
		/// <param name="source">The source instance.</param>
		protected CcHolidayCollection(CcHolidayCollection source)
		{
			// This copy constructor is the only path Clone uses; it copies entries from the source
			// rather than sharing its inner list.
			this.CloneInstance(source);
		}


		/// <summary>
		/// Free an instance of CcHolidayCollection class.
		/// </summary>
		~CcHolidayCollection()
		{
			
		}

		#endregion


		#region IcHolidayCollection Implements

		/// <summary>
		/// Generates a copy of the instance.
		/// </summary>
		/// <returns>A new System.Object that is a copy of this instance.</returns>
		public object Clone()
		{
			// Clone returns an object of the exact type, so a subclass would need its own Clone to
			// preserve its type.
			return new CcHolidayCollection(this);
		}

		#endregion

		#region Private Implements

		// Initializes this instance attributes.
		private void InitializeInstance()
		{

		}


		// Clones the instance.
		private void CloneInstance(CcHolidayCollection source)
		{
			foreach (DateTime key in source.Keys)
			{
				// Each key is added as its own value; Add on the inner sorted list refuses
				// duplicate keys.
				this.InnerSortedList.Add(key, key);
			}
		}


		#endregion
	}
}
