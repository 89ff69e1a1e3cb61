/*
 * Mouse tool for row header cells whose only behavior is in MouseUndraggingBegin, which sets the
 * cursor of the request's executant to the arrow cursor.
 */
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinGridControl.Panels;


namespace ZENRIVAN.General.WinGridControl.MouseTools.RowHeaderCellMouseTools
{
	public class CgRowHeaderCellMouseTool: AgGridMouseTool
	{
		#region Constructors and Destructor

		public CgRowHeaderCellMouseTool()
		{
			InitializeInstance();
		}
		~CgRowHeaderCellMouseTool()
		{
			Dispose(false);
		}

		protected override void DisposeCore(bool disposing)
		{
			// 자식 유형의 고유 자원 할당 해제 코드
			// ------------
			if (disposing)
			{
				TerminateInstance();
			}
			// ------------

			// 부모 유형의 자원 할당 해제 코드
			base.DisposeCore(disposing);
		}

		#endregion

		// Generics

		#region Overridden Methods (AgMouseTool)

		protected override void MouseUndraggingBegin(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest mouseToolRequest_1 = mouseToolRequest;
			IgGridPanel gridPanel_1 = null;
			MouseEventArgs me_1 = null;
			IgGridMouseToolArgs gridMouseToolArgs_1 = null;

			GetArgument(mouseToolRequest_1, ref gridPanel_1, ref me_1, ref gridMouseToolArgs_1);
			
			// The cursor is set on the request's executant, the control that issued the request,
			// so the arrow shows over that control.
			mouseToolRequest_1.Executant.Cursor = Cursors.Arrow;
		}

		#endregion

		#region Other Methods

		private void InitializeInstance()
		{
		}
		private void TerminateInstance()
		{
		}

		#endregion
	}
}
