using System;

using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents
{
	/// <summary>
	/// This is a class for document header.
	/// </summary>
	public class CcDocumentHeader : AcDocumentHeader
	{
		#region Constructor and Destructor

		/// <summary>
		/// Create an instance of CcDocumentHeader class.
		/// </summary>
		public CcDocumentHeader()
		{
			// This runs after the base constructor has already set the header defaults.
			this.InitializeInstance();
		}


		/// <summary>
		/// Copy an instance of CcDocumentHeader class.
		/// </summary>
		/// <param name="source">The source instance.</param>
		protected CcDocumentHeader(CcDocumentHeader source)
			: base(source)
		{
			// The base copy constructor has copied the common fields before this runs.
			this.CloneInstance(source);
		}


		/// <summary>
		/// Free an instance of CcDocumentHeader class.
		/// </summary>
		~CcDocumentHeader()
		{
			// The finalizer's Dispose(false) reaches base cleanup without running
			// TerminateInstance.
			base.Dispose(false);
		}

		#endregion


		#region Implements of AcDocumentHeader Base Class

		/// <summary>
		/// Clean up any resources being used..
		/// </summary>
		/// <param name="disposing">If this value is true, use managed and unmanaged resources.</param>
		protected override void DisposeCore(bool disposing)
		{
			// Managed teardown runs only on explicit disposal, and this class's own teardown comes
			// before the base's.
			if (disposing)
			{
				this.TerminateInstance();
			}
			base.DisposeCore(disposing);
		}


		/// <summary>
		/// Generates a copy of the instance.
		/// </summary>
		/// <returns>A new System.Object that is a copy of this instance.</returns>
		public override object Clone()
		{
			// This override keeps the clone's concrete type as CcDocumentHeader through the
			// protected copy constructor.
			return new CcDocumentHeader(this);
		}
		#endregion


		#region Private Implements

		// Initializes this instance attributes.
		private void InitializeInstance()
		{

		}


		// Clones the instance.
		private void CloneInstance(CcDocumentHeader source)
		{

		}


		// Terminates this instance.
		private void TerminateInstance()
		{
			
		}

		#endregion
	}
}
