/*
 * Decides whether a mouse request concerns a live row header cell, and hands the handled tool type
 * to the base builder. CanHandle checks four things in order: the executant is a live grid panel,
 * mouse arguments exist, the tool arguments are grid tool arguments, and their cell is alive. Any
 * failing check returns false at once.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinGridControl.Panels;
using System;

namespace ZENRIVAN.General.WinGridControl.MouseTools.RowHeaderCellMouseTools
{
    /// <summary>
    /// ヘッダセルマウスビルダのサービスを提供するクラスです。
    /// </summary>
    public class CgRowHeaderCellMouseToolBuilder : AgMouseToolBuilder
    {
        /// <summary>
        /// The tool type passed to the base constructor. It is resolved once for all instances.
        /// </summary>
        private static readonly Type __TYPE = typeof(CgRowHeaderCellMouseTool);

        #region インスタンス初期化・開放
        /// <summary>
        /// <see cref="CgRowHeaderCellMouseToolBuilder"/>の新しいインスタンスを初期化します。
        /// </summary>
        public CgRowHeaderCellMouseToolBuilder()
            : base(__TYPE)
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// ファイナライザです。
        /// </summary>
        ~CgRowHeaderCellMouseToolBuilder()
        {
        }
        #endregion

        #region プロパティ
        #endregion

        #region メソッド
        #region 初期化処理
        #endregion
        #region 操作ハンドル処理
        #endregion
        #region 終了処理
        #endregion
        #endregion

        #region イベント
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
        }
        #endregion
        /// <summary>
        /// 操作アクティベートが可能かを判断します。
        /// </summary>
        /// <param name="mouseToolRequest">操作要求</param>
        /// <returns>判定結果</returns>
        public override bool CanHandle(IgMouseToolRequest mouseToolRequest)
        {
            IgGridPanel gridPanel;
            System.Windows.Forms.MouseEventArgs mouseArgs;
            IgMouseToolArgs mouseToolArgs;

            IgMouseToolRequest request = mouseToolRequest;
            mouseArgs = request.MouseArgs;
            mouseToolArgs = request.MouseToolArgs;

            // The as cast yields null for an executant that is not a grid panel, and the IsAlived
            // check then rejects it.
            gridPanel = request.Executant as IgGridPanel;
            if (!CgInstanceUtil.IsAlived(gridPanel))
            {
                return false;
            }

            if (CgInstanceUtil.IsNull(mouseArgs))
            {
                return false;
            }

            // Tool arguments of any other type become null here and are rejected below.
            IgGridMouseToolArgs gridMouseToolArgs = mouseToolArgs as IgGridMouseToolArgs;


            if (CgInstanceUtil.IsNull(gridMouseToolArgs))
            {
                return false;
            }

            // セルが生存しているかどうか
            if (CgInstanceUtil.IsAlived(gridMouseToolArgs.Cell))
            {
                // True requires all four checks to pass. A request outside any cell, meaning no
                // live cell, falls through to false.
                return true;
            }

            return false;
        }
    }
}
