/*
 * Combo box editor for a WBS cell that fills its list with the member names of the project owning
 * the gantt chart. During construction it walks from the owner cell through its row, grid panel
 * and grid to the gantt chart. From there it reaches the MDI child form's project document and
 * adds each member's Name in collection order.
 */
using ZENRIVAN.General.WinGridControl.Editors;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsEditors {
	// ＷＢＳの責任者の編集クラス
	public class CnWbsMemberEditor : CgComboBoxEditor {
		//-----------------------------------------------------------------------------------
		// コンストラクタ・デストラクタ
		//-----------------------------------------------------------------------------------

		// コンストラクタ
		public CnWbsMemberEditor( IgGridPanel ownerGridPanel, IgCell ownerCell )
			: base( ownerGridPanel, ownerCell ) {
			// インスタンスメンバを初期化します
			InitializeInstance();
		}
		// デストラクタ
		~CnWbsMemberEditor() {
			// クラスデストラクタに破棄処理を依頼します
			this.Dispose( false );
		}

		// 破棄処理
		protected override void DisposeCore( bool disposing ) {
			if ( disposing ) {
				// インスタンスメンバを終了させます
				TerminateInstance();
			}

			// 基本クラスを破棄します
			base.DisposeCore( disposing );
		}

		//-----------------------------------------------------------------------------------
		// インスタンス処理
		//-----------------------------------------------------------------------------------

		// インスタンスメンバを初期化します
		private void InitializeInstance() {
			// This relies on OwnerCell being available once the base constructor has run. The grid
			// must be an InWbsGrid and the gantt chart an IcFileItemMdiChildUserControl, or these
			// casts throw.
			InWbsGrid wbsGrid = ( InWbsGrid ) this.OwnerCell.OwnerRow.OwnerGridPanel.OwnerGrid;
			IcProjectDocument projectDocument = ( ( IcFileItemMdiChildUserControl ) wbsGrid.OwnerGanttChart ).OwnerMdiChildForm.ProjectDocument;
			IcMemberCollection members = projectDocument.Property.Members;
			// The list is filled only here, in the constructor. Members added to the project
			// afterwards appear only in an editor created later.
			foreach ( IcMember member in members ) {
				this.Items.Add( member.Name );
			}
		}
		// インスタンスメンバを終了させます
		private void TerminateInstance() {
		}
	}
}
