/*
 * Drives the running binder program's windows from the test thread and checks both the palette
 * tree and the files written to disk. Commands that open a modal file dialog or message box are
 * posted, so the test thread stays free to find and answer that dialog by reflection; the test
 * then waits on the posted call's handle. Commands without dialogs go through Run or Command.
 * BinderDialogs finds forms by type name among the open forms and reads the tree as indented text.
 * Each test gets a fresh folder, and Dispose closes leftover windows and the binder so the shared
 * program starts the next test empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZENRIVAN.Solution.Common.Framework.UIs.ProjectProperties;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Forms;
using ZENRIVAN.Solution.Project.ProjectBinder.UIs.Palettes;

namespace ProjectBinder.Tests
{
	/// <summary>Answers the dialogs the binder jobs open, as a user would.</summary>
	internal static class BinderDialogs
	{
		/// <summary>
		/// Covers instance members of every visibility, so the lookups below reach private fields
		/// and handlers of the dialog forms.
		/// </summary>
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		/// <summary>Types path into the open file dialog (Mono's FileDialog form) and clicks its Open/Save button.</summary>
		public static void AnswerFileDialog(RunningProgram program, string path)
		{
			// Polls, with a limit of 30 passed to WaitFor, for a visible form whose type name is
			// DialogForm; each poll reads the open forms through program.Run.
			var form = (Form)RunningProgram.WaitFor(() => program.Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm")), 30);
			program.Run(() =>
			{
				// The dialog form's private owner field holds the FileDialog it shows; if any of
				// these private names differs, GetField or GetMethod returns null and this block
				// throws.
				var dialog = (FileDialog)form.GetType().GetField("owner", Any).GetValue(form);
				var name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog);
				name.Text = path;
				// Calls the open/save button handler directly with a null sender, so the dialog
				// closes with path as its answer and the posted command can go on.
				typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Any).Invoke(dialog, new object[] { null, EventArgs.Empty });
			});
		}

		/// <summary>Closes the next message box with answer and returns its text.</summary>
		public static string AnswerMessageBox(RunningProgram program, DialogResult answer)
		{
			// Same wait as for the file dialog, but for the message box form.
			var form = (Form)RunningProgram.WaitFor(() => program.Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm")), 30);
			return program.Run(() =>
			{
				// Joins every string field of the box with newlines, so callers assert with
				// Contains on the message without knowing which field holds it.
				string text = string.Join("\n", form.GetType().GetFields(Any).Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(form)));
				// Setting DialogResult closes the modal box, and the command that showed it
				// receives answer.
				form.DialogResult = answer;
				return text;
			});
		}

		/// <summary>
		/// The binder palette is searched for inside the main form on the program's thread.
		/// </summary>
		public static CpBinderPalette Palette(RunningProgram program)
		{
			return program.Run(() => RunningProgram.Find<CpBinderPalette>(program.MainForm));
		}

		/// <summary>
		/// The tree view that lists the binder, its projects and items lives inside the palette.
		/// </summary>
		public static TreeView Tree(RunningProgram program)
		{
			return program.Run(() => RunningProgram.Find<TreeView>(Palette(program)));
		}

		/// <summary>Selects the node whose text path (from the root) is given.</summary>
		public static void Select(RunningProgram program, params string[] texts)
		{
			// Both are read before the selection starts, so a failed step can show the whole tree
			// in its message.
			TreeView tree = Tree(program);
			string dump = Dump(program);
			program.Run(() =>
			{
				TreeNodeCollection nodes = tree.Nodes;
				TreeNode node = null;
				// Descends one level per text and takes the first node with exactly that text;
				// with no texts, node stays null and the selection is cleared.
				foreach (string text in texts)
				{
					node = nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == text);
					Assert.True(node != null, text + " not in:\n" + dump);
					nodes = node.Nodes;
				}
				// Palette and main-window commands act on this selected node.
				tree.SelectedNode = node;
			});
		}

		/// <summary>
		/// Gives one line per node, two spaces of indent per depth, then the node type in brackets;
		/// an empty tree gives an empty string, which tests use to check that the binder is closed.
		/// </summary>
		public static string Dump(RunningProgram program)
		{
			TreeView tree = Tree(program);
			return program.Run(() =>
			{
				var lines = new System.Collections.Generic.List<string>();
				// Declared as null first so the lambda can call itself for each child collection.
				Action<TreeNodeCollection, int> walk = null;
				walk = (nodes, depth) =>
				{
					foreach (TreeNode n in nodes)
					{
						lines.Add(new string(' ', depth * 2) + n.Text + " [" + n.GetType().Name + "]");
						walk(n.Nodes, depth + 1);
					}
				};
				walk(tree.Nodes, 0);
				return string.Join("\n", lines);
			});
		}
	}

	/// <summary>Binder, project and item jobs from the main window's File and Project menus and the palette's context menu.</summary>
	[Collection("program")]
	public class BinderJobTests : IDisposable
	{
		/// <summary>
		/// Start of the message shown when a binder lists a project file that is gone from disk.
		/// </summary>
		private const string ProjectsDeleted = "以下のプロジェクトファイルが存在しません。";

		/// <summary>
		/// The program instance is shared by the whole collection, while each test instance makes a
		/// folder of its own, so files from different tests never meet.
		/// </summary>
		private readonly RunningProgram _p = RunningProgram.Instance;
		private readonly string _dir = TestPaths.NewFolder();

		/// <summary>Clicks a main-window command that opens a file dialog and answers it with path.</summary>
		private void CommandWithFile(string key, string path)
		{
			// Posted, not run, because the command blocks in the file dialog until it is answered;
			// the handle then proves the command ended within 30 seconds.
			IAsyncResult done = _p.Post(() => _p.MainForm.ExecuteCommand(key));
			BinderDialogs.AnswerFileDialog(_p, path);
			Assert.True(done.AsyncWaitHandle.WaitOne(30000));
		}

		/// <summary>Runs a palette (context menu) command.</summary>
		private void PaletteCommand(string key)
		{
			var palette = BinderDialogs.Palette(_p);
			_p.Run(() => palette.ExecuteCommand(key));
		}

		/// <summary>New binder B with projects P1 and P2 (File > New binder, File > Add project > New project).</summary>
		private string NewBinderWithTwoProjects()
		{
			// The returned path shows that the binder is written into a folder named after it, and
			// later reads of B/P1/P1.project show that each project gets its own folder as well.
			CommandWithFile("_tsmiFileNewBinder", Path.Combine(_dir, "B.binder"));
			CommandWithFile("_tsmiFileAddNewProject", Path.Combine(_dir, "B", "P1.project"));
			CommandWithFile("_tsmiFileAddNewProject", Path.Combine(_dir, "B", "P2.project"));
			return Path.Combine(_dir, "B", "B.binder");
		}

		private string Tree()
		{
			return BinderDialogs.Dump(_p);
		}

		/// <summary>Renames the selected node in place: begin rename (context menu), type, Enter.</summary>
		private void Rename(string beginKey, string name)
		{
			PaletteCommand(beginKey);
			TreeView tree = BinderDialogs.Tree(_p);
			// Begin rename opens the tree's in-place edit box, so the text is typed only once that
			// box is visible; EndEdit(false) commits the text rather than cancelling it.
			var box = (TextBox)RunningProgram.WaitFor(() => _p.Run(() => tree.Controls.OfType<TextBox>().FirstOrDefault(t => t.Visible)), 30);
			_p.Run(() => box.Text = name);
			_p.Run(() => tree.SelectedNode.EndEdit(false));
		}

		public void Dispose()
		{
			// The list is built on the program's thread first; windows left open by a test are
			// closed before the binder so none of them stays in front for the next test.
			foreach (Form form in _p.Run(() => Application.OpenForms.Cast<Form>().Where(f => f != _p.MainForm && f.Visible).ToList()))
			{
				_p.Run(() => form.Close());
			}
			_p.Command("_tsmiFileCloseBinder");
		}

		[Fact]
		public void NewBinderSaveAsSaveAllCloseAndOpenBinder()
		{
			string binder = NewBinderWithTwoProjects();
			Assert.Equal("バインダ 'B' [CcBinderNode]\n  プロジェクト 'P1' [CcProjectNode]\n  プロジェクト 'P2' [CcProjectNode]", Tree());
			BinderDialogs.Select(_p, "バインダ 'B'", "プロジェクト 'P1'");
			// The index item added here appears as NewIndex1 after the reopen below, which shows
			// that save all wrote the project file.
			_p.Command("_tsmiFileAddIndexItem");

			BinderDialogs.Select(_p, "バインダ 'B'");
			CommandWithFile("_tsmiFileSaveAs", Path.Combine(_dir, "B", "C.binder"));
			_p.Command("_tsmiFileSaveAll");
			// Project paths are stored relative to the binder file, one folder per project.
			string saved = File.ReadAllText(Path.Combine(_dir, "B", "C.binder"));
			Assert.Contains("P1\\P1.project", saved);
			Assert.Contains("P2\\P2.project", saved);

			_p.Command("_tsmiFileCloseBinder");
			Assert.Equal("", Tree());

			CommandWithFile("_tsmiFileOpenBinder", Path.Combine(_dir, "B", "C.binder"));
			Assert.Equal("バインダ 'C' [CcBinderNode]\n  プロジェクト 'P1' [CcProjectNode]\n    NewIndex1 [CcIndexItemNode]\n  プロジェクト 'P2' [CcProjectNode]", Tree());

			// A project file gone from disk: opening says so and keeps the project listed, invalid.
			_p.Command("_tsmiFileCloseBinder");
			File.Delete(Path.Combine(_dir, "B", "P2", "P2.project"));
			// Posted because the missing project raises a message box after the file dialog
			// closes, and the box has to be answered before the command can finish.
			IAsyncResult done = _p.Post(() => _p.MainForm.ExecuteCommand("_tsmiFileOpenBinder"));
			BinderDialogs.AnswerFileDialog(_p, binder);
			Assert.Contains(ProjectsDeleted, BinderDialogs.AnswerMessageBox(_p, DialogResult.OK));
			Assert.True(done.AsyncWaitHandle.WaitOne(30000));
			BinderDialogs.Select(_p, "バインダ 'B'", "プロジェクト 'P2'");
			// The missing project stays in the tree but is not a valid project node.
			Assert.False(_p.Run(() => BinderDialogs.Palette(_p).IsSelectedValidProjectNode));
		}

		[Fact]
		public void AddNewAndExistingProjectAndRemoveProject()
		{
			string binder = NewBinderWithTwoProjects();
			BinderDialogs.Select(_p, "バインダ 'B'", "プロジェクト 'P2'");
			_p.Command("_tsmiFileRemoveProject");
			Assert.Equal("バインダ 'B' [CcBinderNode]\n  プロジェクト 'P1' [CcProjectNode]", Tree());
			// Removing a project rewrites the binder file at once, with no save command in
			// between.
			Assert.DoesNotContain("P2.project", File.ReadAllText(binder));

			CommandWithFile("_tsmiFileAddExistingProject", Path.Combine(_dir, "B", "P2", "P2.project"));
			Assert.Equal("バインダ 'B' [CcBinderNode]\n  プロジェクト 'P1' [CcProjectNode]\n  プロジェクト 'P2' [CcProjectNode]", Tree());
			Assert.Contains("P2\\P2.project", File.ReadAllText(binder));

			// A project already in the binder is refused, not listed twice.
			IAsyncResult done = _p.Post(() => _p.MainForm.ExecuteCommand("_tsmiFileAddExistingProject"));
			BinderDialogs.AnswerFileDialog(_p, Path.Combine(_dir, "B", "P1", "P1.project"));
			// Adding a project the binder already holds shows this message and leaves the tree as
			// it was.
			Assert.Contains("バインダに存在します", BinderDialogs.AnswerMessageBox(_p, DialogResult.OK));
			Assert.True(done.AsyncWaitHandle.WaitOne(30000));
			Assert.Equal("バインダ 'B' [CcBinderNode]\n  プロジェクト 'P1' [CcProjectNode]\n  プロジェクト 'P2' [CcProjectNode]", Tree());
		}

		[Fact]
		public void RenameBinderProjectAndHeadingInPlace()
		{
			NewBinderWithTwoProjects();
			BinderDialogs.Select(_p, "バインダ 'B'", "プロジェクト 'P1'");
			_p.Command("_tsmiFileAddIndexItem");

			BinderDialogs.Select(_p, "バインダ 'B'");
			// Each later selection uses the new names, since a rename changes the node text.
			Rename("_tsmiContextBinderBeginRename", "R");
			BinderDialogs.Select(_p, "バインダ 'R'", "プロジェクト 'P1'");
			Rename("_tsmiContextProjectBeginRename", "Q1");
			BinderDialogs.Select(_p, "バインダ 'R'", "プロジェクト 'Q1'", "NewIndex1");
			Rename("_tsmiContextIndexBeginRename", "Docs");
			// P2 is listed before Q1 here, so the projects are put back in name order after a
			// rename.
			Assert.Equal("バインダ 'R' [CcBinderNode]\n  プロジェクト 'P2' [CcProjectNode]\n  プロジェクト 'Q1' [CcProjectNode]\n    Docs [CcIndexItemNode]", Tree());
			// The binder file is renamed along with the node; the failure message lists every file
			// under the test folder.
			Assert.False(File.Exists(Path.Combine(_dir, "B", "B.binder")), string.Join(",", Directory.GetFiles(_dir, "*", SearchOption.AllDirectories)));
			Assert.Contains("P1\\Q1.project", File.ReadAllText(Path.Combine(_dir, "B", "R.binder")));
			Assert.Contains("index=\"Docs\"", File.ReadAllText(Path.Combine(_dir, "B", "P1", "Q1.project")));

			// A project whose file does not load keeps that file when renamed: it is moved to the new name.
			_p.Command("_tsmiFileCloseBinder");
			// A project file holding only x does not load, so the reopen shows a message box,
			// answered with OK.
			File.WriteAllText(Path.Combine(_dir, "B", "P2", "P2.project"), "x");
			IAsyncResult done = _p.Post(() => _p.MainForm.ExecuteCommand("_tsmiFileOpenBinder"));
			BinderDialogs.AnswerFileDialog(_p, Path.Combine(_dir, "B", "R.binder"));
			BinderDialogs.AnswerMessageBox(_p, DialogResult.OK);
			Assert.True(done.AsyncWaitHandle.WaitOne(30000));
			BinderDialogs.Select(_p, "バインダ 'R'", "プロジェクト 'P2'");
			Rename("_tsmiContextProjectBeginRename", "Q2");
			// The rename moves the file to the new name and keeps its content.
			Assert.Equal("x", File.ReadAllText(Path.Combine(_dir, "B", "P2", "Q2.project")));
		}

		[Fact]
		public void RenameToAnEmptyNameIsRefusedAndTheEditBoxOpensAgainForANewName()
		{
			NewBinderWithTwoProjects();
			BinderDialogs.Select(_p, "バインダ 'B'", "プロジェクト 'P2'");
			PaletteCommand("_tsmiContextProjectBeginRename");
			TreeView tree = BinderDialogs.Tree(_p);
			var box = (TextBox)RunningProgram.WaitFor(() => _p.Run(() => tree.Controls.OfType<TextBox>().FirstOrDefault(t => t.Visible)), 30);
			_p.Run(() => box.Text = "");
			// Posted because an empty name raises a message box that blocks EndEdit until it is
			// answered.
			IAsyncResult done = _p.Post(() => tree.SelectedNode.EndEdit(false));
			Assert.Contains("名前を入力して下さい。", BinderDialogs.AnswerMessageBox(_p, DialogResult.OK));
			Assert.True(done.AsyncWaitHandle.WaitOne(30000));
			Assert.True(File.Exists(Path.Combine(_dir, "B", "P2", "P2.project")));

			// The refused node is in label edit again, and a new name then renames it.
			RunningProgram.WaitFor(() => _p.Run(() => tree.SelectedNode.IsEditing && box.Visible ? (object)true : null), 30);
			_p.Run(() => box.Text = "Q2");
			_p.Run(() => tree.SelectedNode.EndEdit(false));
			Assert.Equal("バインダ 'B' [CcBinderNode]\n  プロジェクト 'P1' [CcProjectNode]\n  プロジェクト 'Q2' [CcProjectNode]", Tree());
			Assert.Contains("P2\\Q2.project", File.ReadAllText(Path.Combine(_dir, "B", "B.binder")));
		}

		[Fact]
		public void AddRemoveDuplicateDeleteAndRenameItems()
		{
			NewBinderWithTwoProjects();
			string notes = Path.Combine(_dir, "notes.txt");
			File.WriteAllText(notes, "notes");
			string chart = Path.Combine(_dir, "B", "P1", "G.gantt");
			BinderDialogs.Select(_p, "バインダ 'B'", "プロジェクト 'P1'");
			_p.Command("_tsmiFileAddIndexItem");
			BinderDialogs.Select(_p, "バインダ 'B'", "プロジェクト 'P1'", "NewIndex1");
			// The notes file lies outside the binder folder, so it is added as an external item,
			// stored further down with a relative path.
			CommandWithFile("_tsmiFileAddExternalFileItem", notes);
			BinderDialogs.Select(_p, "バインダ 'B'", "プロジェクト 'P1'");
			CommandWithFile("_tsmiFileAddNewGanttChart", chart);
			BinderDialogs.Select(_p, "バインダ 'B'", "プロジェクト 'P2'");
			// The chart made under P1 is also added to P2 as an existing chart, so two items point
			// at one file.
			CommandWithFile("_tsmiFileAddExistingGanttChart", chart);
			Assert.True(File.Exists(chart));

			BinderDialogs.Select(_p, "バインダ 'B'", "プロジェクト 'P1'", "G.gantt");
			PaletteCommand("_tsmiContextFileDuplicateFileItem");
			// Duplicating names the copy with this prefix, and renaming the copy creates H.gantt
			// on disk.
			BinderDialogs.Select(_p, "バインダ 'B'", "プロジェクト 'P1'", "複製 (1) ～ G.gantt");
			Rename("_tsmiContextFileBeginRename", "H.gantt");
			Assert.True(File.Exists(Path.Combine(_dir, "B", "P1", "H.gantt")));
			BinderDialogs.Select(_p, "バインダ 'B'", "プロジェクト 'P1'", "H.gantt");
			// Posted because delete asks for a Yes confirmation before it removes the file from
			// disk.
			IAsyncResult done = _p.Post(() => BinderDialogs.Palette(_p).ExecuteCommand("_tsmiContextFileDeleteFileItem"));
			BinderDialogs.AnswerMessageBox(_p, DialogResult.Yes);
			Assert.True(done.AsyncWaitHandle.WaitOne(30000));
			Assert.False(File.Exists(Path.Combine(_dir, "B", "P1", "H.gantt")));
			BinderDialogs.Select(_p, "バインダ 'B'", "プロジェクト 'P2'", "G.gantt");
			// Removing P2's item drops only the reference; the shared chart file stays for P1.
			_p.Command("_tsmiFileRemoveItem");
			Assert.True(File.Exists(chart));
			Assert.Equal("バインダ 'B' [CcBinderNode]\n  プロジェクト 'P1' [CcProjectNode]\n    NewIndex1 [CcIndexItemNode]\n      notes.txt [CcExternalFileItemNode]\n    G.gantt [CcInternalFileItemNode]\n  プロジェクト 'P2' [CcProjectNode]", Tree());
			string project = File.ReadAllText(Path.Combine(_dir, "B", "P1", "P1.project"));
			Assert.Contains("<Item index=\"NewIndex1\" id=\"External\" path=\"..\\..\\notes.txt\" />", project);
			// An item placed straight under the project is stored with an empty index attribute.
			Assert.Contains("<Item index=\"\" id=\"GanttChart\" path=\"G.gantt\" />", project);
			Assert.DoesNotContain("G.gantt", File.ReadAllText(Path.Combine(_dir, "B", "P2", "P2.project")));

			// Opening an external file item whose file is gone says so.
			File.Delete(notes);
			BinderDialogs.Select(_p, "バインダ 'B'", "プロジェクト 'P1'", "NewIndex1", "notes.txt");
			done = _p.Post(() => BinderDialogs.Palette(_p).ExecuteCommand("PALETTE_COMMAND_KEY_SHOW_FILE_ITEM_FORM"));
			Assert.Contains("以下の外部ファイルが存在しません。", BinderDialogs.AnswerMessageBox(_p, DialogResult.OK));
			Assert.True(done.AsyncWaitHandle.WaitOne(30000));
		}

		[Fact]
		public void DoubleClickOnGanttChartItemOpensItsWindow()
		{
			NewBinderWithTwoProjects();
			BinderDialogs.Select(_p, "バインダ 'B'", "プロジェクト 'P2'");
			CommandWithFile("_tsmiFileAddNewGanttChart", Path.Combine(_dir, "B", "P2", "G.gantt"));
			BinderDialogs.Select(_p, "バインダ 'B'", "プロジェクト 'P2'", "G.gantt");
			// Not waited on, because the chart window stays open; the short sleep gives any other
			// window time to appear before the count of visible forms is checked.
			_p.Post(() => BinderDialogs.Palette(_p).ExecuteCommand("PALETTE_COMMAND_KEY_SHOW_FILE_ITEM_FORM"));
			var window = _p.WaitForForm<CnGanttChartForm>();
			System.Threading.Thread.Sleep(500);
			Assert.Equal(new[] { "CnGanttChartForm", "CpMainForm" }, _p.Run(() => Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(f => f.GetType().Name).OrderBy(n => n).ToArray()));
			// The chart window opens as an MDI child of the main window.
			Assert.Same(_p.MainForm, _p.Run(() => window.MdiParent));
		}

		[Fact]
		public void ProjectPropertyPagesAreKeptAfterSaveAndReopen()
		{
			string binder = NewBinderWithTwoProjects();
			BinderDialogs.Select(_p, "バインダ 'B'", "プロジェクト 'P1'");
			var done = _p.Post(() => _p.MainForm.ExecuteCommand("_tsmiProjectProperty"));
			var form = _p.WaitForForm<CcProjectPropertyForm>();
			_p.Run(() =>
			{
				// Pages are chosen by the Tag of the index node, not by its text.
				Page(form, "[基本]");
				Find<TextBox>(form, "_txtName").Text = "Alpha";
				Find<TextBox>(form, "_txtDescription").Text = "first";
				Page(form, "[休日]");
				var calendar = Find<MonthCalendar>(form, "_mcHoliday");
				var clickDate = typeof(MonthCalendar).GetMethod("OnDateSelected", BindingFlags.Instance | BindingFlags.NonPublic);
				// The calendar's protected date handler is called by reflection, as a click on
				// each day would; the reopen below shows both days kept as bolded holidays.
				clickDate.Invoke(calendar, new object[] { new DateRangeEventArgs(new DateTime(2027, 1, 4), new DateTime(2027, 1, 4)) });
				clickDate.Invoke(calendar, new object[] { new DateRangeEventArgs(new DateTime(2027, 1, 5), new DateTime(2027, 1, 5)) });
				Page(form, "[メンバー]");
				var grid = Find<DataGridView>(form, "_dgvMember");
				grid.Rows.Add("Sato", "PM");
				grid.Rows.Add("Kato", "Dev");
				Page(form, "[メモ]");
				Find<TextBox>(form, "_txtMemo").Text = "memo";
				Find<Button>(form, "_btnOk").PerformClick();
			});
			Assert.True(done.AsyncWaitHandle.WaitOne(30000));
			_p.Command("_tsmiFileCloseBinder");
			CommandWithFile("_tsmiFileOpenBinder", binder);

			BinderDialogs.Select(_p, "バインダ 'B'", "プロジェクト 'P1'");
			done = _p.Post(() => _p.MainForm.ExecuteCommand("_tsmiProjectProperty"));
			form = _p.WaitForForm<CcProjectPropertyForm>();
			_p.Run(() =>
			{
				Page(form, "[基本]");
				Assert.Equal("Alpha", Find<TextBox>(form, "_txtName").Text);
				Assert.Equal("first", Find<TextBox>(form, "_txtDescription").Text);
				Page(form, "[休日]");
				Assert.Equal(new[] { new DateTime(2027, 1, 4), new DateTime(2027, 1, 5) }, Find<MonthCalendar>(form, "_mcHoliday").BoldedDates.OrderBy(d => d).ToArray());
				Page(form, "[メンバー]");
				var grid = Find<DataGridView>(form, "_dgvMember");
				// The grid's trailing new-entry row is skipped so only the added members are
				// compared.
				Assert.Equal(new[] { "Sato/PM", "Kato/Dev" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value + "/" + r.Cells[1].Value).ToArray());
				Page(form, "[メモ]");
				Assert.Equal("memo", Find<TextBox>(form, "_txtMemo").Text);
				Find<Button>(form, "_btnCancel").PerformClick();
			});
			Assert.True(done.AsyncWaitHandle.WaitOne(30000));
			// P2 was never edited and still has an empty member list, so property pages are stored
			// per project.
			Assert.Contains("<Members />", File.ReadAllText(Path.Combine(_dir, "B", "P2", "P2.project")));
		}

		/// <summary>
		/// Searches every nested control; Single throws when no control or more than one has that
		/// name.
		/// </summary>
		private static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true).Single();
		}

		/// <summary>Clicks a page in the property dialog's index.</summary>
		private static void Page(Form form, string key)
		{
			var index = Find<TreeView>(form, "_tvIndex");
			// First throws if no index node carries that key as its Tag.
			index.SelectedNode = index.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == key);
		}
	}
}
