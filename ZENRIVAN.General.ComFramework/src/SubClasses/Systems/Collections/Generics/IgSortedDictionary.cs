namespace ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// ソート済みのキーと値のペアのコレクションを表します。
    /// </summary>
    /// <typeparam name="TKey">ディクショナリに含まれるキーの型を指定します。</typeparam>
    /// <typeparam name="TValue">ディクショナリに含まれる値の型を指定します。</typeparam>
    public interface IgSortedDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
        /// <summary>
        /// キー一覧を取得します。
        /// </summary>
        /// <returns>キーの配列。</returns>
        TKey[] GetKeys();

        /// <summary>
        /// 値一覧を取得します。
        /// </summary>
        /// <returns>値の配列。</returns>
        TValue[] GetValues();

        /// <summary>
        /// 指定した値が存在するかを判定します。
        /// </summary>
        /// <param name="value">判定する値。</param>
        /// <returns>指定した値が存在する場合はtrue。それ以外はfalse。</returns>
        bool ContainsValue(TValue value);
    }
}
