/*
 * Form base that handles a command key in three stages, Begin, Core and End, and then passes the
 * actions returned by Core to ExecuteAction. The defaults return EgActions.None and do nothing, so
 * subclasses override Core to act and ExecuteAction to respond.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms
{
	public class CgCommandExecutableForm
		   : CgDisposableForm
		   , IgCommandExecutable
	{
		private IContainer components;

		/// <summary>
		/// The form's own component container is disposed here; base.Dispose then calls
		/// DisposeCore, which runs this class's cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "CgCommandExecutable";
		}

		public CgCommandExecutableForm()
		{
			InitializeInstance();
			InitializeComponent();
		}
		~CgCommandExecutableForm()
		{
			Dispose(false);
		}

		protected override void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				TerminateInstance();
			}

			base.DisposeCore(disposing);
		}

		/// <summary>
		/// The actions returned by ExecuteCommandCore go both to ExecuteCommandEnd and then to
		/// ExecuteAction.
		/// </summary>
		public virtual void ExecuteCommand(String key)
		{
			ExecuteCommandBegin(key);
			EgActions actions = ExecuteCommandCore(key);
			ExecuteCommandEnd(key, actions);

			ExecuteAction(actions);
		}
		public virtual void ExecuteAction(EgActions actions)
		{
		}

		protected virtual void ExecuteCommandBegin(String key)
		{
		}
		protected virtual EgActions ExecuteCommandCore(String key)
		{
			return EgActions.None;
		}
		protected virtual void ExecuteCommandEnd(String key, EgActions actions)
		{
		}

		void InitializeInstance()
		{
		}
		void TerminateInstance()
		{
		}

		void InitializeForm()
		{
		}
		void TerminateForm()
		{
		}
	}
}
