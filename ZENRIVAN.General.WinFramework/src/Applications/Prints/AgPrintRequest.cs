/*
 * Bundles what a print dialog needs: the requesting object, the print type, the PrintDocument and
 * the print arguments. All four are set once through the constructor and exposed with private
 * setters, so a request does not change after creation. No argument is checked here; in the shown
 * code, CgPrintBaseForm.IsValidPrintRequest is where these values are tested.
 */
using System;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
    public abstract class AgPrintRequest : IgPrintRequest
    {
        #region VARIABLE

        /// <summary>
        /// These are plain references. The request neither copies nor disposes the PrintDocument it
        /// holds, so that object's lifetime stays with whoever created it.
        /// </summary>
        private object _executant;
        private Type _printType;
        private System.Drawing.Printing.PrintDocument _printDocument;
        private IgPrintArgs _printArgs;

        #endregion


        #region CONSTRUCTION & DESTRUCTION

        /// <summary>
        /// 印刷要求子情報を生成します。
        /// </summary>
        protected AgPrintRequest(object executant, Type printType, System.Drawing.Printing.PrintDocument printDocument, IgPrintArgs printArgs)
        { InitializeInstance(executant, printType, printDocument, printArgs); }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~AgPrintRequest()
        { }

        #endregion


        #region PROPERTY

        /// <summary>依頼者</summary>
        public object Executant
        {
            get { return _executant; }
            private set
            {
                var executant = value;
                _executant = executant;
            }
        }


        /// <summary>印刷型</summary>
        public Type PrintType
        {
            get { return _printType; }
            private set
            {
                var printType = value;
                _printType = printType;
            }
        }


        /// <summary>印刷文書</summary>
        public System.Drawing.Printing.PrintDocument PrintDocument
        {
            get { return _printDocument; }
            private set
            {
                var printDocument = value;
                _printDocument = printDocument;
            }
        }

        /// <summary>印刷引数</summary>
        public IgPrintArgs PrintArgs
        {
            get { return _printArgs; }
            private set
            {
                var printArgs = value;
                _printArgs = printArgs;
            }
        }

        #endregion


        #region METHOD

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance(object executant, Type printType, System.Drawing.Printing.PrintDocument printDocument, IgPrintArgs printArgs)
        {
            // Each value goes through its private setter, which stores it unchanged, so null is
            // accepted for any of the four.
            Executant     = executant;
            PrintType     = printType;
            PrintDocument = printDocument;
            PrintArgs     = printArgs;
        }

        #endregion
    }
}
