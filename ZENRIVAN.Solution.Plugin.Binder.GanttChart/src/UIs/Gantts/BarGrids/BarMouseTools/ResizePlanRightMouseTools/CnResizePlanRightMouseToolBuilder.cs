/*
 * Decides whether CnResizePlanRightMouseTool should handle a mouse request on the bar grid body.
 * CanHandle returns false at the first failed condition. The executant must be an InBarBodyPanel
 * passing IsAlived, mouse event data must exist, and the tool arguments must be
 * InBarGridMouseToolArgs whose cell is an InBarBodyCell. Plan mode must be on, and the plan bar
 * must pass IsAlived and be normal. The checks match CnResizePlanLeftMouseToolBuilder except for
 * the accepted handle: that builder takes handle 0, and this one takes handle 2.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.ResizePlanRightMouseTools
{
    /// <summary>
    /// PmResizePlanRightMouseToolBuilderクラスのクラス実装ファイルです。
    /// </summary>
    public class CnResizePlanRightMouseToolBuilder : AgMouseToolBuilder
    {
        /// <summary>
        /// CnResizePlanRightMouseTool形を表すインスタンス
        /// </summary>
        private readonly static Type __TYPE = typeof(CnResizePlanRightMouseTool);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CnResizePlanRightMouseToolBuilder()
            : base(__TYPE)
        {
            InitializeInstance();
        }

        /// <summary>
        /// インスタンス解放時のデストラクタ処理
        /// </summary>
        ~CnResizePlanRightMouseToolBuilder()
        { }

        /// <summary>
        /// インスタンス変数の初期化処理
        /// </summary>
        private void InitializeInstance()
        { }

        /// <summary>
        /// 指定のマウスツールを取り扱えるかどうかを示す値の取得
        /// </summary>
        /// <param name="mouseToolRequest">
        /// 使用が要求されるマウスツール
        /// </param>
        /// <returns>
        /// 指定のマウスツールを取り扱えるかどうかを示す値 true:取り扱える, false:取り扱えない
        /// </returns>
        public override bool CanHandle(IgMouseToolRequest mouseToolRequest)
        {

            IgMouseToolRequest mouseToolRequest_p = mouseToolRequest;
            MouseEventArgs mouseArgs_p = mouseToolRequest_p.MouseArgs;
            IgMouseToolArgs mouseToolArgs_p = mouseToolRequest_p.MouseToolArgs;
            // Locals are declared up front and assigned as each check is reached.
            InBarBodyPanel executant;
            IgMouseToolRequestOption requestOption;
            InBarGridMouseToolArgs barGridMouseArgs;
            InBarBodyCell bodyCell;

            // 実行主体はInBarBodyPanelクラス形か、サブクラス形か
            executant = mouseToolRequest_p.Executant as InBarBodyPanel;
            // Checked first because the final step converts the mouse location through this panel.
            if (!CgInstanceUtil.IsAlived(executant))
            {
                return false;
            }
            // マウスイベント情報が存在しないか
            if (CgInstanceUtil.IsNull(mouseArgs_p))
            {
                return false;
            }
            // マウスツール引数情報は、バーグリッドマウスツール引数情報形か、サブクラス形か
            barGridMouseArgs = mouseToolArgs_p as InBarGridMouseToolArgs;
            // `as` gives null for tool arguments of any other type, and IsNull then rejects them.
            if (CgInstanceUtil.IsNull(barGridMouseArgs))
            {
                return false;
            }
            // セルは、バーボディセル形か、サブクラス形か
            bodyCell = barGridMouseArgs.Cell as InBarBodyCell;
            if (!CgInstanceUtil.IsAlived(bodyCell))
            {
                return false;
            }
            // 予定モードは、true:予定モードか
            if (!barGridMouseArgs.IsPlanMode)
            {
                return false;
            }
            // 予定バーは、正常か
            if (!CgInstanceUtil.IsAlived(barGridMouseArgs.Plan))
            {
                // The plan must pass IsAlived before its IsNormal and GetHandleNo members are used
                // below.
                return false;
            }
            // 予定バーの状態が「正常」以外は、取り扱わない
            if (!barGridMouseArgs.Plan.IsNormal)
            {
                return false;
            }

            // ハンドル番号は右端にあたるか
            Point o_point = executant.ConvertPointToGrid(mouseArgs_p.Location);
            int handleNo = barGridMouseArgs.Plan.GetHandleNo(o_point);
            // Only handle 2, the right end, is accepted; 0 and every other value return false
            // below.
            if (handleNo == 2)
            {
                return true;
            }
            // ここまで来たら取り扱わない
            return false;
        }
    }
}
