#region Using Directives
using System.Drawing;

using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;
#endregion

namespace ZENRIVAN.General.WinFramework.Tools.TabTools {
    #region Interface IgPageCollection
    /// <summary>
    /// This interface is used to represent the collection of IgPage.
    /// </summary>
    public interface IgPageCollection : IgList<IgPage> {
        #region Public Properties
        /// <summary>
        /// The combined bounds of the laid-out pages, used to decide whether they overflow the
        /// panel.
        /// </summary>
        float Left { get; }
        float Top { get; }
        float Right { get; }
        float Bottom { get; }
        #endregion

        #region Public Functions
        /// <summary>
        /// This method is used to return the IgPage for the IgTabable instance.
        /// </summary>
        /// <param name="target">Specify the target.</param>
        /// <returns>Return the IgPage instance.</returns>
        IgPage GetPageByTarget(IgTabable target);
        /// <summary>
        /// This method is used to check whether there's a 'target' in the IgPage list.
        /// </summary>
        /// <param name="target">Specify the target.</param>
        /// <returns>Return true, if there's the 'target', otherwise false.</returns>
        bool ExistsTarget(IgTabable target);
        /// <summary>
        /// This method is used to activate a page.
        /// </summary>
        /// <param name="target">Specify the instance of IgTabable interface.</param>
        void ActivatePage(IgTabable target);
        /// <summary>
        /// This method is used to calculapte the position of pages.
        /// </summary>
        /// <param name="graphics">Specify the instance of Grpahics class</param>
        /// <param name="startPageNo">Specify the starting number of the title.</param>
        /// <param name="top">Specify the top positon.</param>
        /// <param name="bottom">Specify the bottom position.</param>
        void CalculatePosition(Graphics graphics, int startPageNo, float top, float bottom);
        /// <summary>
        /// Gives the index of a page relative to the left edge, used to find the start page when
        /// scrolling.
        /// </summary>
        int GetIndexAtLeft(IgPage page);
        #endregion
    }
    #endregion
}
