using System.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Tools.MouseTools
{
    /// <summary>
    /// マウスツール要求クラス
    /// </summary>
    public class CgMouseToolRequest
        : AgMouseToolRequest
    {
        //====================================================================================================
        // メンバ変数
        //====================================================================================================


        //====================================================================================================
        // コンストラクタ
        //====================================================================================================

        /// <summary>
        /// プレーンコンストラクタ
        /// </summary>
        /// <param name="executant">依頼実行者</param>
        /// <param name="mouseArgs">マウスイベントオブジェクト</param>
        public CgMouseToolRequest(System.Windows.Forms.Control executant
                                , System.Windows.Forms.MouseEventArgs mouseArgs)
            : this(executant, mouseArgs, null)
        {
        }

        /// <summary>
        /// プレーンコンストラクタ
        /// </summary>
        /// <param name="executant">依頼実行者</param>
        /// <param name="mouseArgs">マウスイベントオブジェクト</param>
        /// <param name="mouseToolArgs">マウスツール情報</param>
        public CgMouseToolRequest(System.Windows.Forms.Control executant
                                , System.Windows.Forms.MouseEventArgs mouseArgs
                                , IgMouseToolArgs mouseToolArgs)
            : base(executant, mouseArgs, mouseToolArgs)
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CgMouseToolRequest()
        {
        }


        //====================================================================================================
        // プロパティ
        //====================================================================================================


        //====================================================================================================
        // メソッド
        //====================================================================================================

        //----------------------------------------------------------------------------------------------------
        // public 

        //----------------------------------------------------------------------------------------------------
        // private 

        /// <summary>
        /// インスタンスの初期化処理をシーケンスで行います
        /// </summary>
        private void InitializeInstance()
        {
        }
    }
}
