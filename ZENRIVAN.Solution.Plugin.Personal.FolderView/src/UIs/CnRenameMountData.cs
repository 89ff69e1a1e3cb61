/*
 * Carries a pair of mount names, the name before a rename and the name after it, as two plain
 * string properties with no checks or change notification. Disposal releases nothing beyond what
 * the base class does.
 */
namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs {
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;

    public class CnRenameMountData : AgDisposable {
        private string _beforeName;
        private string _afterName;

        public CnRenameMountData() {
            this.InitializeInstance();
        }

        ~CnRenameMountData() {
            this.Dispose(false);
        }

        protected override void DisposeCore(bool disposing) {
            if (disposing) {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        public string BeforeName {
            get {
                return this._beforeName;
            } set {
                string v = value;
                this._beforeName = v;
            }
        }

        public string AfterName {
            get {
                return this._afterName;
            } set {
                string v = value;
                this._afterName = v;
            }
        }

        private void InitializeInstance() {
            // Both names start empty, so reading either before it is set gives an empty string
            // rather than null, and the setters store null unchanged.
            this._beforeName = "";
            this._afterName = "";
        }

        private void TerminateInstance() {
        }
    }
}
