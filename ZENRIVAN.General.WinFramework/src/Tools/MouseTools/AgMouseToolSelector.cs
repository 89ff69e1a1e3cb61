/*
 * Keeps a list of mouse tool builders and creates a tool for a request from the first builder, in
 * order of addition, whose CanHandle accepts it. When none accepts, a new CgNullMouseToolBuilder
 * is used, so Create always has a builder to call.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Tools.MouseTools.NullMouseTools;
using System.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Tools.MouseTools
{
    public abstract class AgMouseToolSelector : AgDisposable, IgMouseToolSelector
    {
        #region メソッド

        public void AddBuilder(IgMouseToolBuilder mouseToolBuilder)
        {
            _builders.Add(mouseToolBuilder);
        }

        public IgMouseTool Create(IgMouseToolRequest mouseToolRequest)
        {
            IgMouseToolRequest request = mouseToolRequest;

            IgMouseToolBuilder builder = GetMouseToolBuilder(request);
            // CgMouseUsablePanel disposes each tool it gets from here before asking for the next
            // one.
            IgMouseTool mouseTool = builder.Create();

            return mouseTool;
        }

        #endregion

        #region インスタンス

        protected AgMouseToolSelector()
        {
            InitializeInstance();
        }

        ~AgMouseToolSelector()
        {
            Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                // Explicit disposal empties and releases the builder list; finalization skips this
                // step.
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        private void InitializeInstance()
        {
            _builders = new CgMouseToolBuilderCollection();
        }

        private void TerminateInstance()
        {
            _builders.Clear();
            _builders = null;
        }

        private IgMouseToolBuilder GetMouseToolBuilder(IgMouseToolRequest mouseToolRequest)
        {
            IgMouseToolRequest request = mouseToolRequest;

            IgMouseToolBuilder builder = null;
            foreach (IgMouseToolBuilder wkBuilder in _builders)
            {
                // The first builder that accepts wins, so builders added earlier take priority
                // over later ones.
                if (wkBuilder.CanHandle(request))
                {
                    builder = wkBuilder;
                    break;
                }
            }

            if (CgInstanceUtil.IsNull(builder))
            {
                // A fresh fallback builder is made for each unmatched request instead of being
                // stored in the list.
                builder = new CgNullMouseToolBuilder();
            }

            return builder;
        }

        #endregion

        #region フィールド
        #region プライベート

        private IgMouseToolBuilderCollection _builders;

        #endregion
        #endregion
    }
}
