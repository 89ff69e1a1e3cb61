namespace ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// インデックスによって個別にアクセスできるオブジェクトのコレクションを表します。
    /// </summary>
    /// <typeparam name="T">リストに含まれる要素の型を指定します。</typeparam>
    public interface IgList<T> : IList<T>
    {
    }
}
