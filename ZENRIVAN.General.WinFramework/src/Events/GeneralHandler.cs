#region Using Directives
using System;
#endregion

namespace ZENRIVAN.General.WinFramework.Events {
    #region Delegate GeneralHandler
    /// <summary>
    /// This delegate is indicates the General Handler.
    /// </summary>
    /// <typeparam name="TEventArgs">Specify the instance type that derives from IgEventArgs.</typeparam>
    /// <param name="sender">Specify the sender.</param>
    /// <param name="e">Specify an instance of TEventArgs.</param>
    public delegate void GeneralHandler<TEventArgs>(object sender, TEventArgs e) where TEventArgs : IgEventArgs;
    #endregion
}
