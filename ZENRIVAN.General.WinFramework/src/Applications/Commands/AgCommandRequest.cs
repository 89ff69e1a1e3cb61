/*
 * Immutable description of a command to run: who executes it, the provider type and optional
 * command type to resolve it from, whether it runs in the background, and optional arguments. The
 * three shorter constructors each chain to the five-argument one, passing null for a missing
 * command type or missing arguments. Every field is therefore set once in InitializeInstance and
 * afterwards only read through getter-only properties.
 */
using System;
using ZENRIVAN.General.WinFramework.Applications.Commands;

namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
    public abstract class AgCommandRequest : IgCommandRequest
    {
        /// <summary>
        /// Typed as object, so any caller can be the executant; nothing here checks it.
        /// </summary>
        private object _executant;
        private Type _providerType;
        private Type _commandType;
        private bool _isBackground;
        private IgCommandArgs _commandArgs;

        /// <summary>
        /// Leaves both the command type and the arguments null.
        /// </summary>
        protected AgCommandRequest(
            object executant, Type providerType, bool isBackground) :
            this(executant, providerType, null, isBackground, null)
        {
            // Nothing.
        }

        protected AgCommandRequest(
            object executant, Type providerType, bool isBackground,
            IgCommandArgs commandArgs) :
            this(executant, providerType, null, isBackground, commandArgs)
        {
            // Nothing.
        }

        /// <summary>
        /// Leaves only the arguments null.
        /// </summary>
        protected AgCommandRequest(
            object executant, Type providerType, Type commandType, bool isBackground) :
            this(executant, providerType, commandType, isBackground, null)
        {
            // Nothing.
        }

        /// <summary>
        /// Every other constructor ends here; values are stored without validation, so a null
        /// provider type or null arguments pass through unchanged.
        /// </summary>
        protected AgCommandRequest(
            object executant, Type providerType, Type commandType, bool isBackground,
            IgCommandArgs commandArgs)
        {
            InitializeInstance(
                executant, providerType, commandType, isBackground, commandArgs);
        }

        ~AgCommandRequest()
        {
            // Nothing.
        }

        public object Executant
        {
            get
            {
                return _executant;
            }
        }

        public Type ProviderType
        {
            get
            {
                return _providerType;
            }
        }

        public Type CommandType
        {
            get
            {
                return _commandType;
            }
        }

        public bool IsBackground
        {
            get
            {
                return _isBackground;
            }
        }

        public IgCommandArgs CommandArgs
        {
            get
            {
                return _commandArgs;
            }
        }

        private void InitializeInstance(
            object executant, Type providerType, Type commandType, bool isBackground, 
            IgCommandArgs commandArgs)
        {
            _executant = executant;
            _providerType = providerType;
            _commandType = commandType;
            _isBackground = isBackground;
            _commandArgs = commandArgs;
        }
    }
}
