using System;

namespace ZENRIVAN.General.WinFramework.Tools.MouseTools.NullMouseTools
{
    /// <summary>
    /// Builder of the null mouse tool; the selector falls back to it when no registered builder
    /// matches, so it accepts every request.
    /// </summary>
    public class CgNullMouseToolBuilder : AgMouseToolBuilder
    {
        #region フィールド

        private static readonly Type __TYPE = typeof(CgNullMouseTool);

        #endregion

        #region コンストラクタ＆デストラクタ

        /// <summary>
        /// <p>このクラスの新しいインスタンスを構築します。</p>
        /// </summary>
        public CgNullMouseToolBuilder()
            : base(__TYPE)
        {
        }

        /// <summary>
        /// <p>このインスタンスが破棄されるときによばれます。</p>
        /// </summary>
        ~CgNullMouseToolBuilder()
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// <p>どの要求も処理できます。</p>
        /// </summary>
        /// <param name="mouseToolRequest">マウスツール要求</param>
        /// <returns>常に <tt>true</tt></returns>
        public override bool CanHandle(IgMouseToolRequest mouseToolRequest)
        {
            return true;
        }

        #endregion
    }
}
