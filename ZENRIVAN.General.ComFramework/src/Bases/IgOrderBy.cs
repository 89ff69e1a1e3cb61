/*
 * Defines a two-value sort direction and an interface for cloneable, disposable sort conditions
 * that expose the direction both as the enum and as text for SQL.
 */
namespace ZENRIVAN.General.ComFramework.Bases
{
    using System;
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// ソート順を定義する列挙体を提供します。
    /// </summary>
    public enum EgOrderDirection
    {
        /// <summary>
        /// First member, so it is the default value of the enum.
        /// </summary>
        Ascending,
        Descending
    }

    /// <summary>
    /// IgOrderByインターフェースクラスは、ソート条件を扱うための機能を提供します。
    /// </summary>
    public interface IgOrderBy : System.ICloneable, IgDisposable
    {
        #region プロパティ

        /// <summary>
        /// ソート順を取得,設定を行います。
        /// </summary>
        EgOrderDirection OrderDirection { get; set; }

        /// <summary>
        /// Sql文用のソートに必要な文字列を取得します。
        /// </summary>
        string OrderDirectionAsSql { get; }

        #endregion
    }
}
