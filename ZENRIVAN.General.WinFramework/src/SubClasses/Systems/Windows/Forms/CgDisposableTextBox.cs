using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;


namespace ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms
{
    /// <summary>
    /// 폐기 가능한 텍스트 박스를 정의한다.
    /// 
    /// 디자인 타임에서는 반드시 TextBox로 대치하여 IgDisposable을
    /// 따르지 않도록 한다.
    /// </summary>
    public class CgDisposableTextBox : TextBox,
        IgDisposableTextBox
    {
        #region 생성자와 소멸자를 정의한다.

        /// <summary>
        /// 클래스의 새 인스턴스를 초기화한다.
        /// </summary>
        public CgDisposableTextBox()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// CgDisposableTextBox 클래스의 인스턴스를 해제할 때
        /// 자원 회수를 수행하는 작업을 정의한다.
        /// </summary>
        ~CgDisposableTextBox()
        {
            /* 관리되지 않는 자원이 있을 경우 사용하며
               수정 하지 않는다. 정리 코드는 다음 Dispose(bool)에
               작성하도록 한다. */
            this.Dispose(false);
        }

        /// <summary>
        /// 자원을 정리한다.
        /// </summary>
        /// <param name="disposing">
        /// 관리되는 자원을 정리하는 작업을 포함할 경우 true로 지정한다.
        /// 관리되지 않는 자원을 정리하는 작업만 포함할 경우 false로 지정한다.
        /// </param>
        protected sealed override void Dispose(bool disposing)
        {
            // The IsDisposed guard keeps a second call from repeating cleanup, and DisposeCore
            // runs before the control releases its handle.
            if (this.IsDisposed == false)
            {
                // 인스턴스를 해제한다.
                this.DisposeCore(disposing);

                // 컨트롤의 해제를 수행한다.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// 자원을 정리한다.
        /// </summary>
        /// <param name="disposing">
        /// 관리되는 자원을 정리하는 작업을 포함할 경우 true로 지정한다.
        /// 관리되지 않는 자원을 정리하는 작업만 포함할 경우 false로 지정한다.
        /// </param>
        protected virtual void DisposeCore(bool disposing)
        {
            // Subclasses put managed cleanup under this branch; it never runs from the finalizer.
            if (disposing == true)
            {
                // 관리되는 상태 인스턴스를 해제한다.
                this.TerminateInstance();
            }
        }

        #endregion


        #region 프로퍼티의 명시적 구현

        /// <summary>
        /// 폐기 상태를 얻는다.
        /// </summary>
        bool IgDisposable.IsDisposed
        {
            get
            {
                // Reports the control's own disposed state, so the interface and the control
                // always agree.
                return base.IsDisposed;
            }
        }

        #endregion


        #region 프로퍼티

        /// <summary>
        /// 텍스트 박스를 얻는다.
        /// </summary>
        public TextBox AsTextBox
        {
            get
            {
                // Returns the same instance, not a copy.
                return this;
            }
        }

        #endregion


        #region 메서드

        /// <summary>
        /// 인스턴스를 초기화 한다.
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// 인스턴스를 해제 한다.
        /// </summary>
        private void TerminateInstance()
        {
        }

        #endregion
    }
}
