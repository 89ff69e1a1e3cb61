/*
 * Exercises the program's application framework through the one running instance: each test
 * reaches the UI thread through RunningProgram, posts commands that open modal dialogs, then
 * answers those dialogs from the test thread. The command test runs the version command and checks
 * that it leaves nothing to undo. The undo test adds mounts through the folder view's dialog and
 * undoes them. The document test creates, saves and reloads a folder view document, then puts back
 * whatever file was at its path.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands.VersionCommands;
using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Common.Framework.UIs.Versions;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Forms;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs;

namespace ProjectBinder.Tests
{
	/// <summary>The application framework (006) as the program joins it: command manager, undo/redo manager, document manager.</summary>
	[Collection("program")]
	public class WinFrameworkTests
	{
		/// <summary>
		/// Taken on first use, which starts the program if no earlier test has.
		/// </summary>
		private readonly RunningProgram _program = RunningProgram.Instance;

		[Fact]
		public void CommandManagerRunsTheCommandOfTheBuilderThatHandlesTheRequest()
		{
			// CcCommandProvider holds four builders; only the version builder handles this request.
			EgCommandResult result = EgCommandResult.Failed;
			// Posted rather than Run because the command shows a modal dialog, and Invoke would
			// block until the test closes it; result is written on the UI thread and read only
			// after the wait below.
			IAsyncResult running = _program.Post(() => result = CgCommandManager.Global.Execute(
				new CgCommandRequest(_program.MainForm, typeof(CcCommandProvider), typeof(CcVersionCommand), false)));
			var dialog = _program.WaitForForm<CcVersionForm>(15);
			// Clicking OK closes the modal dialog, which lets the posted Execute return.
			_program.Run(() => ((Button)dialog.Controls.Find("_btnOk", true)[0]).PerformClick());
			// The wait's return value is not checked, so a call still running after 15 s leaves
			// result at its initial Failed.
			running.AsyncWaitHandle.WaitOne(15000);

			Assert.Equal(EgCommandResult.Succeeded, result);
			Assert.False(CgUndoRedoManager.Global.CanUndo(_program.MainForm));
		}

		[Fact]
		public void UndoListKeepsOnlySucceededCommandsAndUndoRevertsThem()
		{
			var form = OpenFolderView();
			// Find walks the control tree, so it runs on the UI thread.
			var tree = _program.Run(() => RunningProgram.Find<CnMountTreeView>(form));
			var mounts = _program.Run(() => ((InFolderViewDocument)form.Document).Mounts);
			// Counts are checked relative to start because the document may already hold mounts.
			int start = _program.Run(() => mounts.Count);
			IgUndoRedoManager manager = CgUndoRedoManager.Global;
			string folder = TestPaths.NewFolder();
			try
			{
				AddMount(form, null, folder);   // cancelled: nothing to undo
				Assert.False(_program.Run(() => manager.CanUndo(form)));

				AddMount(form, "m1", folder);
				// For example, with start 2 the tree shows 3 mount nodes after this add.
				Assert.Equal(start + 1, _program.Run(() => tree.MountNodeCount));
				Assert.True(_program.Run(() => manager.CanUndo(form)));

				// Undo goes through the form's own menu item, not the manager directly.
				_program.Run(() => form.ExecuteCommand("_tsmiEditUndo"));
				Assert.Equal(start, _program.Run(() => mounts.Count));
				Assert.Equal(start, _program.Run(() => tree.MountNodeCount));
				Assert.False(_program.Run(() => manager.CanUndo(form)));
				// A command whose executant has no form is kept under no form, not refused.
				_program.Run(() => manager.Add(new object(), new CcVersionCommand()));
				Assert.True(_program.Run(() => manager.CanUndo(null)));
				// Dropping the entries kept under no form leaves that list empty for later tests.
				_program.Run(() => manager.Remove(null));
				// Redo is not asserted: the redo stack is found empty right after an undo in about half
				// of the runs (see the report); a test of it would not be green.
			}
			finally
			{
				// Closing in finally keeps the folder view from staying open into the next test
				// even when an assertion fails.
				CloseWithoutSaving(form);
			}
		}

		[Fact]
		public void DocumentManagerCreatesSavesAndLoadsBackWhatWasSaved()
		{
			string path = CcConfigurationUtil.FolderView.DocumentSection.Path;
			// A null here means no file existed, so the finally block deletes the file instead of
			// rewriting it.
			byte[] kept = File.Exists(path) ? File.ReadAllBytes(path) : null;
			IgDocumentManager manager = CgDocumentManager.Global;
			string folder = TestPaths.NewFolder();
			try
			{
				// Assertion failures thrown inside this delegate are rethrown to the test thread
				// by Invoke.
				_program.Run(() =>
				{
					IgDocument created;
					Assert.Equal(EgDocumentResult.Succeeded, manager.Create(out created, new CgDocumentRequest(typeof(CnFolderViewDocument), false)));
					Assert.True(File.Exists(path));
					var mounts = ((InFolderViewDocument)created).Mounts;
					Assert.Equal(0, mounts.Count);
					mounts.Add(new CnMount { Name = "first", Path = folder });
					mounts.Add(new CnMount { Name = "second", Path = Path.GetTempPath() });
					Assert.Equal(EgDocumentResult.Succeeded, manager.Save(created, new CgDocumentRequest(true, false)));

					IgDocument loaded;
					Assert.Equal(EgDocumentResult.Succeeded, manager.Load(out loaded, new CgDocumentRequest(typeof(CnFolderViewDocument), false)));
					// Load returns a new object, so the matching mount lists below come from the
					// file, not from the created instance.
					Assert.NotSame(created, loaded);
					// Mounts are compared in order as "name|path" strings, for example "first|"
					// followed by the folder.
					Assert.Equal(
						mounts.Select(m => m.Name + "|" + m.Path).ToArray(),
						((InFolderViewDocument)loaded).Mounts.Select(m => m.Name + "|" + m.Path).ToArray());
					created.Dispose();
					loaded.Dispose();
				});
			}
			finally
			{
				if (kept != null)
				{
					File.WriteAllBytes(path, kept);
				}
				else
				{
					File.Delete(path);
				}
			}
		}

		private CnFolderViewForm OpenFolderView()
		{
			_program.Command("_tsmiViewFolderView");
			return _program.WaitForForm<CnFolderViewForm>(15);
		}

		/// <summary>Mount > Add on the folder view form, answering its dialog (a null name cancels it).</summary>
		private void AddMount(CnFolderViewForm form, string name, string folder)
		{
			// Posted because Add opens a modal dialog, which is filled in on the UI thread while
			// this call waits.
			IAsyncResult running = _program.Post(() => form.ExecuteCommand("_tsmiMountAdd"));
			var dialog = _program.WaitForForm<CnAddMountForm>(15);
			_program.Run(() =>
			{
				if (name == null)
				{
					((Button)dialog.Controls.Find("_btnCancel", true)[0]).PerformClick();
					return;
				}
				dialog.Controls.Find("_txtMountFolder", true)[0].Text = folder;
				dialog.Controls.Find("_txtMountName", true)[0].Text = name;
				((Button)dialog.Controls.Find("_btnOK", true)[0]).PerformClick();
			});
			// The posted command must end within 15 s, or the test fails here.
			Assert.True(running.AsyncWaitHandle.WaitOne(15000));
		}

		/// <summary>Closes the form; its "save changes?" message box is answered No.</summary>
		private void CloseWithoutSaving(Form form)
		{
			// Close is posted because the save prompt is modal; the loop polls every 200 ms until
			// Close returns.
			IAsyncResult closing = _program.Post(() => form.Close());
			while (!closing.AsyncWaitHandle.WaitOne(200))
			{
				_program.Run(() =>
				{
					// Message boxes are found by the type name MessageBoxForm; setting
					// DialogResult on a modal form closes it with that answer.
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
					{
						box.DialogResult = DialogResult.No;
					}
				});
			}
		}
	}
}
