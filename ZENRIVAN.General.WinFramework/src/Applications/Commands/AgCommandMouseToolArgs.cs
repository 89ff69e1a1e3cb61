/*
 * Extends document command arguments with the mouse tool that raised the command; the document or
 * document collection goes on to the base constructor and the tool is stored alongside it.
 */
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;

namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
    public abstract class AgCommandMouseToolArgs : AgCommandDocumentArgs, IgCommandMouseToolArgs
    {
        private IgMouseTool _mouseTool;

        protected AgCommandMouseToolArgs(IgDocument document, IgMouseTool mouseTool) :
            base(document)
        {
            InitializeInstance(mouseTool);
        }

        protected AgCommandMouseToolArgs(IgDocumentCollection documents, IgMouseTool mouseTool) :
            base(documents)
        {
            InitializeInstance(mouseTool);
        }

        ~AgCommandMouseToolArgs()
        {
            // Nothing.
        }

        public IgMouseTool MouseTool
        {
            get
            {
                return _mouseTool;
            }
        }

        private void InitializeInstance(IgMouseTool mouseTool)
        {
            // Stores the tool as given, with no null check, so MouseTool may return null.
            _mouseTool = mouseTool;
        }
    }
}
