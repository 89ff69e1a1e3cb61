/*
 * Represents one chart row: its depth Level, its expanded and visible flags, and the WBS and bar
 * objects it owns, which are created with the task as their owner and disposed with it. Its
 * position and whether it has children are not stored but derived on request from the document's
 * Current task list, and those queries throw when the owner is not a current entry. Cloning copies
 * the flags and level, clones the WBS and bar under the new task, and replaces the owner with the
 * one given.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.Bars;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.Wbses;
using System;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents
{
    [Serializable]
    public class CnTask : AgDisposable, InTask
    {
        /// <summary>
        /// The owner is left out when a task is serialized.
        /// </summary>
        [NonSerialized]
        private InEntry _ownerEntry;
        private bool _isExpanded;
        private bool _isVisibled;
        /// <summary>
        /// Depth in the hierarchy: 0 is top level, and a direct child sits exactly one Level deeper
        /// than the earlier row that parents it.
        /// </summary>
        private int _level;
        private InWbs _wbs;
        private InBar _bar;

        public CnTask(InEntry ownerEntry)
        {
            InitializeInstance(ownerEntry);
        }
        protected CnTask(CnTask source, InEntry ownerEntry)
        {
            CloneInstance(source, ownerEntry);
        }
        ~CnTask()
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

        public InEntry OwnerEntry
        { get { return _ownerEntry; } }
        /// <summary>
        /// Found by searching the document's Current task list, so each read scans that list; for
        /// any owner other than an InCurrent an unsupported exception is thrown.
        /// </summary>
        public int Index
        {
            get
            {
                if (IsCurrent)
                {
                    return OwnerEntry.OwnerGanttChartDocument.Current.Tasks.IndexOf(this);
                }
                throw CgDebugUtil.ThrowUnsupported(this, "Index");
            }
        }
        public bool IsExpanded
        {
            get { return _isExpanded; }
            // Assigns only when the value changes; no notification is raised either way.
            set
            {
                bool newValue = value;
                if (newValue != _isExpanded)
                {
                    _isExpanded = newValue;
                }
            }
        }
        public bool IsVisibled
        {
            get { return _isVisibled; }
            set
            {
                bool newValue = value;
                if (newValue != _isVisibled)
                {
                    _isVisibled = newValue;
                }
            }
        }
        public int Level
        {
            get { return _level; }
            set
            {
                int newValue = value;
                if (newValue != _level)
                {
                    _level = newValue;
                }
            }
        }
        /// <summary>
        /// Asks the owning current entry for this row's direct children and reports whether there
        /// are any; the temporary list is cleared afterwards.
        /// </summary>
        public bool HasDirectChildTask
        {
            get
            {
                if (IsCurrent)
                {
                    InCurrent owner = OwnerEntry as InCurrent;
                    InTaskCollection temps = owner.GetDirectChildTasks(Index);
                    bool answer = 0 < temps.Count;
                    temps.Clear();
                    temps = null;
                    return answer;
                }
                throw CgDebugUtil.ThrowUnsupported(this, "HasDirectChildTask");
            }
        }
        public InWbs Wbs
        { get { return _wbs; } }
        public InBar Bar
        { get { return _bar; } }
        private bool IsCurrent
        { get { return OwnerEntry is InCurrent; } }

        public InTask Clone(InEntry ownerEntry)
        {
            return new CnTask(this, ownerEntry);
        }

        /// <summary>
        /// New tasks start expanded, visible and at level 0, with a fresh WBS and bar owned by this
        /// task.
        /// </summary>
        private void InitializeInstance(InEntry ownerEntry)
        {
            _ownerEntry = ownerEntry;
            _isExpanded = true;
            _isVisibled = true;
            _level = 0;
            _wbs = CreateWbs();
            _bar = CreateBar();
        }
        /// <summary>
        /// The WBS and bar are cloned with this new task as owner, so the copy does not share them
        /// with the source.
        /// </summary>
        private void CloneInstance(CnTask source, InEntry ownerEntry)
        {
            _ownerEntry = ownerEntry;
            _isExpanded = source._isExpanded;
            _isVisibled = source._isVisibled;
            _level = source._level;
            _wbs = CloneWbs(source._wbs);
            _bar = CloneBar(source._bar);
        }
        /// <summary>
        /// Disposes the owned WBS and bar and drops the owner reference; this runs only on explicit
        /// disposal, not from the finalizer.
        /// </summary>
        private void TerminateInstance()
        {
            DisposeWbs();
            DisposeBar();
            _ownerEntry = null;
        }

        private InWbs CreateWbs()
        {
            return new CnWbs(this);
        }
        private InBar CreateBar()
        {
            return new CnBar(this);
        }
        private InWbs CloneWbs(InWbs wbs)
        {
            return wbs.Clone(this);
        }
        private InBar CloneBar(InBar bar)
        {
            return bar.Clone(this);
        }
        private void DisposeWbs()
        {
            if (CgInstanceUtil.IsAlived(_wbs))
            {
                _wbs.Dispose();
            }
            _wbs = null;
        }
        private void DisposeBar()
        {
            if (CgInstanceUtil.IsAlived(_bar))
            {
                _bar.Dispose();
            }
            _bar = null;
        }
    }
}
