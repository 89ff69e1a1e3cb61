/*
 * Form base that turns on double buffering and sends disposal through a single DisposeCore hook.
 * That hook runs only while the form is not yet disposed, so a subclass can release its resources
 * by overriding DisposeCore.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms
{
	public class CgDisposableForm
		   : Form
		   , IgDisposableForm
	{
		private IContainer components;
		/// <summary>
		/// IsDisposed is checked before base.Dispose runs, so DisposeCore runs at most once, before
		/// the form itself is torn down.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!IsDisposed)
			{
				DisposeCore(disposing);
			}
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
			this.Text = "CgDisposableForm";
		}

		public CgDisposableForm()
		{
			InitializeInstance();
			InitializeComponent();
		}
		~CgDisposableForm()
		{
			Dispose(false);
		}

		/// <summary>
		/// Override point for subclass cleanup; overrides should call the base so that each level's
		/// TerminateInstance runs.
		/// </summary>
		protected virtual void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				TerminateInstance();
			}
		}

		public Form AsForm
		{
			get
			{
				return this;
			}
		}

		void InitializeInstance()
		{
			DoubleBuffered = true;
		}
		void TerminateInstance()
		{
		}

		#region IgDisposable 멤버

		/// <summary>
		/// Reports the form's own IsDisposed through the framework's disposable interface.
		/// </summary>
		bool ZENRIVAN.General.ComFramework.SubClasses.Systems.IgDisposable.IsDisposed
		{
			get
			{
				return IsDisposed;
			}
		}

		#endregion
	}
}
