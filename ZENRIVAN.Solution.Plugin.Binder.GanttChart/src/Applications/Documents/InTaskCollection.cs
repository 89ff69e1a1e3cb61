/*
 * List of tasks whose Clone takes the entry that will own the copied tasks.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents
{
    public interface InTaskCollection : IgList<InTask>
    {
        InTaskCollection Clone(InEntry ownerEntry);
    }
}
