using System;

using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
    /// <summary>
    /// コマンド提供者コレクションクラスです。提供者はその実行時の型をキーとして保持します。
    /// </summary>
    public class CgCommandProviderCollection
        : AgDictionary<Type, IgCommandProvider>,
            IgCommandProviderCollection
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CgCommandProviderCollection()
            : base()
        {
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~CgCommandProviderCollection()
        {
        }

        #endregion
    }
}
