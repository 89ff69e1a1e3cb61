/*
 * Creates the Gantt chart form for a document set. Regist adds one instance of this builder to the
 * global CgFormManager, and the base builder holds the CnGanttChartForm type. CanHandle accepts
 * only that exact form type together with exactly one live InGanttChartDocument, so each form
 * shows one Gantt chart document.
 */
#pragma warning disable 1591

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Forms
{
    using System;

    using ZENRIVAN.General.WinFramework.Applications.Forms;
    using ZENRIVAN.General.WinFramework.Applications.Documents;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
    using ZENRIVAN.General.ComFramework.Utils;

    public class CnGanttChartFormBuilder : AgFormBuilder
    {
        public static void Regist()
        {
            CgFormManager.Global.AddBuilder(new CnGanttChartFormBuilder());
        }

        public CnGanttChartFormBuilder()
            : base(__TYPE)
        {
            this.InitializeInstance();
        }

        ~CnGanttChartFormBuilder()
        {
        }

        public override bool CanHandle(ZENRIVAN.General.WinFramework.Applications.Documents.IgDocumentCollection documents, Type formType)
        {
            IgDocumentCollection targetDocuments = documents;
            Type targetFormType = formType;
			// Equals on Type requires the same type exactly, so a subclass of CnGanttChartForm is
			// not accepted.
			if (!targetFormType.Equals(base.FormType))
			{
				return false;
			}

            if (targetDocuments.Count != 1)
            {
                return false;
            }

            foreach (ZENRIVAN.General.WinFramework.Applications.Documents.IgDocument document in targetDocuments)
            {
                // The as-cast gives null for documents of any other type, and that null is what
                // IsAlived then receives.
                InGanttChartDocument ganttChartDocument = document as InGanttChartDocument;
                if (!CgInstanceUtil.IsAlived(ganttChartDocument))
                {
                    return false;
                }
            }

            return true;
        }

        private void InitializeInstance()
        {
        }

        private static readonly Type __TYPE = typeof(CnGanttChartForm);
    }
}
