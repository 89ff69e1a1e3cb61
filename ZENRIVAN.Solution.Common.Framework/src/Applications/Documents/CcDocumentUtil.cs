/*
 * Maps each document id to the full class names of its document type and, where there is one, its
 * window type. The static constructor builds both tables once from two format strings, and nothing
 * changes them afterwards. GetTypeInfo turns the names into Type objects through the global
 * document manager and form manager and returns both in an SpTypeInfo.
 */
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Forms;
using System;
using System.Collections.Generic;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents
{
    /// <summary>
    /// Read-only pair returned by GetTypeInfo; either Type may be null when the id has no entry.
    /// </summary>
    public struct SpTypeInfo
    {
        private Type _documentType;
        private Type _formType;

        public SpTypeInfo(Type documentType, Type formType)
        {
            _documentType = documentType;
            _formType     = formType;
        }

        public Type DocumentType
        {
            get { return _documentType; }
        }

        public Type FormType
        {
            get { return _formType; }
        }
    }

    public static class CcDocumentUtil
    {
        private static Dictionary<EcDocumentId, string> _documentTypes;
        private static Dictionary<EcDocumentId, string> _formTypes;

        static CcDocumentUtil()
        {
            // Example: "BinderDocuments", "CcBinderDocument" gives
            // ZENRIVAN.Solution.Common.Framework.Applications.Documents.BinderDocuments.CcBinderDocument.
            string dfmt = "ZENRIVAN.Solution.Common.Framework.Applications.Documents.{0}.{1}";
            // Example: Binder, GanttChart, Forms, CnGanttChartForm gives
            // ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Forms.CnGanttChartForm.
            string ffmt = "ZENRIVAN.Solution.Plugin.{0}.{1}.Applications.{2}.{3}";

            _documentTypes = new Dictionary<EcDocumentId, string>();
            _documentTypes.Add(EcDocumentId.Binder , string.Format(dfmt, "BinderDocuments" , "CcBinderDocument"));
            _documentTypes.Add(EcDocumentId.Project, string.Format(dfmt, "ProjectDocuments", "CcProjectDocument"));
            // The GanttChart document class is built with the plugin format ffmt, using the
            // "Documents" segment, not with dfmt.
            _documentTypes.Add(EcDocumentId.GanttChart, string.Format(ffmt, "Binder", "GanttChart", "Documents", "CnGanttChartDocument"));

            // Only GanttChart has a window type, so Binder and Project always return a null
            // FormType.
            _formTypes = new Dictionary<EcDocumentId, string>();
            _formTypes.Add(EcDocumentId.GanttChart, string.Format(ffmt, "Binder", "GanttChart", "Forms"    , "CnGanttChartForm"));
        }

        /// <summary>
        /// The ContainsKey checks keep an id with no entry from throwing KeyNotFoundException; its
        /// Type is simply left null.
        /// </summary>
        public static SpTypeInfo GetTypeInfo(EcDocumentId documentId)
        {
            Type documentType = null;
            Type   formType = null;

            if (_documentTypes.ContainsKey(documentId))
            {
                string documentTypeString = _documentTypes[documentId];
                // Names are resolved by the document manager, and form names by the form manager,
                // not by Type.GetType.
                documentType = CgDocumentManager.Global.GetType(documentTypeString);
            }

            if (_formTypes.ContainsKey(documentId))
            {
                string formTypeString = _formTypes[documentId];
                formType = CgFormManager.Global.GetType(formTypeString);
            }

            return new SpTypeInfo(documentType, formType);
        }
    }
}
