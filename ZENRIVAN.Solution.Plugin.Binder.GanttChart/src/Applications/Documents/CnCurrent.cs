/*
 * Keeps the document's flat, ordered task list and applies structural edits to it: each task is a
 * row whose position is its index and whose Level gives its depth, so parent and child relations
 * are found by scanning up or down from a row. Links are stored on their source plan and carry a
 * TaskIndex, which InsertTask and RemoveTask shift so they keep pointing at the same rows. A group
 * plan takes its date span from its non-group descendants. Move checks compare against the
 * appearance's start and end dates, and moves shift dates by whole days, both only in Day display
 * mode. The linked-plan queries walk links breadth-first to collect connected plans.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.Bars;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.Wbses;
using System;
using System.Collections.Generic;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents
{
    public class CnCurrent : AnEntry, InCurrent
    {
        /// <summary>
        /// Ordered rows of the chart; the hierarchy is encoded only by each task's Level relative
        /// to its neighbours, so reordering rows changes parentage.
        /// </summary>
        private InTaskCollection _tasks;

        public CnCurrent(InGanttChartDocument ownerGanttChartDocument)
            : base(ownerGanttChartDocument)
        {
            InitializeInstance();
        }
        /// <summary>
        /// Copy constructor used by Clone: after the base constructor runs, every task is cloned
        /// with this instance as its owner, so the copy holds its own task objects.
        /// </summary>
        protected CnCurrent(CnCurrent source, InGanttChartDocument ownerGanttChartDocument)
            : base(source, ownerGanttChartDocument)
        {
            CloneInstance(source);
        }
        /// <summary>
        /// The finalizer passes false, so TerminateInstance does not run and tasks are only
        /// disposed on explicit disposal.
        /// </summary>
        ~CnCurrent()
        {
            base.Dispose(false);
        }
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        public InTaskCollection Tasks
        { get { return _tasks; } }


        public InCurrent Clone(InGanttChartDocument ownerGanttChartDocument)
        {
            return new CnCurrent(this, ownerGanttChartDocument);
        }

        /// <summary>
        /// Appends a fresh task owned by this entry; no link index moves because no row follows the
        /// new one.
        /// </summary>
        public InTask AddTask()
        {
            InTask task = new CnTask(this);
            Tasks.Add(task);
            return task;
        }
        /// <summary>
        /// Every link aimed at the insertion row or below is shifted down one before inserting,
        /// since each of those rows moves one place; inserting at 2 turns a TaskIndex of 2 into 3
        /// and leaves 1 unchanged.
        /// </summary>
        public InTask InsertTask(int taskIndex)
        {
            foreach (InTask task in Tasks)
            {
                InPlan plan = task.Bar.Plan;
                foreach (InLink link in plan.Links)
                {
                    if (link.TaskIndex >= taskIndex)
                    {
                        ++link.TaskIndex;
                    }
                }
            }

            InTask answer = new CnTask(this);
            Tasks.Insert(taskIndex, answer);
            return answer;
        }
        /// <summary>
        /// Same index shift as the other overload, but it inserts a clone of the given task owned
        /// by this entry, with the clone's bar set to the given panel, and then disposes the task
        /// passed in, so callers must use the returned task afterwards.
        /// </summary>
        public InTask InsertTask(int taskIndex, InTask task, InBarBodyPanel ownerBarBodyPanel)
        {
            foreach (InTask t in Tasks)
            {
                InPlan plan = t.Bar.Plan;
                foreach (InLink link in plan.Links)
                {
                    if (link.TaskIndex >= taskIndex)
                    {
                        ++link.TaskIndex;
                    }
                }
            }

            {
                InTask answer = task.Clone(this);
                answer.Bar.OwnerBarBodyPanel = ownerBarBodyPanel;
                Tasks.Insert(taskIndex, answer);
                // Setting the parameter to null only clears this method's reference; the caller's
                // reference still points to the disposed task.
                task.Dispose();
                task = null;
                return answer;
            }
        }

        /// <summary>
        /// Links into and out of the removed row's plan are dropped first, then links aimed past it
        /// move up one; removing row 2 turns a TaskIndex of 5 into 4 and leaves 2 and below
        /// unchanged.
        /// </summary>
        public void RemoveTask(int taskIndex)
        {
            RemoveDirectLinks(taskIndex);

            foreach (InTask t in Tasks)
            {
                InPlan plan = t.Bar.Plan;
                foreach (InLink link in plan.Links)
                {
                    if (link.TaskIndex > taskIndex)
                    {
                        --link.TaskIndex;
                    }
                }
            }

            {
                InTask answer = Tasks[taskIndex];
                // Removed by reference and then disposed, so anyone still holding this task holds
                // a disposed object.
                Tasks.Remove(answer);
                answer.Dispose();
                answer = null;
            }
        }

        /// <summary>
        /// Walks upward and returns the nearest earlier task at the same Level, skipping deeper
        /// rows; once a shallower row has been passed, the next row at the child's Level or deeper
        /// ends the search with null. Levels [0,1,2,1] at index 3 give row 1; levels [1,0,1] at
        /// index 2 give null because row 1 is shallower and row 0 then stops the scan.
        /// </summary>
        public InTask GetParentTaskCandidate(int taskIndex)
        {
            InTask child = Tasks[taskIndex];

            bool isChanged = false;
            for (int i = taskIndex - 1; i >= 0; --i)
            {
                InTask task = Tasks[i];
                if (isChanged && task.Level >= child.Level)
                {
                    break;
                }

                if (task.Level == child.Level)
                {
                    return task;
                }

                if (!isChanged)
                {
                    // Latches to true at the first shallower row and is never reset.
                    isChanged = task.Level < child.Level;
                }
            }
            return null;
        }

        /// <summary>
        /// Ancestors ordered nearest first, built by the recursive overload.
        /// </summary>
        public InTaskCollection GetParentTasks(int taskIndex)
        {
            InTaskCollection answer = new CnTaskCollection();
            GetParentTasks(taskIndex, answer);
            return answer;
        }
        /// <summary>
        /// Returns the nearest earlier row exactly one Level shallower, or null when no such row
        /// exists above; with levels [0,1,1], index 2 yields row 0.
        /// </summary>
        public InTask GetDirectParentTask(int taskIndex)
        {
            InTask child = Tasks[taskIndex];
            for (int i = taskIndex - 1; i >= 0; --i)
            {
                InTask task = Tasks[i];
                if (task.Level + 1 == child.Level)
                {
                    return task;
                }
            }
            return null;
        }
        /// <summary>
        /// All descendants in depth-first order: each direct child is followed by its own
        /// descendants.
        /// </summary>
        public InTaskCollection GetChildTasks(int taskIndex)
        {
            InTaskCollection answer = new CnTaskCollection();
            GetChildTasks(taskIndex, answer);
            return answer;
        }
        /// <summary>
        /// Scans downward, collecting rows exactly one Level deeper and skipping deeper ones, and
        /// stops at the first row at the parent's Level or shallower; a level-0 parent followed by
        /// levels [1,2,1,0,1] returns the two level-1 rows before the 0.
        /// </summary>
        public InTaskCollection GetDirectChildTasks(int taskIndex)
        {
            InTask parent = Tasks[taskIndex];
            InTaskCollection answer = new CnTaskCollection();
            for (int i = taskIndex + 1; i < Tasks.Count; ++i)
            {
                InTask child = Tasks[i];
                if (parent.Level == child.Level - 1)
                {
                    answer.Add(child);
                    continue;
                }
                if (parent.Level >= child.Level)
                {
                    break;
                }
            }
            return answer;
        }

        /// <summary>
        /// Drops links in both directions and zeroes progress before switching the type; the dates
        /// are left as they are, and CalculateGroup is what sets them.
        /// </summary>
        public void ChangeGroup(int taskIndex)
        {
            InPlan plan = Tasks[taskIndex].Bar.Plan;
            RemoveDirectLinks(plan);
            
            plan.Progress.Rate = 0;
            plan.PlanType = EnPlanType.Group;
        }
        /// <summary>
        /// Sets the group's span to the earliest start and latest end among its non-group
        /// descendants; nested groups are skipped because their own non-group descendants are
        /// already in the list. Children spanning days 3–5 and 4–9 give 3–9. With no non-group
        /// descendant the plan gets DateTime.MaxValue as start and DateTime.MinValue as end.
        /// </summary>
        public void CalculateGroup(int taskIndex)
        {
            DateTime startDate = DateTime.MaxValue;
            DateTime endDate = DateTime.MinValue;
            InTaskCollection tasks = GetChildTasks(taskIndex);
            foreach (InTask task in tasks)
            {
                InPlan plan = task.Bar.Plan;
                if (plan.IsGroup)
                {
                    continue;
                }

                if (plan.StartDate < startDate)
                {
                    startDate = plan.StartDate;
                }

                if (plan.EndDate > endDate)
                {
                    endDate = plan.EndDate;
                }
            }

            {
                InPlan plan = Tasks[taskIndex].Bar.Plan;
                plan.StartDate = startDate;
                plan.EndDate = endDate;
            }
        }
        /// <summary>
        /// Recomputes every ancestor nearest first; since CalculateGroup ignores group plans, each
        /// result is independent of the others and of this order.
        /// </summary>
        public void CalculateParentGroups(int taskIndex)
        {
            InTaskCollection tasks = GetParentTasks(taskIndex);
            foreach (InTask t in tasks)
            {
                CalculateGroup(t.Index);
            }
            tasks.Clear();
            tasks = null;
        }

        /// <summary>
        /// Only the type changes; links, progress and dates stay as they were.
        /// </summary>
        public void ChangeNormal(int taskIndex)
        {
            InPlan plan = Tasks[taskIndex].Bar.Plan;
            plan.PlanType = EnPlanType.Normal;
        }

        /// <summary>
        /// Removes only the links stored on this plan, so links from other plans into it remain;
        /// then zeroes progress and collapses the span to its end date.
        /// </summary>
        public void ChangeMilestone(int taskIndex)
        {
            InPlan plan = Tasks[taskIndex].Bar.Plan;
            plan.RemoveLinks();
            plan.Progress.Rate = 0;
            plan.PlanType = EnPlanType.Milestone;
            plan.StartDate = plan.EndDate;
        }

        /// <summary>
        /// Shifts each plan by delta days without any bounds check of its own; outside Day display
        /// mode nothing moves.
        /// </summary>
        public void MovePlans(List<InPlan> plans, int delta)
        {
            foreach (InPlan p in plans)
            {
                MovePlan(p, delta);
            }
        }
        /// <summary>
        /// True only if every plan's shifted start stays on or after the appearance start date; an
        /// empty list gives true, and any plan outside Day mode gives false.
        /// </summary>
        public bool CanMoveLeftPlans(List<InPlan> plans, int delta)
        {
            foreach (InPlan p in plans)
            {
                if (!CanMoveLeftPlan(p, delta))
                {
                    return false;
                }
            }
            return true;
        }
        public bool CanMoveRightPlans(List<InPlan> plans, int delta)
        {
            foreach (InPlan p in plans)
            {
                if (!CanMoveRightPlan(p, delta))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Union of both closures below, source side first, with duplicates and the starting plan
        /// left out.
        /// </summary>
        public List<InPlan> GetLinkedPlans(InPlan plan)
        {
            List<InPlan> answer = GetSourceLinkedPlans(plan);
            List<InPlan> temps = GetDestinationLinkedPlans(plan);
            foreach (InPlan p in temps)
            {
                if (!answer.Contains(p) && !p.Equals(plan))
                {
                    answer.Add(p);
                }
            }
            temps.Clear();

            return answer;
        }
        /// <summary>
        /// Seeds with the direct sources, then adds both sources and destinations of each found
        /// plan, so it returns every plan connected to a direct source by links in either direction
        /// without passing through the starting plan. With links A→B and B→C, starting at C gives
        /// [B, A].
        /// </summary>
        public List<InPlan> GetSourceLinkedPlans(InPlan plan)
        {
            List<InPlan> answer = GetDirectSourceLinkedPlans(plan);
            // The list grows while it is walked and serves as its own queue; the Contains checks
            // keep each plan once, which lets the loop end.
            for (int i = 0; i < answer.Count; ++i)
            {
                List<InPlan> ss = GetDirectSourceLinkedPlans(answer[i]);
                foreach (InPlan s in ss)
                {
                    if (!answer.Contains(s) && !s.Equals(plan))
                    {
                        answer.Add(s);
                    }
                }
                ss.Clear();

                List<InPlan> ds = GetDirectDestinationLinkedPlans(answer[i]);
                foreach (InPlan d in ds)
                {
                    if (!answer.Contains(d) && !d.Equals(plan))
                    {
                        answer.Add(d);
                    }
                }
                ds.Clear();
            }

            return answer;
        }
        /// <summary>
        /// Follows incoming links only, giving every plan with a chain of links into the starting
        /// plan; with A→B→C, starting at C gives [B, A].
        /// </summary>
        public List<InPlan> GetSourceLinkedPlansOnlySource(InPlan plan)
        {
            List<InPlan> answer = GetDirectSourceLinkedPlans(plan);
            for (int i = 0; i < answer.Count; ++i)
            {
                List<InPlan> ss = GetDirectSourceLinkedPlans(answer[i]);
                foreach (InPlan s in ss)
                {
                    if (!answer.Contains(s) && !s.Equals(plan))
                    {
                        answer.Add(s);
                    }
                }
                ss.Clear();
            }

            return answer;
        }
        /// <summary>
        /// Mirror of GetSourceLinkedPlans seeded with direct destinations; with A→B and B→C,
        /// starting at A gives [B, C].
        /// </summary>
        public List<InPlan> GetDestinationLinkedPlans(InPlan plan)
        {
            List<InPlan> answer = GetDirectDestinationLinkedPlans(plan);
            for (int i = 0; i < answer.Count; ++i)
            {
                List<InPlan> ss = GetDirectSourceLinkedPlans(answer[i]);
                foreach (InPlan s in ss)
                {
                    if (!answer.Contains(s) && !s.Equals(plan))
                    {
                        answer.Add(s);
                    }
                }
                ss.Clear();

                List<InPlan> ds = GetDirectDestinationLinkedPlans(answer[i]);
                foreach (InPlan d in ds)
                {
                    if (!answer.Contains(d) && !d.Equals(plan))
                    {
                        answer.Add(d);
                    }
                }
                ds.Clear();
            }

            return answer;
        }
        /// <summary>
        /// Follows outgoing links only, giving every plan reachable forward from the starting plan.
        /// </summary>
        public List<InPlan> GetDestinationLinkedPlansOnlyDestination(InPlan plan)
        {
            List<InPlan> answer = GetDirectDestinationLinkedPlans(plan);
            for (int i = 0; i < answer.Count; ++i)
            {
                List<InPlan> ss = GetDirectDestinationLinkedPlans(answer[i]);
                foreach (InPlan s in ss)
                {
                    if (!answer.Contains(s) && !s.Equals(plan))
                    {
                        answer.Add(s);
                    }
                }
                ss.Clear();
            }

            return answer;
        }

        /// <summary>
        /// Index-based form of the private overload; returns true if any link was removed.
        /// </summary>
        public bool RemoveDirectLinks(int taskIndex)
        {
            InPlan plan = Tasks[taskIndex].Bar.Plan;
            return RemoveDirectLinks(plan);
        }

        private void InitializeInstance()
        {
            _tasks = CreateTasks();
        }
        private void CloneInstance(CnCurrent source)
        {
            _tasks = CloneTasks(source._tasks);
        }
        private void TerminateInstance()
        {
            DisposeTasks();
        }

        private InTaskCollection CreateTasks()
        {
            return new CnTaskCollection();
        }
        private InTaskCollection CloneTasks(InTaskCollection tasks)
        {
            return tasks.Clone(this);
        }
        /// <summary>
        /// Disposes every task before clearing the list; the null check makes a second call do
        /// nothing.
        /// </summary>
        private void DisposeTasks()
        {
            if (!CgInstanceUtil.IsNull(_tasks))
            {
                foreach (InTask task in _tasks)
                {
                    task.Dispose();
                }
                _tasks.Clear();
                _tasks = null;
            }
        }

        /// <summary>
        /// Adds the direct parent and recurses from that parent's Index, so ancestors accumulate
        /// nearest first and recursion ends at a row with no parent.
        /// </summary>
        private void GetParentTasks(int taskIndex, InTaskCollection tasks)
        {
            InTask parent = GetDirectParentTask(taskIndex);
            if (CgInstanceUtil.IsAlived(parent))
            {
                tasks.Add(parent);
                GetParentTasks(parent.Index, tasks);
            }
        }
        /// <summary>
        /// Depth-first: each child is added before its own subtree and before its next sibling;
        /// clearing the temporary list afterwards leaves the added tasks untouched.
        /// </summary>
        private void GetChildTasks(int taskIndex, InTaskCollection tasks)
        {
            InTaskCollection childs = GetDirectChildTasks(taskIndex);
            foreach (InTask child in childs)
            {
                tasks.Add(child);
                GetChildTasks(child.Index, tasks);
            }
            childs.Clear();
            childs = null;
        }

        /// <summary>
        /// Applies delta as whole days to both ends, so the duration is kept; in any other display
        /// mode the plan is left unchanged.
        /// </summary>
        private void MovePlan(InPlan plan, int delta)
        {
            EnDisplayMode displayMode = OwnerGanttChartDocument.Appearance.DisplayMode;
            if (displayMode != EnDisplayMode.Day)
            {
                return;
            }

            plan.StartDate = plan.StartDate.AddDays(delta);
            plan.EndDate = plan.EndDate.AddDays(delta);
        }
        /// <summary>
        /// Holds only in Day mode and only when the shifted start is not before the appearance
        /// start date; for a plan starting 3 days after it, delta -3 passes and -4 fails.
        /// </summary>
        private bool CanMoveLeftPlan(InPlan plan, int delta)
        {
            bool answer = false;

            DateTime dt = OwnerGanttChartDocument.Appearance.StartDate;
            EnDisplayMode displayMode = OwnerGanttChartDocument.Appearance.DisplayMode;
            if (displayMode == EnDisplayMode.Day)
            {
                answer = plan.StartDate.AddDays(delta) >= dt;
            }

            return answer;
        }
        /// <summary>
        /// Counterpart for the end side: in Day mode the shifted end must not pass the appearance
        /// end date.
        /// </summary>
        private bool CanMoveRightPlan(InPlan plan, int delta)
        {
            bool answer = false;

            DateTime dt = OwnerGanttChartDocument.Appearance.EndDate;
            EnDisplayMode displayMode = OwnerGanttChartDocument.Appearance.DisplayMode;
            if (displayMode == EnDisplayMode.Day)
            {
                answer = plan.EndDate.AddDays(delta) <= dt;
            }

            return answer;
        }

        /// <summary>
        /// Finds plans with a link whose destination is this plan by scanning every task of the
        /// document's Current entry rather than this instance's own list; the plan itself is
        /// skipped, and each source is listed once even when it has several links.
        /// </summary>
        private List<InPlan> GetDirectSourceLinkedPlans(InPlan plan)
        {
            List<InPlan> answer = new List<InPlan>();

            foreach (InTask t in OwnerGanttChartDocument.Current.Tasks)
            {
                InPlan p = t.Bar.Plan;
                if (p.Equals(plan))
                {
                    continue;
                }

                foreach (InLink link in p.Links)
                {
                    if (link.DestinationPlan.Equals(plan) && !answer.Contains(p))
                    {
                        answer.Add(p);
                    }
                }
            }


            return answer;
        }
        /// <summary>
        /// Destinations of the links stored on this plan, each listed once.
        /// </summary>
        private List<InPlan> GetDirectDestinationLinkedPlans(InPlan plan)
        {
            List<InPlan> answer = new List<InPlan>();

            foreach (InLink link in plan.Links)
            {
                InPlan p = link.DestinationPlan;
                if (!answer.Contains(p))
                {
                    answer.Add(p);
                }
            }

            return answer;
        }
        /// <summary>
        /// Removes each source plan's links to this plan, then all links stored on this plan, and
        /// returns true if any of these removals reported a change.
        /// </summary>
        private bool RemoveDirectLinks(InPlan plan)
        {
            bool isChanged = false;

            List<InPlan> sources = GetDirectSourceLinkedPlans(plan);
            foreach (InPlan s in sources)
            {
                bool isRemoved = s.RemoveLink(plan);
                // Works as a plain OR; RemoveLink has already run on the line above, so no removal
                // is skipped once a change is seen.
                isChanged = isChanged ? true : isRemoved;
            }

            // Runs before the result is chosen, so the plan's own links are cleared even when
            // incoming ones already produced a change.
            bool answer = plan.RemoveLinks();
            if (isChanged)
            {
                return true;
            }

            return answer;
        }
    }
}
