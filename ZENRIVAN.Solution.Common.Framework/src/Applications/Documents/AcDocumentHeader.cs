using System;

using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;
using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents
{
	/// <summary>
	/// This is an abstract base class for object of document header.
	/// </summary>
	public abstract class AcDocumentHeader : AgDocumentHeader, IcDocumentHeader
	{
		#region Private Class Variants

		// Declarations variables.
		private EcDocumentId _id;
		private Version _version;
		private string _lastUpdateUser;
		private string _lastUpdateComputer;
		private DateTime _lastUpdateTime;

		#endregion


		#region Constructor and Destructor

		/// <summary>
		/// Create an instance of AcDocumentHeader class.
		/// </summary>
		protected AcDocumentHeader()
		{
			// A new header has no id, no version, empty user and computer names, and
			// DateTime.MinValue as its update time.
			this.InitializeInstance();
		}


		/// <summary>
		/// Copy an instance of AcDocumentHeader class.
		/// </summary>
		/// <param name="source">The source instance.</param>
		protected AcDocumentHeader(AcDocumentHeader source)
			: base(source)
		{
			// The base copy runs first, then these fields are copied from the same source.
			this.CloneInstance(source);
		}


		/// <summary>
		/// Free an instance of AcDocumentHeader class.
		/// </summary>
		~AcDocumentHeader()
		{
			// The finalizer passes false, so the fields are reset only on an explicit Dispose.
			base.Dispose(false);
		}

		#endregion


		#region Implements of AgDocumentHeader Base Class

		/// <summary>
		/// Clean up any resources being used..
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


		#region IcDocumentHeader Implements

		/// <summary>
		/// Gets or sets the document id.
		/// </summary>
		public EcDocumentId Id
		{
			get
			{
				return _id;
			}
			set
			{
				EcDocumentId newValue = value;
				_id = newValue;
			}
		}


		/// <summary>
		/// Gets or sets the version of document.
		/// </summary>
		public Version Version
		{
			get
			{
				return _version;
			}
			set
			{
				Version newValue = value;
				_version = newValue;
			}
		}


		/// <summary>
		/// Gets or sets the user last updated.
		/// </summary>
		public string LastUpdateUser
		{
			get
			{
				return _lastUpdateUser;
			}
			set
			{
				string newValue = value;
				_lastUpdateUser = newValue;
			}
		}


		/// <summary>
		/// Gets or sets the computer last updated.
		/// </summary>
		public string LastUpdateComputer
		{
			get
			{
				return _lastUpdateComputer;
			}
			set
			{
				string newValue = value;
				_lastUpdateComputer = newValue;
			}
		}


		/// <summary>
		/// Gets or sets the time last updated.
		/// </summary>
		public DateTime LastUpdateTime
		{
			get
			{
				return _lastUpdateTime;
			}
			set
			{
				DateTime newValue = value;
				_lastUpdateTime = newValue;
			}
		}

		#endregion


		#region Private Implements

		// Initializes this instance attributes.
		private void InitializeInstance()
		{
			_id = EcDocumentId.None;
			_version = null;
			_lastUpdateUser = "";
			_lastUpdateComputer = "";
			// DateTime.MinValue marks a header that has never been saved.
			_lastUpdateTime = DateTime.MinValue;
		}


		// Clones the instance.
		private void CloneInstance(AcDocumentHeader source)
		{
			_id = source._id;
			// The version is cloned so the copy holds its own Version object; a null version stays
			// null.
			_version = (source._version == null) ? null : (Version)source._version.Clone();
			_lastUpdateUser = source._lastUpdateUser;
			_lastUpdateComputer = source._lastUpdateComputer;
			_lastUpdateTime = source._lastUpdateTime;
		}


		// Terminates this instance.
		private void TerminateInstance()
		{
			_id = EcDocumentId.None;
			_version = null;
			// After disposal the names are null rather than empty, unlike a fresh header.
			_lastUpdateUser = null;
			_lastUpdateComputer = null;
			_lastUpdateTime = DateTime.MinValue;
		}

		#endregion

	}
}
