namespace ZENRIVAN.General.ComFramework.Bases
{
    using System;
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// IgCriteriaインターフェースクラスは、検索条件を扱うための機能を提供します。
    /// </summary>
    public interface IgCriteria : System.ICloneable, IgDisposable
    {
    }
}
