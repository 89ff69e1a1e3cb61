namespace ZENRIVAN.General.ComFramework.OperatingSystems.Registries
{
    using System;
    using Microsoft.Win32;
    using ZENRIVAN.General.ComFramework.OperatingSystems.Registries;

    /// <summary>
    /// 汎用レジストリクラスを表します。
    /// </summary>
    public interface IgSubKey : System.ICloneable
    {

        #region メソッド

        /// <summary>
        /// 汎用レジストリの読込を行います。
        /// </summary>
        void Load();

        /// <summary>
        /// 汎用レジストリの保存を行います。
        /// </summary>
        void Save();

        /// <summary>
        /// 汎用レジストリの削除を行います。
        /// </summary>
        void Remove();

        #endregion
    }
}
