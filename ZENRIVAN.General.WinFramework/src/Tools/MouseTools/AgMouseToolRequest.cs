/*
 * Carries the inputs of one mouse tool request: the control that raised it, the mouse event data,
 * and optional tool-specific data. All three are set once by the constructor and exposed through
 * read-only properties, so a request does not change after creation. The two-argument constructor
 * chains to the three-argument one with null tool data, and no value is checked, so nulls are
 * stored as given.
 */
using System.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Tools.MouseTools
{
    /// <summary>
    /// マウスツール要求抽象クラス
    /// </summary>
    public abstract class AgMouseToolRequest
        : IgMouseToolRequest
    {
        //====================================================================================================
        // メンバ変数
        //====================================================================================================

        /// <summary>依頼実行者</summary>
        private System.Windows.Forms.Control _executant;

        /// <summary>マウスイベントオブジェクト</summary>
        private System.Windows.Forms.MouseEventArgs _mouseArgs;

        //'''<summary>マウスツール情報</summary>
        private IgMouseToolArgs _mouseToolArgs;


        //====================================================================================================
        // コンストラクタ
        //====================================================================================================

        /// <summary>
        /// プレーンコンストラクタ
        /// </summary>
        /// <param name="executant">依頼実行者</param>
        /// <param name="mouseArgs">マウスイベントオブジェクト</param>
        protected AgMouseToolRequest(System.Windows.Forms.Control executant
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
        protected AgMouseToolRequest(System.Windows.Forms.Control executant
                                   , System.Windows.Forms.MouseEventArgs mouseArgs
                                   , IgMouseToolArgs mouseToolArgs)
        {
            // Both constructors end here, so every instance is filled by the same step.
            InitializeInstance(executant
                             , mouseArgs
                             , mouseToolArgs);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AgMouseToolRequest()
        {
        }


        //====================================================================================================
        // プロパティ
        //====================================================================================================

        /// <summary>依頼実行者</summary>
        public System.Windows.Forms.Control Executant
        {
            // The control that raised the request, exactly as passed in; it may be null, since the
            // constructor does not check it.
            get { return _executant; }
        }

        /// <summary>マウスイベントオブジェクト</summary>
        public System.Windows.Forms.MouseEventArgs MouseArgs
        {
            // Returned as stored; MouseEventArgs holds the button, click count and position of the
            // originating event.
            get { return _mouseArgs; }
        }

        /// <summary>マウスツール情報</summary>
        public IgMouseToolArgs MouseToolArgs
        {
            // Null when the request was built with the two-argument constructor, so consumers must
            // allow for its absence.
            get { return _mouseToolArgs; }
        }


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
        /// <param name="executant">依頼実行者</param>
        /// <param name="mouseArgs">マウスイベントオブジェクト</param>
        /// <param name="mouseToolArgs">マウスツール情報</param>
        private void InitializeInstance(System.Windows.Forms.Control executant
                                      , System.Windows.Forms.MouseEventArgs mouseArgs
                                      , IgMouseToolArgs mouseToolArgs)
        {
            // The fields are assigned only here and have no setters, which keeps a request fixed
            // after construction.
            _executant = executant;
            _mouseArgs = mouseArgs;
            _mouseToolArgs = mouseToolArgs;
        }
    }
}
