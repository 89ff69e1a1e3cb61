/*
 * Base for mouse tools that a control calls with each mouse event. Every event runs as a Begin,
 * Core and End hook sequence for subclasses to override. Mouse down captures the mouse and starts
 * dragging, and mouse up releases it. Mouse moves go to either the dragging or the undragging
 * hooks, depending on that state. Command keys are handled like a command form, and the resulting
 * actions are sent on to the owning form.
 */
using System;

using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.General.WinFramework.Utils;

using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Tools.MouseTools
{
	public abstract class AgMouseTool
		   : AgDisposable
		   , IgMouseTool
		   , IgCommandExecutable
	{
		/// <summary>
		/// True between an OnMouseDown and the matching OnMouseUp; it decides which set of move
		/// hooks runs.
		/// </summary>
		private bool	_isDragging;

		protected AgMouseTool()
		{
			InitializeInstance();
		}

		~AgMouseTool()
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
		public bool IsDragging
		{
			get
			{
				return _isDragging;
			}
			protected set
			{
				_isDragging = value;
			}
		}

		/// <summary>
		/// MouseMoveBegin and MouseMoveEnd always run, and only the middle three hooks depend on
		/// the dragging state.
		/// </summary>
		public void OnMouseMove(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest request = mouseToolRequest;

			MouseMoveBegin(request);

			if (IsDragging)
			{
				MouseDraggingBegin(request);
				MouseDraggingCore(request);
				MouseDraggingEnd(request);
			}
			else
			{
				MouseUndraggingBegin(request);
				MouseUndraggingCore(request);
				MouseUndraggingEnd(request);
			}

			MouseMoveEnd(request);
		}

		/// <summary>
		/// Capture keeps mouse events going to the executant while the pointer is outside it, so
		/// the mouse-up still arrives. The dragging flag is set before the hooks run, so they see
		/// IsDragging as true.
		/// </summary>
		public void OnMouseDown(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest request = mouseToolRequest;

			request.Executant.Capture =  true;

			IsDragging = true;

			MouseDownBegin(request);
			MouseDownCore(request);
			MouseDownEnd(request);
		}
		/// <summary>
		/// A mouse-up with no drag in progress is ignored; during a drag, capture and the flag are
		/// cleared before the hooks run.
		/// </summary>
		public void OnMouseUp(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest request = mouseToolRequest;

			if (IsDragging)
			{
				request.Executant.Capture = false;

				IsDragging = false;

				MouseUpBegin(request);
				MouseUpCore(request);
				MouseUpEnd(request);
			}
		}
		public void OnMouseClick(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest request = mouseToolRequest;

			MouseClickBegin(request);
			MouseClickCore(request);
			MouseClickEnd(request);
		}
		public void OnMouseDoubleClick(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest request = mouseToolRequest;

			MouseDoubleClickBegin(request);
			MouseDoubleClickCore(request);
			MouseDoubleClickEnd(request);
		}

		public virtual void ExecuteCommand(String key)
		{
			ExecuteCommandBegin(key);
			EgActions actions = ExecuteCommandCore(key);
			ExecuteCommandEnd(key, actions);

			ExecuteAction(actions);
		}
		/// <summary>
		/// Looks up the form that owns this tool and passes the actions to it when that form can
		/// execute commands; otherwise the actions are dropped.
		/// </summary>
		public virtual void ExecuteAction(EgActions actions)
		{
			Form ownerForm = CgControlUtil.GetOwnerForm(this);
			IgCommandExecutable commandExecutableForm = ownerForm as IgCommandExecutable;
			
			if (!CgInstanceUtil.IsNull(commandExecutableForm))
			{
				commandExecutableForm.ExecuteAction(actions);
			}
		}

		/// <summary>
		/// Requires a request, a live executant and mouse arguments; subclasses add their own
		/// checks and call the base first.
		/// </summary>
		protected virtual Boolean IsValidRequest(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest request = mouseToolRequest;

			if (CgInstanceUtil.IsNull(request))
			{
				return false;
			}
			if (!CgInstanceUtil.IsAlived(request.Executant))
			{
				return false;
			}
			if (CgInstanceUtil.IsNull(request.MouseArgs))
			{
				return false;
			}

			return true;
		}

		protected virtual void MouseMoveBegin(IgMouseToolRequest mouseToolRequest)
		{
		}
		protected virtual void MouseDraggingBegin(IgMouseToolRequest mouseToolRequest)
		{
		}
		protected virtual void MouseDraggingCore(IgMouseToolRequest mouseToolRequest)
		{
		}
		protected virtual void MouseDraggingEnd(IgMouseToolRequest mouseToolRequest)
		{
		}
		protected virtual void MouseUndraggingBegin(IgMouseToolRequest mouseToolRequest)
		{
		}
		protected virtual void MouseUndraggingCore(IgMouseToolRequest mouseToolRequest)
		{
		}
		protected virtual void MouseUndraggingEnd(IgMouseToolRequest mouseToolRequest)
		{
		}
		protected virtual void MouseMoveEnd(IgMouseToolRequest mouseToolRequest)
		{
		}
		protected virtual void MouseDownBegin(IgMouseToolRequest mouseToolRequest)
		{
		}
		protected virtual void MouseDownCore(IgMouseToolRequest mouseToolRequest)
		{
		}
		protected virtual void MouseDownEnd(IgMouseToolRequest mouseToolRequest)
		{
		}
		protected virtual void MouseUpBegin(IgMouseToolRequest mouseToolRequest)
		{
		}
		protected virtual void MouseUpCore(IgMouseToolRequest mouseToolRequest)
		{
		}
		protected virtual void MouseUpEnd(IgMouseToolRequest mouseToolRequest)
		{
		}
		protected virtual void MouseClickBegin(IgMouseToolRequest mouseToolRequest)
		{
		}
		protected virtual void MouseClickCore(IgMouseToolRequest mouseToolRequest)
		{
		}
		protected virtual void MouseClickEnd(IgMouseToolRequest mouseToolRequest)
		{
		}
		protected virtual void MouseDoubleClickBegin(IgMouseToolRequest mouseToolRequest)
		{
		}
		protected virtual void MouseDoubleClickCore(IgMouseToolRequest mouseToolRequest)
		{
		}
		protected virtual void MouseDoubleClickEnd(IgMouseToolRequest mouseToolRequest)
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
			_isDragging		= false;
		}
		void TerminateInstance()
		{
			_isDragging		= false;
		}
	}
}
