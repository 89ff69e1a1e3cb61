/*
 * Display settings of a gantt chart document: a display mode and period, plus start, end and
 * display start dates. It also has a bar mode, read through plan and progress checks, and a zigzag
 * flag with its date. The settings can be cloned and disposed.
 */
using System;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents
{
    public interface InAppearance : IgDisposable, ICloneable
    {
        EnDisplayMode DisplayMode { get; set; }
        int DisplayPeriod { get; set; }
        DateTime StartDate { get; set; }
        DateTime EndDate { get; set; }
        DateTime DisplayStartDate { get; set; }
        
        EnBarMode BarMode { get; set; }
        bool IsPlanMode { get; }
        bool IsProgressMode { get; }
        
        bool IsZigzag { get; set; }
        DateTime ZigzagDate { get; set; }
    }
}
