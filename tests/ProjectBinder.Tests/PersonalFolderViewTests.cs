/*
 * Tests the folder view window: adding mounts, listing, sorting and detailing files, and renaming,
 * removing and dragging mounts with undo and redo, plus saving mounts for the next opening. Each
 * test starts from a deleted saved document, and Dispose closes the window, answering No to any
 * save question. FolderViewWindow holds the shared steps: commands that show dialogs are posted,
 * the dialog is filled on the UI thread, and the test waits on the posted result. Mount state is
 * checked both in the tree's nodes and in the document's Mounts, so view and model must agree.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Forms;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs;

namespace ProjectBinder.Tests
{
	/// <summary>The folder view window (part 002) as View > Folder view opens it.</summary>
	[Collection("program")]
	public class PersonalFolderViewTests : IDisposable
	{
		private static RunningProgram P { get { return RunningProgram.Instance; } }

		private readonly CnFolderViewForm _form;

		/// <summary>Each test starts from no saved folder-view document and opens the window from the View menu.</summary>
		public PersonalFolderViewTests()
		{
			// File.Delete does nothing when the file is absent, so the first run also works. The
			// window then opens with no mounts, which the empty-mount assertions rely on.
			File.Delete(FolderViewWindow.DocumentPath);
			_form = FolderViewWindow.Open();
		}

		public void Dispose()
		{
			// Answering No discards whatever the test changed, so nothing unsaved carries into the
			// next test.
			FolderViewWindow.Close(_form, DialogResult.No);
		}

		[Fact]
		public void AddMountsListTheirFilesAndDetailsSortedByClickedColumn()
		{
			// FolderWith takes name and content pairs, so folder a gets b.txt of 2 bytes and a.log
			// of 1 byte.
			string a = FolderViewWindow.FolderWith("b.txt", "zz", "a.log", "x");
			string b = FolderViewWindow.FolderWith("c.dat", "123");
			FolderViewWindow.AddMount(_form, "first", a);
			FolderViewWindow.AddMount(_form, "second", b);
			Assert.Equal(new[] { "first", "second" }, FolderViewWindow.MountNames(_form));
			Assert.Equal(new[] { "first", "second" }, FolderViewWindow.Document(_form).Mounts.Names);

			FolderViewWindow.Select(_form, "first");
			ListView files = P.Run(() => (ListView)_form.Controls.Find("_lvFile", true)[0]);
			// The names are sorted before comparing because only the list's contents are checked
			// here, not its order.
			Assert.Equal(new[] { "a.log", "b.txt" }, P.Run(() => files.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray()));

			// a click on the size column sorts by size: "x" (1 byte) before "zz" (2 bytes)
			P.Run(() => typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(files, new object[] { new ColumnClickEventArgs(1) }));
			// This time the items are read unsorted, in the order the list shows them after the
			// click.
			Assert.Equal(new[] { "a.log", "b.txt" }, P.Run(() => files.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray()));

			// selecting a file shows its name, size, type and date in the detail list
			P.Run(() => files.Items[1].Selected = true);
			ListView detail = P.Run(() => (ListView)_form.Controls.Find("_lvDetail", true)[0]);
			// Each detail row contributes its second column when present, otherwise its own text.
			// The values are joined with | so a single Contains check can find any of them.
			string shown = P.Run(() => string.Join("|", detail.Items.Cast<ListViewItem>().Select(i => i.SubItems.Count > 1 ? i.SubItems[1].Text : i.Text)));
			Assert.Contains("b.txt", shown);
			// Checking only the year keeps the test independent of how the full timestamp is
			// formatted.
			Assert.Contains(File.GetLastWriteTime(Path.Combine(a, "b.txt")).ToString("yyyy"), shown);
		}

		[Fact]
		public void FileAndDetailListsShowTheWriteTimeOnA24HourClock()
		{
			string a = FolderViewWindow.FolderWith("t.txt", "1");
			// An hour after noon is set, so a 12-hour clock would show a different hour than 19.
			File.SetLastWriteTime(Path.Combine(a, "t.txt"), new DateTime(2026, 12, 14, 19, 4, 27));
			FolderViewWindow.AddMount(_form, "evening", a);
			FolderViewWindow.Select(_form, "evening");
			ListView files = P.Run(() => (ListView)_form.Controls.Find("_lvFile", true)[0]);
			ListViewItem file = P.Run(() => files.Items.Cast<ListViewItem>().Single(i => i.Text == "t.txt"));
			// Column 2 of the file list holds the write time, with year, month and day separated
			// by slashes and a 24-hour time with seconds.
			Assert.Equal("2026/12/14 19:04:27", P.Run(() => file.SubItems[2].Text));

			P.Run(() => file.Selected = true);
			ListView detail = P.Run(() => (ListView)_form.Controls.Find("_lvDetail", true)[0]);
			// The detail row is found by its label text as it stands. Its second column must show
			// the same string as the file list.
			Assert.Equal("2026/12/14 19:04:27", P.Run(() => detail.Items.Cast<ListViewItem>().Single(i => i.Text == "最終更新日時").SubItems[1].Text));
		}

		[Fact]
		public void AddMountRefusesAnEmptyNameAndKeepsTheDialogOpen()
		{
			string a = FolderViewWindow.FolderWith("f.txt", "1");
			var adding = P.Post(() => _form.ExecuteCommand("_tsmiMountAdd"));
			CnAddMountForm dialog = P.WaitForForm<CnAddMountForm>();
			// Fill posts the OK click, so the refusal message box appears while this thread waits
			// for it on the next line.
			FolderViewWindow.Fill(dialog, "", a);
			FolderViewWindow.AnswerMessageBox(DialogResult.OK);
			// The dialog is still visible after the box is answered, which shows the empty name
			// was refused, not accepted.
			Assert.True(P.Run(() => dialog.Visible));
			P.Run(() => ((Button)dialog.Controls.Find("_btnCancel", true)[0]).PerformClick());
			// Cancel closes the dialog, which lets the posted add command return without adding a
			// mount.
			Assert.True(adding.AsyncWaitHandle.WaitOne(30000));
			Assert.Empty(FolderViewWindow.MountNames(_form));
		}

		[Fact]
		public void RenameMountInPlaceThenUndoAndRedoThroughEdit()
		{
			FolderViewWindow.AddMount(_form, "old", FolderViewWindow.FolderWith("f.txt", "1"));
			FolderViewWindow.Select(_form, "old");
			P.Run(() => _form.ExecuteCommand("_tsmiMountBeginRename"));
			TreeView tree = P.Run(() => (TreeView)_form.Controls.Find("_tvMount", true)[0]);
			P.Run(() =>
			{
				TextBox editor = RunningProgram.Find<TextBox>(tree);
				editor.Text = "new";
				// The edit box gets the new text, and EndEdit(false) commits it, as pressing Enter
				// would.
				tree.SelectedNode.EndEdit(false);
			});
			Assert.Equal(new[] { "new" }, FolderViewWindow.MountNames(_form));
			Assert.Equal(new[] { "new" }, FolderViewWindow.Document(_form).Mounts.Names);

			P.Run(() => _form.ExecuteCommand("_tsmiEditUndo"));
			Assert.Equal(new[] { "old" }, FolderViewWindow.MountNames(_form));
			Assert.Equal(new[] { "old" }, FolderViewWindow.Document(_form).Mounts.Names);
			P.Run(() => _form.ExecuteCommand("_tsmiEditRedo"));
			Assert.Equal(new[] { "new" }, FolderViewWindow.MountNames(_form));
			Assert.Equal(new[] { "new" }, FolderViewWindow.Document(_form).Mounts.Names);
		}

		[Fact]
		public void AddAndRemoveMountEachUndoneAndRedoneThroughEdit()
		{
			FolderViewWindow.AddMount(_form, "keep", FolderViewWindow.FolderWith("k.txt", "1"));
			FolderViewWindow.AddMount(_form, "gone", FolderViewWindow.FolderWith("g.txt", "1"));

			// Undo right after two adds removes only the latest one, so each add is its own undo
			// step.
			P.Run(() => _form.ExecuteCommand("_tsmiEditUndo"));
			Assert.Equal(new[] { "keep" }, FolderViewWindow.Document(_form).Mounts.Names);
			P.Run(() => _form.ExecuteCommand("_tsmiEditRedo"));
			Assert.Equal(new[] { "keep", "gone" }, FolderViewWindow.Document(_form).Mounts.Names);

			FolderViewWindow.Select(_form, "keep");
			// Remove asks for confirmation, so the command is posted and the box is answered Yes
			// from this thread. The tree is then polled until one mount is left.
			P.Post(() => _form.ExecuteCommand("_tsmiMountRemove"));
			FolderViewWindow.AnswerMessageBox(DialogResult.Yes);
			FolderViewWindow.WaitUntil(() => FolderViewWindow.MountNames(_form).Length == 1);
			Assert.Equal(new[] { "gone" }, FolderViewWindow.MountNames(_form));
			Assert.Equal(new[] { "gone" }, FolderViewWindow.Document(_form).Mounts.Names);

			// Undo puts the removed mount back at its former first position, not at the end.
			P.Run(() => _form.ExecuteCommand("_tsmiEditUndo"));
			Assert.Equal(new[] { "keep", "gone" }, FolderViewWindow.MountNames(_form));
			Assert.Equal(new[] { "keep", "gone" }, FolderViewWindow.Document(_form).Mounts.Names);
			P.Run(() => _form.ExecuteCommand("_tsmiEditRedo"));
			Assert.Equal(new[] { "gone" }, FolderViewWindow.Document(_form).Mounts.Names);
		}

		[Fact]
		public void DropMountOntoAnotherMovesItThenUndoAndRedo()
		{
			FolderViewWindow.AddMount(_form, "m1", FolderViewWindow.FolderWith("1.txt", "1"));
			FolderViewWindow.AddMount(_form, "m2", FolderViewWindow.FolderWith("2.txt", "1"));
			FolderViewWindow.AddMount(_form, "m3", FolderViewWindow.FolderWith("3.txt", "1"));
			// Dropping m3 onto m1 puts m3 before m1, so the order becomes m3, m1, m2.
			FolderViewWindow.Drop(_form, "m3", "m1");
			Assert.Equal(new[] { "m3", "m1", "m2" }, FolderViewWindow.MountNames(_form));
			Assert.Equal(new[] { "m3", "m1", "m2" }, FolderViewWindow.Document(_form).Mounts.Names);

			P.Run(() => _form.ExecuteCommand("_tsmiEditUndo"));
			Assert.Equal(new[] { "m1", "m2", "m3" }, FolderViewWindow.Document(_form).Mounts.Names);
			Assert.Equal(new[] { "m1", "m2", "m3" }, FolderViewWindow.MountNames(_form));
			P.Run(() => _form.ExecuteCommand("_tsmiEditRedo"));
			Assert.Equal(new[] { "m3", "m1", "m2" }, FolderViewWindow.MountNames(_form));
		}

		[Fact]
		public void SaveKeepsMountsForTheNextOpening()
		{
			string a = FolderViewWindow.FolderWith("1.txt", "1");
			string b = FolderViewWindow.FolderWith("2.txt", "1");
			FolderViewWindow.AddMount(_form, "one", a);
			FolderViewWindow.AddMount(_form, "two", b);
			// The mounts are saved before closing with No, so only what was saved reaches the next
			// opening.
			P.Run(() => _form.ExecuteCommand("_tsmiFileSave"));
			FolderViewWindow.Close(_form, DialogResult.No);

			CnFolderViewForm again = FolderViewWindow.Open();
			try
			{
				Assert.Equal(new[] { "one", "two" }, FolderViewWindow.MountNames(again));
				// The paths must match as well, so saving keeps each mount's folder along with its
				// name.
				Assert.Equal(new[] { a, b }, FolderViewWindow.Document(again).Mounts.Select(m => m.Path).ToArray());
			}
			finally
			{
				FolderViewWindow.Close(again, DialogResult.No);
			}
		}
	}

	/// <summary>Acts on the folder view window the way its menus, dialog and tree do.</summary>
	internal static class FolderViewWindow
	{
		private static RunningProgram P { get { return RunningProgram.Instance; } }

		public static string DocumentPath
		{
			// The configured path is read on the UI thread, and backslashes are turned into
			// forward slashes.
			get { return P.Run(() => CcConfigurationUtil.FolderView.DocumentSection.Path).Replace('\\', '/'); }
		}

		public static CnFolderViewForm Open()
		{
			// The View menu command opens the window, and WaitForForm returns the shown instance.
			P.Command("_tsmiViewFolderView");
			return P.WaitForForm<CnFolderViewForm>();
		}

		/// <summary>Closes the window; a save question (if any) gets the given answer.</summary>
		public static void Close(Form form, DialogResult answer)
		{
			// A window that is already closed or hidden is left alone, so Dispose after a test
			// that closed its window does nothing.
			if (P.Run(() => form.IsDisposed || !form.Visible))
			{
				return;
			}
			// Close is posted because a save question may block the UI thread in a modal box. The
			// wait ends when the close has finished or a message box has appeared.
			var closing = P.Post(form.Close);
			WaitUntil(() => closing.IsCompleted || P.Run(() => OpenMessageBox() != null));
			// A box is answered only while the close is still pending, so a window with nothing
			// unsaved closes without one.
			if (!closing.IsCompleted)
			{
				AnswerMessageBox(answer);
			}
			Assert.True(closing.AsyncWaitHandle.WaitOne(30000));
		}

		public static string FolderWith(params string[] nameThenText)
		{
			string dir = TestPaths.NewFolder();
			// Arguments are read in pairs of name then content; an odd count throws an
			// IndexOutOfRangeException on the last name.
			for (int i = 0; i < nameThenText.Length; i += 2)
			{
				File.WriteAllText(Path.Combine(dir, nameThenText[i]), nameThenText[i + 1]);
			}
			return dir;
		}

		public static void AddMount(CnFolderViewForm form, string name, string folder)
		{
			// The add command is posted because it shows the modal add dialog. Its result
			// completes once that dialog closes.
			var added = P.Post(() => form.ExecuteCommand("_tsmiMountAdd"));
			CnAddMountForm dialog = P.WaitForForm<CnAddMountForm>();
			// Fill posts the OK click and returns at once, so the wait on the next line covers the
			// dialog closing.
			Fill(dialog, name, folder);
			Assert.True(added.AsyncWaitHandle.WaitOne(30000));
		}

		public static void Fill(CnAddMountForm dialog, string name, string folder)
		{
			P.Post(() =>
			{
				// Controls are found by name through all descendants and the first match is used,
				// so each name must exist in the dialog.
				dialog.Controls.Find("_txtMountName", true)[0].Text = name;
				dialog.Controls.Find("_txtMountFolder", true)[0].Text = folder;
				((Button)dialog.Controls.Find("_btnOK", true)[0]).PerformClick();
			});
		}

		public static string[] MountNames(CnFolderViewForm form)
		{
			return P.Run(() =>
			{
				TreeView tree = (TreeView)form.Controls.Find("_tvMount", true)[0];
				// Mount names are the texts of the first root node's children, in display order.
				return tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
			});
		}

		public static InFolderViewDocument Document(CnFolderViewForm form)
		{
			// Document is a non-public instance property of the form, so it is read by reflection
			// on the UI thread.
			return P.Run(() => (InFolderViewDocument)typeof(CnFolderViewForm).GetProperty("Document", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form, null));
		}

		public static void Select(CnFolderViewForm form, string mount)
		{
			P.Run(() =>
			{
				TreeView tree = (TreeView)form.Controls.Find("_tvMount", true)[0];
				// Single throws if no mount has the name or several share it, so mount names
				// within a test must be unique.
				tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == mount);
			});
		}

		/// <summary>Drags mount source over mount target and drops it, as the mouse does (cursor on the target).</summary>
		public static void Drop(CnFolderViewForm form, string source, string target)
		{
			P.Run(() =>
			{
				TreeView tree = (TreeView)form.Controls.Find("_tvMount", true)[0];
				TreeNode from = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == source);
				TreeNode to = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == target);
				// The cursor is placed two pixels in from the target node's left edge at its
				// vertical middle. The point is converted to screen coordinates, the space that
				// Cursor.Position and DragEventArgs use.
				Cursor.Position = tree.PointToScreen(new System.Drawing.Point(to.Bounds.Left + 2, to.Bounds.Top + to.Bounds.Height / 2));
				// The drag data carries the dragged TreeNode object itself.
				DataObject data = new DataObject(from);
				MethodInfo raise = typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic);
				// OnDragDrop is protected, so it is invoked by reflection. The arguments allow
				// every effect, request Move and pass no key state.
				raise.Invoke(tree, new object[] { new DragEventArgs(data, 0, Cursor.Position.X, Cursor.Position.Y, DragDropEffects.All, DragDropEffects.Move) });
			});
		}

		public static Form OpenMessageBox()
		{
			// A message box is matched by its type name and visibility only, so any visible form
			// with that type name counts.
			return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
		}

		/// <summary>Waits for a message box and clicks its button with the given result.</summary>
		public static void AnswerMessageBox(DialogResult answer)
		{
			// WaitFor polls until the lambda returns non-null or 30 seconds pass; the box it finds
			// comes back as object, hence the cast.
			Form box = (Form)RunningProgram.WaitFor(() => P.Run(() => OpenMessageBox()), 30);
			P.Post(() =>
			{
				// The button whose DialogResult matches the answer is clicked. If there is none,
				// setting the form's DialogResult closes the modal box with that answer.
				Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == answer);
				if (button != null)
				{
					button.PerformClick();
				}
				else
				{
					box.DialogResult = answer;
				}
			});
			// Waits until the box is gone, so the next step cannot run while the box still blocks
			// the UI thread.
			WaitClosed(box);
		}

		public static void WaitClosed(Form form)
		{
			WaitUntil(() => P.Run(() => form.IsDisposed || !form.Visible));
		}

		public static void WaitUntil(Func<bool> condition)
		{
			// Adapts a bool condition to WaitFor by returning null until the condition holds, with
			// the same 30-second limit.
			RunningProgram.WaitFor(() => condition() ? (object)true : null, 30);
		}
	}
}
