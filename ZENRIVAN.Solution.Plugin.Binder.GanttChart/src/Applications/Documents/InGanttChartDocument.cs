/*
 * Cloneable gantt chart document that holds an appearance and a current task set. ReplaceCurrent
 * swaps in a different current set.
 */
using System;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents
{
    public interface InGanttChartDocument : IcDocument, ICloneable
    {
        InAppearance Appearance { get; }
        InCurrent Current { get; }

        void ReplaceCurrent(InCurrent current);
    }
}
