namespace ZENRIVAN.General.ComFramework.Configurations
{
    using System;
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;

    /// <summary>
    /// IniConfigurationクラスのインタフェースを提供します。
    /// </summary>
    public interface IgIniConfiguration : System.IDisposable, System.ICloneable, IgConfiguration, IgDisposable
    {
    }
}
