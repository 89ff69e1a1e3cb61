#region Using Directives
using System;

using System.Drawing;
#endregion

namespace ZENRIVAN.General.WinFramework.Drawings.Fonts {
    #region Inteface IgFont
    /// <summary>
    /// This interface is used to represent a font.
    /// </summary>
    public interface IgFont : ICloneable {
        #region Public Properties
        /// <summary>
        /// Sets or gets the font family name.
        /// </summary>
        string FamilyName { get; set; }
        /// <summary>
        /// Sets or gets the font size.
        /// </summary>
        float Size { get; set; }
        /// <summary>
        /// Sets or gets the font style.
        /// </summary>
        FontStyle Style { get; set; }
        /// <summary>
        /// Sets or gets the font graphics unit.
        /// </summary>
        GraphicsUnit Unit { get; set; }
        #endregion

        #region Public Functions
        /// <summary>
        /// This method is used to create a font.
        /// </summary>
        /// <returns>The instance of Font class.</returns>
        Font CreateFont();
        /// <summary>
        /// This method is used to measure the string.
        /// </summary>
        /// <param name="graphics">Specify the graphics context.</param>
        /// <param name="text">Specify the text.</param>
        /// <returns>The size (returns the SizeF structure) of the instance with floating point values.</returns>
        SizeF MeasureStringF(Graphics graphics, string text);
        /// <summary>
        /// This method is used to measure the string.
        /// </summary>
        /// <param name="graphics">Specify the graphics context.</param>
        /// <param name="text">Specify the text.</param>
        /// <returns>The size (returns the Size structure) of the instance with integer values.</returns>
        Size MeasureString(Graphics graphics, string text);
        #endregion
    }
    #endregion
}
