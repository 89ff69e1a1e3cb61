/*
 * A task inside an entry. It has an index, expanded and visible flags, a level, a check for direct
 * child tasks, and its Wbs and bar parts. Clone takes the entry that will own the copy.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.Bars;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.Wbses;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents
{
    public interface InTask : IgDisposable
    {
        InEntry OwnerEntry { get; }

        int Index { get; }
        bool IsExpanded { get; set; }
        bool IsVisibled { get; set; }
        int Level { get; set; }
        bool HasDirectChildTask { get; }

        InWbs Wbs { get; }
        InBar Bar { get; }

        InTask Clone(InEntry ownerEntry);
    }
}
