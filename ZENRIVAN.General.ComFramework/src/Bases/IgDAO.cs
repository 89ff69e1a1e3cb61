namespace ZENRIVAN.General.ComFramework.Bases
{
    using System;
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// データベースにアクセスを行うデータベースアクセスオブジェクトのインタフェースを提供します。
    /// </summary>
    public interface IgDAO : System.IDisposable, IgDisposable
    {
    }
}
