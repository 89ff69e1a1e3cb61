/*
 * Abstract factory for mouse tools. It stores a tool type at construction, and Create makes a new
 * instance of that type through CgInstanceUtil.Create. Subclasses decide in CanHandle which
 * requests the tool suits.
 */
using System;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Tools.MouseTools
{
    /// <summary>マウス役処理子構築子</summary>
    public abstract class AgMouseToolBuilder : IgMouseToolBuilder
    {
        #region VARIABLE

        /// <summary>
        /// The constructor sets this once without any check. If Create produces a non-null object
        /// that does not implement IgMouseTool, the cast there throws InvalidCastException.
        /// </summary>
        private Type _mouseToolType;

        #endregion


        #region CONSTRUCTION & DESTRUCTION

        /// <summary>
        /// マウス役処理子構築子を生成します。
        /// </summary>
        /// <param name="mouseToolType">マウス役処理子型</param>
        protected AgMouseToolBuilder(Type mouseToolType)
        { InitializeInstance(mouseToolType); }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~AgMouseToolBuilder()
        { }

        #endregion


        #region PROPERTY

        /// <summary>マウス役処理子型</summary>
        protected Type MouseToolType
        { get { return _mouseToolType; } }

        #endregion


        #region METHOD

        /// <summary>
        /// マウス役処理子を生成します。
        /// </summary>
        /// <returns>マウス役処理子</returns>
        public IgMouseTool Create()
        { return (IgMouseTool)CgInstanceUtil.Create(_mouseToolType); }


        /// <summary>
        /// マウス役処理子を処理することが可能か否か
        /// </summary>
        /// <param name="mouseToolRequest">マウス役処理要求子</param>
        /// <returns>可能フラグ</returns>
        public abstract bool CanHandle(IgMouseToolRequest mouseToolRequest);


        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="mouseToolType">マウス役処理子型</param>
        private void InitializeInstance(Type mouseToolType)
        { _mouseToolType = mouseToolType; }

        #endregion
    }
}
