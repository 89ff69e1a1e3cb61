/*
 * Current task set of a gantt chart document. It owns the ordered task collection and addresses
 * tasks by index for adding, inserting and removing. By index it also walks the parent and child
 * hierarchy and switches a task between group, normal and milestone forms. Lists of plans can be
 * moved by a delta, and links between plans can be followed back to their sources or on to their
 * destinations. Clone takes the document that will own the copy, so the cloned set is tied to that
 * document rather than this one.
 */
using System.Collections.Generic;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents
{
    public interface InCurrent : InEntry
    {
        InTaskCollection Tasks { get; }

        InCurrent Clone(InGanttChartDocument ownerGanttChartDocument);

        InTask AddTask();

        InTask InsertTask(int taskIndex);
        /// <summary>
        /// This overload takes an existing task and the bar body panel that will own it, while the
        /// one above takes only an index.
        /// </summary>
        InTask InsertTask(int taskIndex, InTask task, InBarBodyPanel ownerBarBodyPanel);
        void RemoveTask(int taskIndex);
        
        InTask GetParentTaskCandidate(int taskIndex);
        InTaskCollection GetParentTasks(int taskIndex);
        InTask GetDirectParentTask(int taskIndex);
        InTaskCollection GetChildTasks(int taskIndex);
        InTaskCollection GetDirectChildTasks(int taskIndex);

        void ChangeGroup(int taskIndex);
        void CalculateParentGroups(int taskIndex);
        void CalculateGroup(int taskIndex);
        void ChangeNormal(int taskIndex);
        void ChangeMilestone(int taskIndex);

        /// <summary>
        /// CanMoveLeftPlans and CanMoveRightPlans take the same plan list and delta as MovePlans,
        /// so a move can be tested for each direction before it is made.
        /// </summary>
        void MovePlans(List<InPlan> plans, int delta);
        bool CanMoveLeftPlans(List<InPlan> plans, int delta);
        bool CanMoveRightPlans(List<InPlan> plans, int delta);

        List<InPlan> GetLinkedPlans(InPlan plan);
        List<InPlan> GetSourceLinkedPlans(InPlan plan);
        List<InPlan> GetSourceLinkedPlansOnlySource(InPlan plan); // 원본 태스크에 직접 링크된 것만
        List<InPlan> GetDestinationLinkedPlans(InPlan plan);
        List<InPlan> GetDestinationLinkedPlansOnlyDestination(InPlan plan); // 대상 태스크에 직접 링크된 것만
        
        bool RemoveDirectLinks(int taskIndex); // 해당 태스크의 직접적인 링크 삭제 (원본에서 링크 + 대상에서 링크)
    }
}
