/*
 * Bit flags that choose what a draw pass paints; All is Cell | Value (0x01 | 0x02).
 */
using System;

namespace ZENRIVAN.General.WinGridControl.Panels
{
    [Flags]
    public enum EgDrawLayer
    {
        Cell = 0x01,
        Value = 0x02,
        All = 0x03
    }
}
