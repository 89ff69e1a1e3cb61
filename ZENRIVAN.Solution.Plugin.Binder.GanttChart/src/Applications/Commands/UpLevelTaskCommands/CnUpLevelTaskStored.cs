/*
 * Holds the data kept for undoing and redoing a move that raises a task one level. Besides what
 * AnCurrentStored provides, it stores two task positions: the moved task and its parent. Both
 * positions start at zero and are only set through their properties. The object is disposed in the
 * same pattern as the commands, so TerminateInstance runs only on an explicit Dispose.
 */
using ZENRIVAN.General.ComFramework.Files;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.UpLevelTaskCommands {
    // ===================================================
    // - Enumerations
    // ===================================================

    // ===================================================
    // - Structures
    // ===================================================

    // ===================================================
    // - Interfaces
    // ===================================================

    // ===================================================
    // - Attributes
    // ===================================================

    // ===================================================
    // - Classes
    // ===================================================

    /// <summary>
    /// 作業を上位に移動する処理を実行する際に使用する保存品クラス
    /// </summary>
    public class CnUpLevelTaskStored : AnCurrentStored, InUpLevelTaskStored{
        
        #region クラスフィールド

        /// <summary>
        /// 対象作業位置
        /// </summary>
        private int _targetTaskIndex;

        /// <summary>
        /// 親作業位置
        /// </summary>
        private int _parentTaskIndex;
        #endregion

        // ===================================================
        // - Constructors and Destructor
        // ===================================================
        #region コンストラクタ／デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CnUpLevelTaskStored() {
            // インスタンスの初期化
            this.InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CnUpLevelTaskStored() {
            // Disposeメソッドを呼ぶ
            Dispose(false);
        }

        /// <summary>
        /// Cleanup specific to this class runs only on an explicit Dispose, and the base
        /// DisposeCore always runs last.
        /// </summary>
        protected override void DisposeCore(bool disposing) {
            if (disposing == true) {
                // インスタンスの終了(明示的なDispose呼出し時)
                this.TerminateInstance();
            }

            // The base class is always called so that whatever AnCurrentStored holds is released
            // in both dispose paths.
            base.DisposeCore(disposing);
        }
        #endregion

        // ===================================================
        // - Properties
        // ===================================================
        #region プロパティ

        /// <summary>
        /// 対象作業位置
        /// </summary>
        public int TargetTaskIndex {
            // Returns the stored position as it is. Nothing here checks it against the real task
            // count.
            get { return _targetTaskIndex; }

            set {
                int newValue = value;

                // Assignment happens only when the value differs. Since nothing else happens in
                // the setter, the end state is the same as a plain assignment.
                if (newValue != _targetTaskIndex) {
                    _targetTaskIndex = newValue;
                }
            }
        }

        /// <summary>
        /// 親作業位置
        /// </summary>
        public int ParentTaskIndex {
            // Returns the parent position. It is 0 until a caller sets it.
            get { return _parentTaskIndex; }

            set {
                int newValue = value;

                // Same compare-then-assign pattern as TargetTaskIndex. Setting the current value
                // again changes nothing.
                if (newValue != _parentTaskIndex) {
                    _parentTaskIndex = newValue;
                }
            }
        }
        #endregion

        #region 作業を上位に移動コマンドメソッド

        /// <summary>
        /// インスタンスの初期化
        /// </summary>
        private void InitializeInstance() {
            // Both positions start at 0, which is also the position of the first task, so an unset
            // object looks the same as one that refers to the first task.
            _targetTaskIndex = 0;
            _parentTaskIndex = 0;
        }

        /// <summary>
        /// インスタンスの終了(InitializeInstance()内で初期化したものを終了する)
        /// </summary>
        private void TerminateInstance() {
            // no stuffs
        }
        #endregion
    }
}
