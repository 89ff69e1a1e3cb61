/*
 * Bar modes of a gantt chart: plan bars numbered 0 and progress bars numbered 1.
 */
using System;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents
{
    public enum EnBarMode
    {
        Plan = 0,
        Progress = 1,
    }
}
