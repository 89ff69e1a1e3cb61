/*
 * Ordered task list whose Clone makes a deep copy, cloning each task for the given owner entry and
 * keeping the order.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents
{
    public class CnTaskCollection
        : AgList<InTask>, InTaskCollection
    {
        public CnTaskCollection()
        {
            InitializeInstance();
        }
        protected CnTaskCollection(CnTaskCollection source, InEntry ownerEntry)
        {
            CloneInstance(source, ownerEntry);
        }
        ~CnTaskCollection()
        {
        }

        public InTaskCollection Clone(InEntry ownerEntry)
        {
            return new CnTaskCollection(this, ownerEntry);
        }

        private void InitializeInstance()
        {
        }
        private void CloneInstance(CnTaskCollection source, InEntry ownerEntry)
        {
            // Clones are added to InnerList in source order, so index i of the copy corresponds to
            // index i of the source.
            for (int i = 0; i < source.Count; ++i)
            {
                this.InnerList.Add(source[i].Clone(ownerEntry));
            }
        }
    }
}
