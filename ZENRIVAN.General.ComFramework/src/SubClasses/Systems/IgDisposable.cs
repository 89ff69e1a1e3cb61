using System;

namespace ZENRIVAN.General.ComFramework.SubClasses.Systems
{
    /// <summary>
    /// 破棄処理用インターフェース インターフェースの定義です
    /// </summary>
    public partial interface IgDisposable : IDisposable
    {
    }
}
