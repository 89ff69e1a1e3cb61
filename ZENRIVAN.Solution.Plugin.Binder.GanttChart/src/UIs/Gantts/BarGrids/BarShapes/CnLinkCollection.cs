using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes
{
    /// <summary>
    /// List of the links that belong to one plan; a clone is rebuilt for the plan that will own it.
    /// </summary>
    [System.Serializable]
    public class CnLinkCollection : AgList<InLink>, InLinkCollection
    {
        #region CnLinkCollection member methods

        /// <summary>
        /// CnLinkCollection을 초기화 한다.
        /// </summary>
        public CnLinkCollection()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// Source CnLinkCollection의 정보를 복사하여 CnLinkCollection을 초기화 한다.
        /// </summary>
        protected CnLinkCollection(CnLinkCollection source, InPlan ownerPlan)
        {
            this.CloneInstance(source, ownerPlan);
        }


        /// <summary>
        /// 소멸자.
        /// </summary>
        ~CnLinkCollection()
        {
        }

        /// <summary>
        /// cnLinkCollection을 복제한다.
        /// </summary>
        public InLinkCollection Clone(InPlan ownerPlan)
        {
            return new CnLinkCollection(this, ownerPlan);
        }

        #region InitializeInstance/CloneInstance/TerminateInstance

        /// <summary>
        /// cnLinkCollection을 초기화 한다.
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// cnLinkCollection을 초기화 한다.
        /// </summary>
        private void CloneInstance(CnLinkCollection source, InPlan ownerPlan)
        {
            for (int idx = 0; idx < source.Count; idx++)
            {
                // Each link is cloned against the new owner plan instead of being shared, so the
                // copy refers to the new plan and not to the source's plan.
                this.InnerList.Add(source[idx].Clone(ownerPlan));
            }
        }

        #endregion

        #endregion
    }
}
