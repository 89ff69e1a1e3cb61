/*
 * Removes the mount selected in a mount tree view, after the user confirms, from both the tree and
 * the document's mount list, with undo and redo. A run stores a clone of the removed mount and the
 * tree index returned by the removal in the command's undo-redo stored object. Undo reads both
 * back to reinsert the mount in tree and document, and redo removes it again by name. The request
 * must carry a CnMountTreeView executant and document args holding an InFolderViewDocument, or the
 * casts below throw.
 */
namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.RemoveMountCommands {
    using ZENRIVAN.General.ComFramework.Utils;
    using ZENRIVAN.General.WinFramework.Applications.Commands;
    using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
    using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
    using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents;
    using ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs;
    using System.Windows.Forms;

    public class CnRemoveMountCommand : AcCommand {
        private const string _FORMAT_UNDOREDO = "\"{0}\" マウント削除";
        private const string _FORMAT_REMOVE = "以下のマウントを削除してもよろしいですか？\r\n\r\nマウント名 ： {0}\r\nマウント先 ： {1}";

        public CnRemoveMountCommand() {
            this.InitializeInstance();
        }

        ~CnRemoveMountCommand() {
            this.Dispose(false);
        }

        protected override void DisposeCore(bool disposing) {
            if (disposing) {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        private InFolderViewDocument Document {
            get {
                IgCommandArgs commandArgs = this.CommandRequest.CommandArgs;
                var args = (IgCommandDocumentArgs)commandArgs;
                return (InFolderViewDocument)args.Document;
            }
        }

        private CnMountTreeView Executant {
            get {
                return (CnMountTreeView)this.CommandRequest.Executant;
            }
        }

        /// <summary>
        /// The owner MDI child's form becomes the parent window of the confirmation dialog.
        /// </summary>
        private Form ExecutantOwnerForm {
            get {
                return ((IgDisposableForm)this.Executant.OwnerMdiChildForm).AsForm;
            }
        }

        private CnRemoveMountStored Stored {
            get {
                return (CnRemoveMountStored)this.UndoRedoStored;
            }
        }

        protected override void RunExecutionCore() {
            // With no live selected mount the command ends as Canceled, so nothing is removed and no
            // undo state is recorded.
            InMount mount = this.Executant.SelectedMountNode;
            if (CgInstanceUtil.IsAlived(mount)) {
                string mountName = mount.Name;
                string mountPath = mount.Path;

                string message = string.Format(_FORMAT_REMOVE
                    , mountName
                    , mountPath
                );
                // If the user declines, nothing is removed and no undo text or stored state is
                // written, while CommandResult keeps its default.
                bool ret = this.ShowConfirmation(this.ExecutantOwnerForm, message);
                if (ret) {
                    // The tree removal returns the node's former position, and undo reuses that
                    // one index for both the tree and the document list.
                    int index = this.Executant.RemoveMount(mountName);
                    this.Document.Mounts.Remove(mountName);

                    this.UndoRedoText = string.Format(_FORMAT_UNDOREDO, mountName);
                    // A clone is kept rather than the live instance that was just removed.
                    this.Stored.Mount = (InMount)mount.Clone();
                    this.Stored.Index = index;
                }
            } else {
                this.CommandResult = EgCommandResult.Canceled;
            }
        }

        protected override void RunUndoCore() {
            string mountName = this.Stored.Mount.Name;
            string mountPath = this.Stored.Mount.Path;
            int index = this.Stored.Index;

            // An index at or past the current count means the mount was last, so it is appended;
            // e.g. removing index 2 of 3 leaves 2 nodes, and 2 >= 2 picks AddMount.
            if (index >= this.Executant.MountNodeCount) {
                this.Executant.AddMount(mountName, mountPath);
            } else {
                this.Executant.InsertMount(index, mountName, mountPath);
            }

            // The document gets a new CnMount built only from the stored name and path, not the
            // stored clone itself.
            InMount mount = new CnMount();
            mount.Name = mountName;
            mount.Path = mountPath;

            // The bound is checked again against the document's own count, separately from the
            // tree's.
            if (index >= this.Document.Mounts.Count) {
                this.Document.Mounts.Add(mount);
            } else {
                this.Document.Mounts.Insert(index, mount);
            }
        }

        protected override void RunRedoCore() {
            string mountName = this.Stored.Mount.Name;

            // The index returned here is ignored because Stored.Index already holds the position
            // from the first run.
            this.Executant.RemoveMount(mountName);
            this.Document.Mounts.Remove(mountName);
        }

        private void InitializeInstance() {
            // The stored object must exist before any run, since Stored casts it on every execute,
            // undo and redo.
            this.CanUndoRedo = true;
            this.UndoRedoStored = new CnRemoveMountStored();
        }

        private void TerminateInstance() {
        }
    }
}
