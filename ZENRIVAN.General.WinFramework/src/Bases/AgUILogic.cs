/*
 * Abstract base for UI logic objects that joins the disposal support of AgDisposable with the
 * IgUILogic interface, adding no members of its own.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.General.WinFramework.Bases
{
    /// <summary>
    /// ＵＩロジック抽象クラス
    /// </summary>
    public abstract class AgUILogic
        : AgDisposable
        , IgUILogic
    {
        //====================================================================================================
        // コンストラクタ
        //====================================================================================================

        /// <summary>
        /// プレーンコンストラクタ
        /// </summary>
        protected AgUILogic()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AgUILogic()
        {
            // The finalizer passes false to Dispose, marking cleanup that runs from finalization
            // rather than from an explicit call.
            Dispose(false);
        }
    }
}
