/*
 * Abstract root for command argument objects that carries no state of its own; derived classes add
 * the data a command needs.
 */
namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
    public abstract class AgCommandArgs : IgCommandArgs
    {
        protected AgCommandArgs()
        {
            InitializeInstance();
        }

        ~AgCommandArgs()
        {
            // Nothing.
        }

        private void InitializeInstance()
        {
            // Nothing.
        }
    }
}
