using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Forms;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;

using EgActions = ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms.EgActions;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Forms
{
	/// <summary>
	/// This is a class for a dialog of Multiple Document Interface Parent Form.
	/// </summary>
	public partial class CcMdiMainForm : ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms.CgCommandExecutableForm, IcMdiMainForm
	{

		#region Constructor and Destructor

		/// <summary>
		/// Create an instance of CcMdiMainForm class.
		/// </summary>
		public CcMdiMainForm()
		{
			// Instance attributes are set up before the designer builds controls, so anything
			// InitializeComponent touches can already rely on them.
			this.InitializeInstance();
			this.InitializeComponent();
		}


		/// <summary>
		/// Free an instance of CcMdiMainForm class.
		/// </summary>
		~CcMdiMainForm()
		{
			// The finalizer passes false so only unmanaged cleanup runs; TerminateInstance is
			// skipped because other managed objects may already be collected.
			this.Dispose(false);
		}

		#endregion


		#region Overrided AgForm Implements

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">If this value is true, use managed and unmanaged resources.</param>
		protected override void DisposeCore(bool disposing)
		{
			// Managed teardown runs only on an explicit Dispose, never from the finalizer thread.
			if (disposing)
			{
				this.TerminateInstance();
			}
			// The base cleanup runs after this class has released its own state, so derived
			// teardown sees a still-valid base.
			base.DisposeCore(disposing);
		}

		#endregion


		#region IcMdiMainForm Implements

		/// <summary>
		/// Gets the upper left corner of this form in screen coordinates.
		/// </summary>
		public virtual Point ScreenLocation
		{
			get
			{
				// Returns Point.Empty until a derived main form overrides it with a real screen
				// position.
				return Point.Empty;
			}
		}


		/// <summary>
		/// Gets the display rectangle of MdiClient Control.
		/// </summary>
		public virtual Rectangle MdiClientRectangle
		{
			get
			{
				// Returns Rectangle.Empty until a derived form supplies the MdiClient bounds.
				return Rectangle.Empty;
			}
		}


		/// <summary>
		/// Gets the upper left corner of MD Client Control of this form in screen coordinates.
		/// </summary>
		public virtual Point MdiClientScreenLocation
		{
			get
			{
				return Point.Empty;
			}
		}

		#endregion


		#region Form Implements of AgForm
		
		/// <summary>
		/// Gets a value indicating whether the object managed of the active MDI client window is alived
		/// (can be accessible, or object is not a null reference or already disposed).
		/// </summary>
		protected bool IsMdiActiveChildAlived
		{
			get
			{
				// Callers check this before touching MdiActiveChild, because the child may be null
				// or already disposed while activation changes.
				return CgInstanceUtil.IsAlived(this.MdiActiveChild);
			}
		}


		/// <summary>
		/// Gets an MDI child Form that is currently activated.
		/// </summary>
		protected IcMdiChildForm MdiActiveChild
		{
			get
			{
				IgFormManager formManager = CgFormManager.Global;

				// The active child comes from the global form manager rather than
				// Form.ActiveMdiChild; a child that is not an IcMdiChildForm yields null.
				IcMdiChildForm result = formManager.ActiveMdiChildForm as IcMdiChildForm;

				return result;
			}
		}


		/// <summary>
		/// Begins the initialization of a Form used on another Form.
		/// </summary>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		protected override void OnLoad(EventArgs e)
		{
			// Configuration is applied before base.OnLoad raises Load, so Load handlers see
			// configured values.
			this.InitializeForm();
			base.OnLoad(e);
		}


		/// <summary>
		/// Terminates the initialization of a Form used on another Form.
		/// </summary>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Configuration is read back before base.OnFormClosed raises FormClosed, while the
			// form's state is still readable.
			this.TerminateForm();
			base.OnFormClosed(e);
		}


		/// <summary>
		/// Raises the MdiChildActivate event.
		/// </summary>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		protected override void OnMdiChildActivate(EventArgs e)
		{
			if (this.IsMdiActiveChildAlived)
			{
				// The child's strip is merged before the items are updated, so the update acts on
				// the merged menus and toolbars.
				this.MdiActiveChild.MergeStrip();
			}

			// This runs even when no child is alive, so main-form items can reflect the state with
			// no active document.
			UpdateStripItems();

			base.OnMdiChildActivate(e);
		}

		#endregion


		#region Implements of AgCommandExecutable

		/// <summary>
		/// Execute actions.
		/// </summary>
		/// <param name="actions">The actions that are specified at least one or more.</param>
		public override void ExecuteAction(EgActions actions)
		{
			// If the undo stack of the document is cleared, executes clearing command.
			if ((actions & EgActions.ClearUndo) > 0)
			{
				// Actions are bit flags and each flag is tested on its own, so one call may clear
				// undo, clear redo and refresh the strip together.
				CgUndoRedoManager.Global.RemoveAllUndo();
			}

			// If the redo stack of the document is cleared, executes clearing command.
			if ((actions & EgActions.ClearRedo) > 0)
			{
				CgUndoRedoManager.Global.RemoveAllRedo();
			}

			// If the strip is updated, executes updating strip command.
			if ((actions & EgActions.UpdateStripItems) > 0)
			{
				// The strip is refreshed last, after the undo and redo stacks change, so enabled
				// states match the cleared stacks.
				UpdateStripItems();
			}
		}
		#endregion


		#region Implements of IcMdiMainForm

		/// <summary>
		/// Unmerges the MDI form menu system with the MDI child.
		/// </summary>
		public virtual void UnMergeStrip()
		{

		}


		/// <summary>
		/// Updates the message in a progress bar.
		/// </summary>
		/// <param name="message">The message in a progress bar.</param>
		public virtual void UpdateStatusMessage(string message)
		{

		}


		/// <summary>
		/// Updates the value of a progress bar.
		/// </summary>
		/// <param name="isVisibled">A boolean value indicate whether a progress bar was visibled or invisibled.</param>
		/// <param name="value">The value of a progress bar.</param>
		public virtual void UpdateStatusProgress(bool isVisibled, int value)
		{

		}


		/// <summary>
		/// Updates the menu item of menu strip and the tool item of tool strip.
		/// </summary>
		protected void UpdateStripItems()
		{
			// Menu item of menu strip are updated using the active document.
			this.UpdateMenuItems();

			// Tool item of tool strip are updated using the active document.
			this.UpdateToolItems();

			// Merges between MDI main form menu system and MDI child form inside main form.
			if (this.IsMdiActiveChildAlived)
			{
				// The main form's items are updated first and the child's last, so the child's
				// state can override the shared merged items.
				this.MdiActiveChild.UpdateStripItems();
			}
		}


		/// <summary>
		/// An abstract method, updates the enabled or disabled of menu item.
		/// </summary>
		protected virtual void UpdateMenuItems()
		{

		}


		/// <summary>
		/// An abstract method, updates the enabled or disabled of tool item.
		/// </summary>
		protected virtual void UpdateToolItems()
		{

		}


		/// <summary>
		/// An abstract method, sets the application configurations.
		/// </summary>
		protected virtual void SetConfiguration()
		{

		}


		/// <summary>
		/// An abstract method, gets the application configurations.
		/// </summary>
		protected virtual void GetConfiguration()
		{

		}

		#endregion


		#region Action Implements of Command

		/// <summary>
		/// Executes the save all command.
		/// </summary>
		/// <returns>Returns the actions were caused by method processes.</returns>
		protected EgActions ExecuteSaveAllCommand()
		{
			// tInitialize the document save request.
			bool isBackup = true;
			// With isOverwrite false, SaveAll is given a request that does not ask to overwrite;
			// what that means for each document is decided by the document manager.
			bool isOverwrite = false;
			IgDocumentRequest request = new CgDocumentRequest(isBackup, isOverwrite);

			// Saves all opened document.
			IgDocumentManager documentManager = CgDocumentManager.Global;
			// After saving, undo and redo history are cleared and the strip is refreshed through
			// the returned flags.
			documentManager.SaveAll(request);

			// Setups and returns the value of actions were caused by this method.
			EgActions actions = EgActions.ClearUndo |
								EgActions.ClearRedo |
								EgActions.UpdateStripItems;

			// Returns the value of actions were caused by this method.
			return actions;
		}


		/// <summary>
		/// Executes the exit command.
		/// </summary>
		/// <returns>Returns the actions were caused by method processes.</returns>
		protected EgActions ExecuteExitCommand()
		{
			// Close this.
			this.Close();

			// Setups and returns the value of actions were caused by this method.
			EgActions actions = EgActions.None;

			// Returns the value of actions were caused by this method.
			return actions;
		}


		/// <summary>
		/// Executes the option command.
		/// </summary>
		/// <returns>Returns the actions were caused by method processes.</returns>
		protected EgActions ExecuteOptionCommand()
		{			
			// Initialize the command type to be executed.
			Type commandProvider = typeof(ZENRIVAN.Solution.Common.Framework.Applications.Commands.CcCommandProvider);
			// Option, licence and version commands share this pattern: the provider type and
			// command type pick the builder, and this form is passed as the executant.
			Type commandType = typeof(ZENRIVAN.Solution.Common.Framework.Applications.Commands.OptionCommands.CcOptionCommand);

			// Initialize the command request.
			IgCommandRequest commandRequest = new CgCommandRequest(this, commandProvider, commandType, false);

			// Executes the command request.
			IgCommandManager commandManager = CgCommandManager.Global;
			// A builder such as CcLicenseCommandBuilder accepts the request only if the executant
			// is an IcMdiMainForm, so this must be passed as the executant.
			commandManager.Execute(commandRequest);

			// Setups and returns the value of actions were caused by this method.
			EgActions actions = EgActions.None;

			// Returns the value of actions were caused by this method.
			return actions;
		}


		/// <summary>
		/// Executes the cascade command.
		/// </summary>
		/// <returns>Returns the actions were caused by method processes.</returns>
		protected EgActions ExecuteCascadeCommand()
		{
			// Cascades.
			LayoutMdi(MdiLayout.Cascade);

			// Setups and returns the value of actions were caused by this method.
			EgActions actions = EgActions.None;

			// Returns the value of actions were caused by this method.
			return actions;
		}


		/// <summary>
		/// Executes the horizontal command.
		/// </summary>
		/// <returns>Returns the actions were caused by method processes.</returns>
		protected EgActions ExecuteHorizontalCommand()
		{
			// Horizontal piles.
			LayoutMdi(MdiLayout.TileVertical);

			// Setups and returns the value of actions were caused by this method.
			EgActions actions = EgActions.None;

			// Returns the value of actions were caused by this method.
			return actions;
		}


		/// <summary>
		/// Executes the vertical command.
		/// </summary>
		/// <returns>Returns the actions were caused by method processes.</returns>
		protected EgActions ExecuteVerticalCommand()
		{
			// Vertical piles.
			LayoutMdi(MdiLayout.TileHorizontal);

			// Setups and returns the value of actions were caused by this method.
			EgActions actions = EgActions.None;

			// Returns the value of actions were caused by this method.
			return actions;
		}


		/// <summary>
		/// Executes the close all command.
		/// </summary>
		/// <returns>Returns the actions were caused by method processes.</returns>
		protected EgActions ExecuteCloseAllCommand()
		{
			// Closes all opened documents.
			IgFormManager formManager = CgFormManager.Global;
			// Each child's Close can be cancelled by the child, so some windows may stay open
			// after this loop.
			foreach (Form childForm in formManager.MdiChildForms)
			{
				// The loop enumerates the manager's MdiChildForms while each Close may change the
				// set of open children.
				childForm.Close();
			}

			// Setups and returns the value of actions were caused by this method.
			EgActions actions = EgActions.None;

			// Returns the value of actions were caused by this method.
			return actions;
		}


		/// <summary>
		/// Executes the home page command.
		/// </summary>
		/// <returns>Returns the actions were caused by method processes.</returns>
		protected EgActions ExecuteHomePageCommand()
		{
			// Opens home page by browser.
			Process.Start("http://www.vendor.example/ja/");

			// Setups and returns the value of actions were caused by this method.
			EgActions actions = EgActions.None;

			// Returns the value of actions were caused by this method.
			return actions;
		}


		/// <summary>
		/// Executes the license command.
		/// </summary>
		/// <returns>Returns the actions were caused by method processes.</returns>
		protected EgActions ExecuteLicenseCommand()
		{
			// Initialize the command type to be executed.
			Type commandProvider = typeof(ZENRIVAN.Solution.Common.Framework.Applications.Commands.CcCommandProvider);
			// The command type must match the builder's CommandType exactly, or CanHandle rejects
			// the request.
			Type commandType = typeof(ZENRIVAN.Solution.Common.Framework.Applications.Commands.LicenseCommands.CcLicenseCommand);
			
			// Initialize the command request.
			IgCommandRequest commandRequest = new CgCommandRequest(this, commandProvider, commandType, false);

			// Executes the command request.
			IgCommandManager commandManager = CgCommandManager.Global;
			commandManager.Execute(commandRequest);

			// Setups and returns the value of actions were caused by this method.
			EgActions actions = EgActions.None;

			// Returns the value of actions were caused by this method.
			return actions;
		}


		/// <summary>
		/// Executes the version command.
		/// </summary>
		/// <returns>Returns the actions were caused by method processes.</returns>
		protected EgActions ExecuteVersionCommand()
		{
			// Initialize the command type to be executed.
			Type commandProvider = typeof(ZENRIVAN.Solution.Common.Framework.Applications.Commands.CcCommandProvider);
			Type commandType = typeof(ZENRIVAN.Solution.Common.Framework.Applications.Commands.VersionCommands.CcVersionCommand);

			// Initialize the command request.
			IgCommandRequest commandRequest = new CgCommandRequest(this, commandProvider, commandType, false);

			// Executes the command request.
			IgCommandManager commandManager = CgCommandManager.Global;
			commandManager.Execute(commandRequest);

			// Setups and returns the value of actions were caused by this method.
			EgActions actions = EgActions.None;

			// Returns the value of actions were caused by this method.
			return actions;
		}

		#endregion


		#region Private Implements

		// Initializes this instance attributes.
		private void InitializeInstance()
		{

		}


		// Terminates this instance.
		private void TerminateInstance()
		{
			
		}


		// Initializes the form.
		private void InitializeForm()
		{
			// Setups the application configurations
			this.SetConfiguration();
		}


		// Terminates the form.
		private void TerminateForm()
		{
			// Gets the application configurations
			this.GetConfiguration();
		}

		#endregion
	}
}
