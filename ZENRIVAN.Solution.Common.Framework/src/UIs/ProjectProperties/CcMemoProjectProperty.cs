using System;
using System.Windows.Forms;

using ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments;


namespace ZENRIVAN.Solution.Common.Framework.UIs.ProjectProperties
{
	/// <summary>
	/// This is a standard user control class for a Memo tab user control in a project property.
	/// </summary>
	public partial class CcMemoProjectProperty : CcProjectPropertyUserControl
	{


		#region Private Class Variants

		// The variables required from a project property.
		private string _memo;

		// An update mode of user control.
		private enum EcUpdateMode { Initialize };

		#endregion


		#region Constructor and Destructor

		/// <summary>
		/// Protect an instance of CcMemoProjectProperty class.
		/// </summary>
		protected CcMemoProjectProperty()
		{
			// This constructor has no property, so InitializeInstance is skipped and the memo
			// field stays null.
			this.InitializeComponent();
		}


		/// <summary>
		/// Create an instance of CcMemoProjectProperty class.
		/// </summary>
		/// <param name="property">The project property containing required data.</param>
		public CcMemoProjectProperty(IcProperty property)
			: base(property)
		{
			// The memo is read from the property before the controls exist, and shown in the text
			// box only on Load.
			this.InitializeInstance();
			this.InitializeComponent();
		}


		/// <summary>
		/// Free an instance of CcMemoProjectProperty class.
		/// </summary>
		~CcMemoProjectProperty()
		{
			// The finalizer passes false, so TerminateInstance runs only on an explicit Dispose.
			this.Dispose(false);
		}

		#endregion


		#region Base Class AgUserControl Implements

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


		#region Form Implements

		/// <summary>
		/// Handles the Load event of a CcMemoProjectProperty control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The System.EventArgs instance containing the users control data.</param>
		private void CcMemoProjectProperty_Load(object sender, EventArgs e)
		{
			// Initializes user control.
			this.InitializeUserControl();
		}

		#endregion


		#region Implements of IcProjectPropertyUserControl

		/// <summary>
		/// Apply data from user control.
		/// </summary>
		public override void Apply()
		{
			// Gets user control data
			this.GetUserControlData();

			// Stores user control data into a project property
			this.ApplyData();
		}

		#endregion


		#region Private Implements

		/// <summary>
		/// Initializes the instance.
		/// </summary>
		private void InitializeInstance()
		{
			// Gets the base property data for update user control.
			_memo = this.Property.Memo;
		}


		/// <summary>
		/// Terminates this instance.
		/// </summary>
		private void TerminateInstance()
		{
			
		}


		/// <summary>
		/// Apply memo from user control.
		/// </summary>
		private void ApplyMemo()
		{
			// The memo is written to the property only here, after Apply; closing without Apply
			// leaves the property unchanged.
			this.Property.Memo = _memo;
		}


		/// <summary>
		/// Apply data from user control.
		/// </summary>
		private void ApplyData()
		{
			this.ApplyMemo();
		}

		// Initializes user control.
		private void InitializeUserControl()
		{
			// Initialize is the only update mode, so every change to the control comes through
			// this path.
			this.UpdateUserControl(EcUpdateMode.Initialize);
		}


		// Updates user control.
		private void UpdateUserControl(EcUpdateMode updateMode)
		{
			EcUpdateMode mode = updateMode;

			switch (mode)
			{
				// Case for initializing user control.
				case EcUpdateMode.Initialize:

					// Sets the memo data into a user control instance.
					this.SetMemoTextBoxText();

					break;
			}
		}


		/// <summary>
		/// Gets data from user control.
		/// </summary>
		private void GetUserControlData()
		{
			// The text box must be read into the field before ApplyData, or the property would get
			// the value from load time.
			this.GetMemoTextBoxText();
		}
		
		
		/// <summary>
		/// Sets the memo data into a user control instance.
		/// </summary>
		private void SetMemoTextBoxText()
		{
			// This is called from Load, so the text box shows the memo as it was when the control
			// was built.
			_txtMemo.Text = _memo;
		}


		/// <summary>
		/// Gets the memo data from a user control instance.
		/// </summary>
		private void GetMemoTextBoxText()
		{
			// The text is taken as entered, with no trimming or length limit.
			_memo = _txtMemo.Text;
		}
		

		#endregion
	}
}
