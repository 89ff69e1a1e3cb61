/*
 * Clipboard content for copied tasks. It holds the appearance settings, a task count, and three
 * arrays: Wbs body rows, bar body rows and the tasks themselves. The arrays can be set and read
 * independently of the count.
 */
using ZENRIVAN.General.WinFramework.Applications.Clipboards;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands
{
    public interface InTaskCopied : IgClipboardCopied
    {
        InAppearance Appearance { get; set; }
        int TaskCount { get; set; }
        InWbsBodyRow[] WbsBodyRows { get; set; }
        InBarBodyRow[] BarBodyRows { get; set; }
        InTask[] Tasks { get; set; }
    }
}
