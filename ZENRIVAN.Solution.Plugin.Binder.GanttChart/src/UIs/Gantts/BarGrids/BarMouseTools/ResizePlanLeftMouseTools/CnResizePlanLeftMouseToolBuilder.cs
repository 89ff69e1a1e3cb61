/*
 * Decides whether CnResizePlanLeftMouseTool should handle a mouse request on the bar grid body.
 * CanHandle runs a chain of checks, each returning false on failure. The executant must be an
 * InBarBodyPanel passing IsAlived, mouse event data must be present, and the tool arguments must
 * be InBarGridMouseToolArgs with an InBarBodyCell. Plan mode must be on, and the plan bar must
 * pass IsAlived and report IsNormal. Only then is the pointer located on the bar, and the tool
 * applies when the plan reports handle number 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.ResizePlanLeftMouseTools
{
    /// <summary>
    /// PmResizePlanLeftMouseToolBuilderクラスのクラス実装ファイルです。
    /// </summary>
    public class CnResizePlanLeftMouseToolBuilder : AgMouseToolBuilder {

        /// <summary>
        /// CnResizePlanLeftMouseTool形を表すインスタンス
        /// </summary>
        private readonly static Type __TYPE = typeof(CnResizePlanLeftMouseTool);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CnResizePlanLeftMouseToolBuilder()
            : base(__TYPE) {

            InitializeInstance();
        }

        /// <summary>
        /// インスタンス解放時のデストラクタ処理
        /// </summary>
        ~CnResizePlanLeftMouseToolBuilder() { }


        /// <summary>
        /// インスタンス変数の初期化処理
        /// </summary>
        private void InitializeInstance() { }


        /// <summary>
        /// 指定のマウスツールを取り扱えるかどうかを示す値の取得
        /// </summary>
        /// <param name="mouseToolRequest">
        /// 使用が要求されるマウスツール
        /// </param>
        /// <returns>
        /// 指定のマウスツールを取り扱えるかどうかを示す値 true:取り扱える, false:取り扱えない
        /// </returns>
        public override bool CanHandle(IgMouseToolRequest mouseToolRequest) {

            IgMouseToolRequest request = mouseToolRequest;
            // MouseArgs and MouseToolArgs are read before any check and only tested for null
            // later.
            MouseEventArgs mouseEvent = request.MouseArgs;
            IgMouseToolArgs mouseToolArgs = request.MouseToolArgs;

            // 実行主体はInBarBodyPanelクラス形か、サブクラス形か
            InBarBodyPanel executant = request.Executant as InBarBodyPanel;
            // The executant is checked first because the final handle test converts the mouse
            // position through it.
            if (!CgInstanceUtil.IsAlived(executant)) {
                return false;
            }

            // マウスイベント情報が存在しないか
            if (CgInstanceUtil.IsNull(mouseEvent)) {
                return false;
            }

            // マウスツール引数情報は、バーグリッドマウスツール引数情報形か、サブクラス形か
            InBarGridMouseToolArgs barGridMouseArgs
                    = mouseToolArgs as InBarGridMouseToolArgs;
            if (CgInstanceUtil.IsNull(barGridMouseArgs)) {
                return false;
            }

            // セルは、バーボディセル形か、サブクラス形か
            InBarBodyCell bodyCell
                    = barGridMouseArgs.Cell as InBarBodyCell;
            if (!CgInstanceUtil.IsAlived(bodyCell)) {
                return false;
            }

            // 予定モードは、true:予定モードか
            if (!barGridMouseArgs.IsPlanMode) {
                return false;
            }

            // 予定バーは、正常か
            if (!CgInstanceUtil.IsAlived(barGridMouseArgs.Plan)) {
                return false;
            }

            // 予定バーの状態が「正常」以外は、取り扱わない
            if (!barGridMouseArgs.Plan.IsNormal) {
                // Plan must pass IsAlived before IsNormal and GetHandleNo are called on it.
                return false;
            }

            // ハンドル番号は左端にあたるか
            Point p1 = executant.ConvertPointToGrid(mouseEvent.Location);
            int handleNo = barGridMouseArgs.Plan.GetHandleNo(p1);
            // Handle 0 is the left-end case; any other number, such as 2, which
            // CnResizePlanRightMouseToolBuilder accepts, falls through to false.
            if (handleNo == 0) {
                return true;
            }

            // ここまで来たら取り扱わない
            return false;
        }
    }
}
