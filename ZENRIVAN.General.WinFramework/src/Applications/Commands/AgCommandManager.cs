using System;
using System.Collections.Generic;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;


namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
    /// <summary>
    /// 명령 관리자의 추상 기능을 정의한다.
    /// </summary>
    public abstract class
        AgCommandManager : IgCommandManager
    {
        #region 멤버 변수를 선언한다.

        /// <summary>
        /// Providers are keyed by their concrete runtime type, one per type.
        /// </summary>
        private IgCommandProviderCollection _providers;

        #endregion


        #region 생성자와 소멸자를 정의한다.

        /// <summary>
        /// 클래스의 새 인스턴스를 초기화한다.
        /// </summary>
        protected AgCommandManager()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// AgCommandManager 클래스의 인스턴스를 해제할 때
        /// 자원 회수를 수행하는 작업을 정의한다.
        /// </summary>
        ~AgCommandManager()
        {
        }

        #endregion


        #region 메서드

        /// <summary>
        /// 지정된 명령 공급자를 관리자에 추가한다.
        /// </summary>
        /// <param name="commandProvider">명령 공급자를 제공할 IgCommandProvider를
        /// 제공한다.</param>
        public void AddProvider(IgCommandProvider
            commandProvider)
        {
            /* 숨김 형 명시적 메서드 호출을 할 수 없기 때문에
             * Dictionary로 캐스팅한다. */

            ((IDictionary<Type, IgCommandProvider>)_providers)
                .Add(commandProvider.GetType(), commandProvider);
        }

        /// <summary>
        /// 지정된 명령 요청을 실행한다.
        /// </summary>
        /// <param name="commandRequest">명령 요청을 제공할 IgCommandRequest를
        /// 제공한다.</param>
        public EgCommandResult Execute(IgCommandRequest commandRequest)
        {
            IgCommandRequest request = commandRequest;
            // The builder is found by the request's ProviderType; an unregistered type makes the
            // dictionary indexer throw.
            IgCommandBuilder builder = this.GetCommandBuilder(request);

            IgCommand command = builder.Create();
            EgCommandResult result = command.Execute(request);

            // Only a succeeded, undoable command outlives this call, owned by the global undo/redo
            // manager for the executant.
            if (result == EgCommandResult.Succeeded &&
                command.CanUndoRedo == true)
            {
                /* 실행 취소가 가능하며 성공적으로 완료되었을 경우에만
                 * UndoRedo 매니저를 통해서 보관한다. */
                CgUndoRedoManager.Global.Add(request.Executant, command);
            }
            else
            {
                /* 명령 실행이 중지되었거나 실행이 취소되었을 경우에는 생성한
                 * 명령을 해제한다. */
                ((IDisposable)command).Dispose();
                command = null;
            }

            return result;
        }

        /// <summary>
        /// 인스턴스를 초기화 한다.
        /// </summary>
        private void InitializeInstance()
        {
            _providers = new CgCommandProviderCollection();
        }

        /// <summary>
        /// 지정한 명령 요청에 대한 명령 빌더를 얻는다.
        /// </summary>
        /// <param name="commandRequest">명령 요청을 제공할 IgCommandRequest를
        /// 제공한다.</param>
        private IgCommandBuilder
            GetCommandBuilder(IgCommandRequest commandRequest)
        {
            IgCommandRequest request = commandRequest;

            /* 명령 요청에 따른 공급자 명령 요청을 얻는다. */

            IgCommandProvider oldProvider =
                ((IDictionary<Type, IgCommandProvider>)_providers)
                [request.ProviderType];
            IgCommandBuilder oldBuilder = oldProvider.GetCommandBuilder(request);

            return oldBuilder;
        }

        #endregion
    }
}
