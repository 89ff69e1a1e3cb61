/*
 * Extends IDisposable with a read-only IsDisposed flag, so callers can ask whether an instance has
 * already been disposed.
 */
namespace ZENRIVAN.General.ComFramework.SubClasses.Systems
{
    using System;

    /// <summary>
    /// Disposeを実装するためのインタフェースを定義します。
    /// </summary>
    public partial interface IgDisposable : System.IDisposable
    {
        #region プロパティ
        
        /// <summary>
        /// このインスタンスが破棄されているかを返却します。trueの場合、破棄されている。
        /// </summary>
        bool IsDisposed
        {
            get;
        }
        #endregion

    }
}
