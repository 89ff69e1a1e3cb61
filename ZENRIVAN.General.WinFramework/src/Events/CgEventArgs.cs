/*
 * An event-argument class that adds nothing to AgEventArgs: its constructor calls an empty
 * initializer and its finalizer is empty. It only provides a concrete type that can be created
 * directly or derived from.
 */
using System;

namespace ZENRIVAN.General.WinFramework.Events
{
    /// <summary>
    /// イベント引数の基底クラス
    /// </summary>
    public class CgEventArgs : AgEventArgs
    {
        #region Enum

        #endregion Enum

        #region Constructor & Destructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CgEventArgs()
        {
            InitializeInstance();
        }


        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CgEventArgs()
        {

        }

        #endregion Constructor & Destructor

        #region Event

        #endregion Event

        #region Public

        #endregion Public

        #region Private


        /// <summary>
        /// 生成
        /// </summary>
        private void InitializeInstance()
        {

        }

        #endregion Private

        #region フィールド
        #endregion フィールド
    }
}
