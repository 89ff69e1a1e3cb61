namespace ZENRIVAN.General.ComFramework.Configurations
{
    using System;
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// BinaryConfigurationクラスのインタフェースを提供します。
    /// </summary>
    public interface IgBinaryConfiguration : System.IDisposable, System.ICloneable, IgConfiguration, IgDisposable
    {
    }
}
