/*
 * Holds the WBS text of one task, its name and its member, both starting as empty strings. The
 * owning task is kept as a back reference that is excluded from serialization, while the two
 * strings are serialized. Clone(InTask) creates a copy with the same name and member but attached
 * to the task passed in. Disposing clears both strings and the owner reference.
 */
using System;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.Wbses
{
    /// <summary>
    /// ^XN
    /// </summary>
    [Serializable]
    public class CnWbs : AgDisposable, InWbs
    {
        // -------------------------------------------------------------------
        // \z[֐
        // -------------------------------------------------------------------
        #region \z[֐

        [NonSerialized]
        private InTask _ownerTask;
        /// <summary>
        /// Name and member start as empty strings, not null, and become null only after dispose.
        /// </summary>
        private string _name;
        private string _member;

        /// <summary>
        /// RXgN^
        /// </summary>
        public CnWbs(InTask ownerTask)
        {
            this.InitializeInstance(ownerTask);
        }

        /// <summary>
        /// B
        /// </summary>
        protected CnWbs(CnWbs source, InTask ownerTask)
        {
            // The owner is not taken from the source; the task passed in becomes the owner of the
            // copy.
            this.CloneInstance(source, ownerTask);
        }

        /// <summary>
        /// fXgN^
        /// </summary>
        ~CnWbs()
        {
            base.Dispose(false);
        }

        /// <summary>
        /// fŊ֐iŪj
        /// </summary>
        /// <param name="disposing">éfobONςł邩</param>
        protected override void DisposeCore(bool disposing)
        {
            // fwb_L[gpbYŁAOLĂB
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion ///////////////////////////////////////////

        /// <summary>
        /// L̃^XN𓾂B
        /// </summary>
        public InTask OwnerTask
        {
            get
            {
                return _ownerTask;
            }
        }

        /// <summary>
        /// OǂݏB
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                string newValue = value;
                // String != compares contents, so assigning an equal string leaves the field
                // unchanged.
                if (newValue != _name)
                {
                    _name = newValue;
                }
            }
        }

        /// <summary>
        /// oǂݏB
        /// </summary>
        public string Member
        {
            get
            {
                return _member;
            }
            set
            {
                string newValue = value;
                if (newValue != _member)
                {
                    _member = newValue;
                }
            }
        }

        /// <summary>
        /// NɎ†QƂ낢ÁAfBbvRs[܂B
        /// </summary>
        /// <param name="ownerTask">LQƂQƂȂ^XNƂ邩</param>
        public InWbs Clone(InTask ownerTask)
        {
            // Returns a new instance through the protected copy constructor; the source stays tied
            // to its own task.
            return new CnWbs(this, ownerTask);
        }

        #region nh

        /// <summary>
        /// X^X̏ڂpR[hB
        /// </summary>
        private void InitializeInstance(InTask ownerTask)
        {
            // L̃^XN
            _ownerTask = ownerTask;

            // vpeBݒ
            _name = "";
            _member = "";
        }

        /// <summary>
        /// B
        /// </summary>
        private void CloneInstance(CnWbs source, InTask ownerTask)
        {
            // L̃^XN
            _ownerTask = ownerTask;

            // vpeBRs[
            _name = source._name;
            _member = source._member;
        }

        /// <summary>
        /// X^X̔jpR[hB
        /// </summary>
        private void TerminateInstance()
        {
            // vpeBjB
            _name = null;
            _member = null;

            // Releasing the owner reference as well means this object no longer holds the task
            // after dispose.
            _ownerTask = null;
        }

        #endregion ///////////////////////////////////////////
    }
}
