/*
 * Drives the running program the way a user would, to test the Gantt chart window. ChartWindow
 * makes a new binder, project and chart in a fresh folder, answering each save dialog, and then
 * opens the chart from the binder palette. It offers menu commands, row selection, mouse drags
 * sent through the protected mouse methods, and closing that answers any save prompt. Commands
 * that open a modal dialog are started with Post, the dialog is answered, and then the posted call
 * is awaited. Every test opens its own window and calls End in finally. Points on bars come from
 * the bars' own hit tests after a paint.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Forms;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using ZENRIVAN.Solution.Project.ProjectBinder.UIs.Palettes;

namespace ProjectBinder.Tests
{
	/// <summary>A Gantt chart window opened as the binder palette opens a Gantt chart item (double-click).</summary>
	internal sealed class ChartWindow
	{
		/// <summary>
		/// This is replaced on every Reopen, because closing disposes the old chart form.
		/// </summary>
		public CnGanttChartForm Form;
		public string Path;
		public CpBinderPalette Palette;
		static readonly RunningProgram P = RunningProgram.Instance;

		/// <summary>File > New binder, add new project, add new Gantt chart (save dialogs answered), then the item opened as on double-click.</summary>
		public static ChartWindow Open()
		{
			var w = new ChartWindow();
			string dir = TestPaths.NewFolder();
			// The palette is looked up under the main form once. Reopen uses it later to open the
			// chart item again.
			P.Run(() => w.Palette = RunningProgram.Find<CpBinderPalette>(P.MainForm));
			Answer("_tsmiFileNewBinder", System.IO.Path.Combine(dir, "b.binder"));
			Answer("_tsmiFileAddNewProject", System.IO.Path.Combine(dir, "p.project"));
			// Only the chart's path is kept. The binder and project files exist only to hold the
			// chart item.
			w.Path = System.IO.Path.Combine(dir, "g.gantt");
			Answer("_tsmiFileAddNewGanttChart", w.Path);
			w.Reopen();
			return w;
		}

		/// <summary>Starts a main-window command and types the file name into the save dialog it opens.</summary>
		static void Answer(string key, string path)
		{
			// The command is posted rather than run, because it waits in its save dialog until
			// AnswerFileDialog fills the dialog in. The 30-second wait then confirms that the
			// command returned.
			var done = P.Post(() => P.MainForm.ExecuteCommand(key));
			BinderDialogs.AnswerFileDialog(P, path);
			Assert.True(done.AsyncWaitHandle.WaitOne(30000));
		}

		/// <summary>Reopens the item from the palette (the file item node stays selected).</summary>
		public void Reopen()
		{
			// The palette command acts on its selected node, which is the new chart item, so the
			// same chart opens each time.
			P.Run(() => Palette.ExecuteCommand("PALETTE_COMMAND_KEY_SHOW_FILE_ITEM_FORM"));
			Form = P.WaitForForm<CnGanttChartForm>();
		}

		/// <summary>
		/// The chart is looked up from the current Form on each access, so it follows the new form
		/// after a Reopen.
		/// </summary>
		public CnGanttChart Chart { get { return RunningProgram.Find<CnGanttChart>(Form); } }
		public InGanttChartDocument Doc { get { return (InGanttChartDocument)Form.Document; } }
		public InCurrent Current { get { return Doc.Current; } }

		public void Cmd(string key) { P.Run(() => Form.ExecuteCommand(key)); }

		public void Select(int task, int column = 1)
		{
			// Column 1 is the default column, the name column used throughout these tests. The
			// assertion reads -1 when the chart has no active task, so a selection that did not
			// take fails here rather than in a later command.
			P.Run(() => { var panel = Chart.WbsGrid.BodyPanel; panel.ActiveCell = panel.Rows[task].Cells[column]; });
			Assert.Equal(task, P.Run(() => Chart.IsExistsActiveTask ? Chart.ActiveTaskIndex : -1));
		}

		/// <summary>A left-button press, drag and release on the bar grid's body panel (grid points), as the mouse tools get them.</summary>
		public void Drag(System.Drawing.PointF from, System.Drawing.PointF to)
		{
			P.Run(() =>
			{
				Form.Activate();
				var panel = Chart.BarGrid.BodyPanel;
				var control = (Control)panel;
				// Grid points are rounded and converted to the panel's client pixels, as a real
				// mouse would report them. For example, from (100,20) to (140,20) gives a press at
				// (100,20), moves to (120,20) and (140,20), and a release at (140,20).
				var a = panel.ConvertPointToClient(System.Drawing.Point.Round(from));
				var b = panel.ConvertPointToClient(System.Drawing.Point.Round(to));
				Mouse(control, "OnMouseDown", a);
				// A midway move comes before the final move, so a tool sees the drag in progress
				// before the pointer reaches its end.
				Mouse(control, "OnMouseMove", new System.Drawing.Point((a.X + b.X) / 2, (a.Y + b.Y) / 2));
				Mouse(control, "OnMouseMove", b);
				Mouse(control, "OnMouseUp", b);
			});
		}

		static void Mouse(Control control, string name, System.Drawing.Point p)
		{
			// The event arguments are a left button, one click and zero wheel delta. Each call
			// goes through the control's protected On-method, so the panel's own handlers run.
			typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
		}

		/// <summary>Closes the window (changes discarded) and the binder the test opened.</summary>
		public void End()
		{
			Close();
			P.Command("_tsmiFileCloseBinder");
		}

		/// <summary>Closes the window; a save prompt is answered with the given button (No: discard).</summary>
		public void Close(DialogResult answer = DialogResult.No)
		{
			// The close is posted and not awaited, because a save prompt blocks it. The loop polls
			// every 100 ms for that prompt until the posted close has completed. An already
			// disposed form is left alone.
			var done = P.Post(() => { if (!Form.IsDisposed) { Form.Close(); } });
			while (!done.IsCompleted)
			{
				var box = P.Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible));
				if (box != null)
				{
					// The button is matched by its text, with '&' removed, against the
					// DialogResult name, such as "No" or "Cancel". First throws if the prompt has
					// no such button.
					P.Run(() => box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == answer.ToString()).PerformClick());
				}
				System.Threading.Thread.Sleep(100);
			}
		}
	}

	[Collection("program")]
	public class GanttChartTests
	{
		static readonly RunningProgram P = RunningProgram.Instance;

		/// <summary>
		/// Tasks are counted through the document's current data, not through the grid, so the
		/// assertions check the model.
		/// </summary>
		static int Count(ChartWindow w) { return P.Run(() => w.Current.Tasks.Count); }
		static InTask Task(ChartWindow w, int i) { return P.Run(() => w.Current.Tasks[i]); }

		[Fact]
		public void TasksAddInsertRemoveLevelAndCellEditWithUndoRedo()
		{
			var w = ChartWindow.Open();
			try
			{
				w.Cmd("_tsmiTaskAdd");
				w.Cmd("_tsmiTaskAdd");
				w.Cmd("_tsmiTaskAdd");
				Assert.Equal(3, Count(w));
				// The bar grid gets one row per task, just like the task list.
				Assert.Equal(3, P.Run(() => w.Chart.BarGrid.BodyPanel.Rows.Count));
				w.Cmd("_tsmiEditUndo");
				Assert.Equal(2, Count(w));
				w.Cmd("_tsmiEditRedo");
				Assert.Equal(3, Count(w));

				// insert before the second task, then remove it again
				w.Select(1);
				// Insert adds a task at the selected row, 1. The row is selected again before
				// Remove, so the inserted task is the one removed.
				w.Cmd("_tsmiTaskInsert");
				Assert.Equal(4, Count(w));
				w.Select(1);
				w.Cmd("_tsmiTaskRemove");
				Assert.Equal(3, Count(w));
				w.Cmd("_tsmiEditUndo");
				Assert.Equal(4, Count(w));
				w.Cmd("_tsmiEditRedo");
				Assert.Equal(3, Count(w));

				// level down the second task under the first: the first becomes a group
				w.Select(1);
				// Task 1 becomes a child of task 0 at level 1, which turns task 0's plan into a
				// group. Undo must reverse both changes.
				w.Cmd("_tsmiTaskLevelDown");
				Assert.Equal(1, P.Run(() => Task(w, 1).Level));
				Assert.True(P.Run(() => Task(w, 0).Bar.Plan.IsGroup));
				w.Cmd("_tsmiEditUndo");
				Assert.Equal(0, P.Run(() => Task(w, 1).Level));
				Assert.False(P.Run(() => Task(w, 0).Bar.Plan.IsGroup));
				w.Cmd("_tsmiEditRedo");
				Assert.Equal(1, P.Run(() => Task(w, 1).Level));
				// a click on the group's expander collapses it: its child is hidden
				P.Run(() =>
				{
					// The panel is painted first, so the expander's shape has its place before the
					// hit test.
					var panel = w.Chart.WbsGrid.BodyPanel;
					((Control)panel).Refresh();
					var expander = panel.Rows[0].Cells[1].Expander;
					var control = (Control)panel;
					// Pixels in the top 40 rows are scanned left to right, then row by row, for
					// the first one inside the expander. With width 300, k = 305 gives (5,1).
					// First throws if the expander is not in those rows.
					var at = Enumerable.Range(0, control.Width * 40).Select(k => new System.Drawing.Point(k % control.Width, k / control.Width)).First(q => expander.ContainsPointInShape(q));
					typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
					typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
				});
				Assert.False(P.Run(() => Task(w, 1).IsVisibled));
				// Collapsing is recorded for undo, so Undo shows the child again.
				w.Cmd("_tsmiEditUndo");
				Assert.True(P.Run(() => Task(w, 1).IsVisibled));
				w.Select(1);
				w.Cmd("_tsmiTaskLevelUp");
				Assert.Equal(0, P.Run(() => Task(w, 1).Level));

				// the first task has no parent candidate: level down changes nothing
				w.Select(0);
				w.Cmd("_tsmiTaskLevelDown");
				Assert.Equal(0, P.Run(() => Task(w, 0).Level));

				// task name typed into the WBS cell (column 1 = name)
				P.Run(() => { w.Chart.WbsGrid.BodyPanel.Rows[2].Cells[1].Value = "設計"; });
				Assert.Equal("設計", P.Run(() => Task(w, 2).Wbs.Name));
				w.Cmd("_tsmiEditUndo");
				// Undo must bring back the name the task had before, whatever that was.
				Assert.NotEqual("設計", P.Run(() => Task(w, 2).Wbs.Name));
				w.Cmd("_tsmiEditRedo");
				Assert.Equal("設計", P.Run(() => Task(w, 2).Wbs.Name));
				// assignee typed into the WBS cell (column 2 = member)
				P.Run(() => { w.Chart.WbsGrid.BodyPanel.Rows[2].Cells[2].Value = "山田"; });
				Assert.Equal("山田", P.Run(() => Task(w, 2).Wbs.Member));
				w.Cmd("_tsmiEditUndo");
				// After Undo the member may be null or empty, so both are read as "". The tab
				// keeps its " *" mark because the chart was never saved.
				Assert.Equal("", P.Run(() => Task(w, 2).Wbs.Member ?? ""));
				Assert.EndsWith(" *", P.Run(() => w.Form.TabText));

				// member picked from the project's members in the member cell's list, Return ends the edit
				P.Run(() =>
				{
					// Two members are added straight to the form's project document. The member
					// cell's list is expected to offer them in this order.
					foreach (var name in new[] { "佐藤", "加藤" })
					{
						var member = new ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments.CcMember();
						member.Name = name;
						w.Form.ProjectDocument.Property.Members.Add(member);
					}
				});
				w.Select(2, 2);
				P.Run(() =>
				{
					// Starting the edit creates a ComboBox among the panel's child controls.
					// Single fails if there is none, or more than one.
					w.Chart.WbsGrid.BodyPanel.BeginEditActiveCell();
					var editor = AllControls((Control)w.Chart.WbsGrid.BodyPanel).OfType<ComboBox>().Single();
					Assert.Equal(new[] { "佐藤", "加藤" }, editor.Items.Cast<string>().ToArray());
					editor.SelectedIndex = 1;
					// Return is sent through ProcessDialogKey, as the keyboard would send it. This
					// commits the second entry and ends the edit.
					typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { Keys.Return });
				});
				Assert.Equal("加藤", P.Run(() => Task(w, 2).Wbs.Member));
				// When the edit ends, its ComboBox is removed from the panel.
				Assert.Empty(P.Run(() => AllControls((Control)w.Chart.WbsGrid.BodyPanel).OfType<ComboBox>().ToArray()));
				w.Cmd("_tsmiEditUndo");
				Assert.Equal("", P.Run(() => Task(w, 2).Wbs.Member ?? ""));
			}
			finally { w.End(); }
		}

		[Fact]
		public void MilestoneModeAndDisplayPeriodWithUndoRedo()
		{
			var w = ChartWindow.Open();
			try
			{
				w.Cmd("_tsmiTaskAdd");
				w.Cmd("_tsmiTaskAdd");
				w.Select(1);
				w.Cmd("_tsmiTaskMilestone");
				Assert.True(P.Run(() => Task(w, 1).Bar.Plan.IsMilestone));
				// A milestone has the same start and end date.
				Assert.Equal(P.Run(() => Task(w, 1).Bar.Plan.StartDate), P.Run(() => Task(w, 1).Bar.Plan.EndDate));
				w.Cmd("_tsmiEditUndo");
				Assert.False(P.Run(() => Task(w, 1).Bar.Plan.IsMilestone));
				w.Cmd("_tsmiEditRedo");
				Assert.True(P.Run(() => Task(w, 1).Bar.Plan.IsMilestone));

				w.Cmd("_tsmiToolBarProgressMode");
				Assert.True(P.Run(() => w.Doc.Appearance.IsProgressMode));
				w.Cmd("_tsmiToolBarPlanMode");
				Assert.True(P.Run(() => w.Doc.Appearance.IsPlanMode));

				int old = P.Run(() => w.Doc.Appearance.DisplayPeriod);
				// The display-period dialog is modal, so the command is posted and the dialog's
				// controls are set from another call.
				var period = P.Post(() => w.Form.ExecuteCommand("_tsmiToolDisplayPeriod"));
				var dialog = P.WaitForForm<ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.DisplayPeriodCommands.CnZigzagForm>();
				P.Run(() =>
				{
					var nud = RunningProgram.Find<NumericUpDown>(dialog);
					// The period moves 7 days up, or 7 days down if up would pass the maximum. For
					// example, 60 with a maximum of 365 gives 67, so the change is 7 either way.
					nud.Value = old + 7 <= nud.Maximum ? old + 7 : old - 7;
					((Button)dialog.GetType().GetField("_btnOK", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
				});
				Assert.True(period.AsyncWaitHandle.WaitOne(10000));
				int now = P.Run(() => w.Doc.Appearance.DisplayPeriod);
				// The difference is compared as an absolute value because the direction depends on
				// the branch above.
				Assert.Equal(7, Math.Abs(now - old));
				w.Cmd("_tsmiEditUndo");
				Assert.Equal(old, P.Run(() => w.Doc.Appearance.DisplayPeriod));
				w.Cmd("_tsmiEditRedo");
				Assert.Equal(now, P.Run(() => w.Doc.Appearance.DisplayPeriod));
			}
			finally { w.End(); }
		}

		[Fact]
		public void SavedChartReopensWithItsChanges()
		{
			var w = ChartWindow.Open();
			try
			{
				w.Cmd("_tsmiTaskAdd");
				w.Cmd("_tsmiTaskAdd");
				w.Cmd("_tsmiTaskAdd");
				w.Select(1);
				w.Cmd("_tsmiTaskLevelDown");
				Assert.Equal(1, P.Run(() => Task(w, 1).Level));
				// This sets up four tasks: task 0 is named and becomes task 1's group, task 2 is a
				// milestone, and task 3 is added last to receive the link.
				P.Run(() => { w.Chart.WbsGrid.BodyPanel.Rows[0].Cells[1].Value = "全体"; });
				w.Select(2);
				w.Cmd("_tsmiTaskMilestone");
				w.Cmd("_tsmiTaskAdd");
				// a link from task 1 to task 3, task 3 moved by 1 day and given a plan line colour
				w.Drag(P.Run(() => LinkHandle(Task(w, 1).Bar.Plan)), P.Run(() => Center(Task(w, 3).Bar.Plan)));
				DateTime start3 = P.Run(() => Task(w, 3).Bar.Plan.StartDate);
				var c3 = P.Run(() => Center(Task(w, 3).Bar.Plan));
				// A drag of one column width moves task 3's bar by one day. The reopened chart
				// checks this as start plus 1 day.
				w.Drag(c3, new System.Drawing.PointF(c3.X + P.Run(() => w.Chart.BarGrid.BodyPanel.Columns[0].Width), c3.Y));
				var blue = System.Drawing.Color.FromArgb(255, 0, 0, 200);
				w.Select(3);
				var done = P.Post(() => w.Form.ExecuteCommand("_tsmiTaskColorPlanLine"));
				AnswerColor(blue);
				// The posted colour command is waited on for up to 10 seconds. Its result is not
				// asserted; the colour is checked after reopening.
				done.AsyncWaitHandle.WaitOne(10000);
				w.Cmd("_tsmiToolBarProgressMode");
				int period = P.Run(() => w.Doc.Appearance.DisplayPeriod) + 7;
				DateTime zigzag = P.Run(() => Task(w, 3).Bar.Plan.StartDate).Date;
				// The period and zigzag are set directly on the appearance and not through their
				// commands, so only the save has to carry them.
				P.Run(() => { w.Doc.Appearance.DisplayPeriod = period; w.Doc.Appearance.IsZigzag = true; w.Doc.Appearance.ZigzagDate = zigzag; });
				w.Cmd("_tsmiFileSave");
				Assert.DoesNotContain("*", P.Run(() => w.Form.TabText));
				// Mono disposes a closing MDI child, destroying its window, before FormClosed takes its tab away; a paint of the tab bar meanwhile reads its text
				string tabWhileDisposed = null;
				// The handler records the tab text, or the type name of the exception, at the
				// moment the window's handle is destroyed.
				P.Run(() => w.Form.HandleDestroyed += (s, e) => { try { tabWhileDisposed = w.Form.TabText; } catch (Exception x) { tabWhileDisposed = x.GetType().Name; } });
				// Cancel is given as the answer, so a save prompt that appeared would stop the
				// close. The chart was just saved, so none is expected.
				w.Close(DialogResult.Cancel);
				// The tab still shows the chart's file name without its extension, and not an
				// exception name.
				Assert.Equal("g", tabWhileDisposed);
				w.Reopen();
				Assert.Equal(4, Count(w));
				Assert.Equal("全体", P.Run(() => Task(w, 0).Wbs.Name));
				// Task 1's only link points at task 3.
				Assert.Equal(3, P.Run(() => Task(w, 1).Bar.Plan.Links.Single().TaskIndex));
				Assert.Equal(start3.AddDays(1), P.Run(() => Task(w, 3).Bar.Plan.StartDate));
				Assert.Equal(blue.ToArgb(), P.Run(() => Task(w, 3).Bar.Plan.NormalLineColor.ToArgb()));
				Assert.Equal(1, P.Run(() => Task(w, 1).Level));
				Assert.True(P.Run(() => Task(w, 0).Bar.Plan.IsGroup));
				Assert.True(P.Run(() => Task(w, 2).Bar.Plan.IsMilestone));
				Assert.True(P.Run(() => w.Doc.Appearance.IsProgressMode));
				Assert.Equal(period, P.Run(() => w.Doc.Appearance.DisplayPeriod));
				Assert.True(P.Run(() => w.Doc.Appearance.IsZigzag));
				Assert.Equal(zigzag, P.Run(() => w.Doc.Appearance.ZigzagDate.Date));
			}
			finally { w.End(); }
		}

		/// <summary>The grid point of a plan's link handle (1 or 3), found by the plan's own hit test.</summary>
		static System.Drawing.PointF LinkHandle(InPlan plan)
		{
			// Handles 1 and 3 are the plan's link handles. Either one is accepted.
			return Handle(Area(plan), q => { int h = plan.GetHandleNo(q); return h == 1 || h == 3; });
		}

		/// <summary>The first grid point around a drawn bar that the shape's hit test answers with the wanted handle.</summary>
		static System.Drawing.PointF Handle(System.Drawing.RectangleF r, Func<System.Drawing.PointF, bool> wanted)
		{
			// The scan covers 8 points past each side of the bar in one-point steps, column by
			// column. For a bar from x 100 to 160 and y 20 to 30, x runs from 92 to 168 and y from
			// 12 to 38. The match with the smallest x, then the smallest y, wins.
			for (float x = r.Left - 8; x <= r.Right + 8; x++)
			{
				for (float y = r.Top - 8; y <= r.Bottom + 8; y++)
				{
					if (wanted(new System.Drawing.PointF(x, y))) { return new System.Drawing.PointF(x, y); }
				}
			}
			// There is no handle near the bar, for example because it has not been laid out.
			throw new InvalidOperationException("no handle");
		}

		/// <summary>The drawn bar: the panel is painted first, as the screen does, which places the plan's points.</summary>
		static System.Drawing.RectangleF Area(InPlan plan)
		{
			((Control)plan.OwnerBar.OwnerBarBodyPanel).Refresh();
			// The plan's points are only placed by a paint. Without the refresh above, NormalArea
			// would not describe the drawn bar.
			Assert.True(plan.IsPointsCalculated);
			return plan.NormalArea;
		}

		static System.Drawing.PointF Center(InPlan plan)
		{
			var r = Area(plan);
			// The middle of the drawn bar. A drag from here moves the whole plan rather than one
			// of its ends.
			return new System.Drawing.PointF(r.Left + r.Width / 2, r.Top + r.Height / 2);
		}

		[Fact]
		public void MovePlanByMouseAndLinkBarsWithUndoRedo()
		{
			var w = ChartWindow.Open();
			try
			{
				w.Cmd("_tsmiTaskAdd");
				w.Cmd("_tsmiTaskAdd");
				InPlan plan = P.Run(() => Task(w, 0).Bar.Plan);
				DateTime start = P.Run(() => plan.StartDate), end = P.Run(() => plan.EndDate);
				// One day is the width of a day column in the bar grid. The drag below moves the
				// bar by two of these.
				int day = P.Run(() => w.Chart.BarGrid.BodyPanel.Columns[0].Width);
				var c = P.Run(() => Center(plan));
				w.Drag(c, new System.Drawing.PointF(c.X + 2 * day, c.Y));
				// The plan is read again inside the lambda after the move, so the later link
				// handle is searched on the current plan.
				Assert.Equal(start.AddDays(2), P.Run(() => plan = Task(w, 0).Bar.Plan).StartDate);
				Assert.Equal(end.AddDays(2), P.Run(() => Task(w, 0).Bar.Plan.EndDate));
				w.Cmd("_tsmiEditUndo");
				Assert.Equal(start, P.Run(() => Task(w, 0).Bar.Plan.StartDate));
				w.Cmd("_tsmiEditRedo");
				Assert.Equal(start.AddDays(2), P.Run(() => Task(w, 0).Bar.Plan.StartDate));

				// a drag from the link handle of the first bar onto itself adds no link
				var h = P.Run(() => LinkHandle(Task(w, 0).Bar.Plan));
				// A link dropped on its own bar must not be added.
				w.Drag(h, P.Run(() => Center(Task(w, 0).Bar.Plan)));
				Assert.Equal(0, P.Run(() => Task(w, 0).Bar.Plan.Links.Count));
				// onto the second bar: a link from the first task to the second
				w.Drag(h, P.Run(() => Center(Task(w, 1).Bar.Plan)));
				Assert.Equal(1, P.Run(() => Task(w, 0).Bar.Plan.Links.Count));
				Assert.Equal(1, P.Run(() => Task(w, 0).Bar.Plan.Links[0].TaskIndex));
				w.Cmd("_tsmiEditUndo");
				Assert.Equal(0, P.Run(() => Task(w, 0).Bar.Plan.Links.Count));
				w.Cmd("_tsmiEditRedo");
				Assert.Equal(1, P.Run(() => Task(w, 0).Bar.Plan.Links.Count));

				w.Select(0);
				// With task 0 selected, Task > remove link removes its link. Undo puts it back.
				w.Cmd("_tsmiTaskLinkRemove");
				Assert.Equal(0, P.Run(() => Task(w, 0).Bar.Plan.Links.Count));
				w.Cmd("_tsmiEditUndo");
				Assert.Equal(1, P.Run(() => Task(w, 0).Bar.Plan.Links.Count));
			}
			finally { w.End(); }
		}

		/// <summary>Answers the open colour picker (Mono's ColorDialog form) with a colour and OK.</summary>
		static void AnswerColor(System.Drawing.Color color)
		{
			// This waits for a visible form that holds a ColorDialog in any field. The colour
			// command opens its picker that way.
			var form = (Form)RunningProgram.WaitFor(() => P.Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && ColorDialogOf(f) != null)), 30);
			P.Run(() =>
			{
				ColorDialogOf(form).Color = color;
				// The OK button may sit deep in the form, so all nested controls are searched. The
				// text is compared without its '&'.
				AllControls(form).OfType<Button>().First(b => b.Text.Replace("&", "") == "OK").PerformClick();
			});
		}

		static ColorDialog ColorDialogOf(Form f)
		{
			// Base types are walked because GetFields on a derived type does not return private
			// fields declared in its base classes. The first field that holds a ColorDialog is
			// returned; null means the form has none.
			for (Type t = f.GetType(); t != null; t = t.BaseType)
			{
				foreach (var field in t.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
				{
					var d = field.GetValue(f) as ColorDialog;
					if (d != null) { return d; }
				}
			}
			return null;
		}

		static System.Collections.Generic.IEnumerable<Control> AllControls(Control root)
		{
			// Yields the controls depth first, each one before its own children. The root itself
			// is not yielded.
			foreach (Control c in root.Controls)
			{
				yield return c;
				foreach (Control d in AllControls(c)) { yield return d; }
			}
		}

		[Fact]
		public void ClipboardMoveAllPlansAndColoursWithUndoRedo()
		{
			var w = ChartWindow.Open();
			try
			{
				w.Cmd("_tsmiTaskAdd");
				w.Cmd("_tsmiTaskAdd");
				P.Run(() => { w.Chart.WbsGrid.BodyPanel.Rows[0].Cells[1].Value = "A"; });
				w.Select(0);
				w.Cmd("_tsmiEditCopy");
				w.Select(1);
				// Paste with task 1 selected adds a copy of task 0, named "A", at index 1, giving
				// three tasks.
				w.Cmd("_tsmiEditPaste");
				Assert.Equal(3, Count(w));
				Assert.Equal("A", P.Run(() => Task(w, 1).Wbs.Name));
				w.Cmd("_tsmiEditUndo");
				Assert.Equal(2, Count(w));
				w.Select(0);
				// Cut removes task 0. Undo must bring back the same task with its name.
				w.Cmd("_tsmiEditCut");
				Assert.Equal(1, Count(w));
				w.Cmd("_tsmiEditUndo");
				Assert.Equal(2, Count(w));
				Assert.Equal("A", P.Run(() => Task(w, 0).Wbs.Name));

				// Task > move all plans by 3 days
				DateTime start = P.Run(() => Task(w, 1).Bar.Plan.StartDate);
				w.Select(0);
				// The move-all dialog is modal, so the command is posted. The dialog is then set
				// to 3 days and confirmed with its private OK button.
				var moved = P.Post(() => w.Form.ExecuteCommand("_tsmiTaskAllPlanMove"));
				var dialog = P.WaitForForm<ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.MoveAllPlanCommands.CnMoveAllPlanForm>();
				P.Run(() =>
				{
					RunningProgram.Find<NumericUpDown>(dialog).Value = 3;
					((Button)dialog.GetType().GetField("_btnOK", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
				});
				Assert.True(moved.AsyncWaitHandle.WaitOne(10000));
				// Task 1 was not selected, yet its start moves too, because the command moves
				// every plan.
				Assert.Equal(start.AddDays(3), P.Run(() => Task(w, 1).Bar.Plan.StartDate));
				w.Cmd("_tsmiEditUndo");
				Assert.Equal(start, P.Run(() => Task(w, 1).Bar.Plan.StartDate));

				// Task > Colour > plan fill
				var red = System.Drawing.Color.FromArgb(255, 200, 0, 0);
				w.Select(0);
				var done = P.Post(() => w.Form.ExecuteCommand("_tsmiTaskColorPlanFill"));
				AnswerColor(red);
				done.AsyncWaitHandle.WaitOne(10000);
				Assert.Equal(red.ToArgb(), P.Run(() => Task(w, 0).Bar.Plan.NormalFillColor.ToArgb()));
				w.Cmd("_tsmiEditUndo");
				Assert.NotEqual(red.ToArgb(), P.Run(() => Task(w, 0).Bar.Plan.NormalFillColor.ToArgb()));
				w.Cmd("_tsmiEditRedo");
				Assert.Equal(red.ToArgb(), P.Run(() => Task(w, 0).Bar.Plan.NormalFillColor.ToArgb()));
			}
			finally { w.End(); }
		}

		[Fact]
		public void ProgressColoursWithUndoRedoAreKeptAfterSaveAndReopen()
		{
			var w = ChartWindow.Open();
			try
			{
				w.Cmd("_tsmiTaskAdd");
				w.Cmd("_tsmiTaskAdd");
				w.Select(1);
				// Each entry holds a command, the colour to give it, and a getter that reads that
				// colour back from a plan.
				var colours = new[]
				{
					Tuple.Create("_tsmiTaskColorProgressLine", System.Drawing.Color.FromArgb(255, 0, 128, 0), (Func<InPlan, System.Drawing.Color>)(p => p.Progress.LineColor)),
					Tuple.Create("_tsmiTaskColorProgressFill", System.Drawing.Color.FromArgb(255, 200, 200, 0), (Func<InPlan, System.Drawing.Color>)(p => p.Progress.FillColor)),
					Tuple.Create("_tsmiTaskColorProgressRate", System.Drawing.Color.FromArgb(255, 200, 0, 200), (Func<InPlan, System.Drawing.Color>)(p => p.Progress.RateColor)),
				};
				foreach (var c in colours)
				{
					var done = P.Post(() => w.Form.ExecuteCommand(c.Item1));
					AnswerColor(c.Item2);
					done.AsyncWaitHandle.WaitOne(10000);
					Assert.Equal(c.Item2.ToArgb(), P.Run(() => c.Item3(Task(w, 1).Bar.Plan).ToArgb()));
					w.Cmd("_tsmiEditUndo");
					// Undo must bring back a different colour, which shows that each colour change
					// is recorded separately.
					Assert.NotEqual(c.Item2.ToArgb(), P.Run(() => c.Item3(Task(w, 1).Bar.Plan).ToArgb()));
					w.Cmd("_tsmiEditRedo");
					Assert.Equal(c.Item2.ToArgb(), P.Run(() => c.Item3(Task(w, 1).Bar.Plan).ToArgb()));
				}
				w.Cmd("_tsmiFileSave");
				w.Close(DialogResult.Cancel);
				w.Reopen();
				foreach (var c in colours)
				{
					Assert.Equal(c.Item2.ToArgb(), P.Run(() => c.Item3(Task(w, 1).Bar.Plan).ToArgb()));
					// After reopening, task 1 has all three colours and task 0 has none, so the
					// colours were stored for each task.
					Assert.NotEqual(c.Item2.ToArgb(), P.Run(() => c.Item3(Task(w, 0).Bar.Plan).ToArgb()));
				}
			}
			finally { w.End(); }
		}

		/// <summary>
		/// Reads a private instance field declared on the form's own type. Base classes are not
		/// searched, and a missing name throws.
		/// </summary>
		static T Field<T>(Form f, string name) { return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f); }

		/// <summary>File and Edit of the main menu hold the chart's items, as after the chart's activation.</summary>
		static void AssertMerged(ChartWindow w)
		{
			P.Run(() =>
			{
				var file = Field<ToolStripMenuItem>(P.MainForm, "_tsmiFile").DropDownItems;
				foreach (string name in new[] { "_tsmiFileClose", "_tsmiFileSave", "_tsmiFilePageSetting", "_tsmiFilePreview", "_tsmiFilePrint" })
				{
					var item = Field<ToolStripMenuItem>(w.Form, name);
					// The main File menu must hold the chart form's own item objects, not copies,
					// and each must be enabled.
					Assert.True(file.Contains(item) && item.Enabled, name);
				}
				var edit = Field<ToolStripMenuItem>(P.MainForm, "_tsmiEdit").DropDownItems;
				foreach (string name in new[] { "_tsmiEditUndo", "_tsmiEditRedo", "_tsmiEditCut", "_tsmiEditCopy", "_tsmiEditPaste" })
				{
					// The Edit items are only checked for presence. Whether they are enabled
					// depends on the chart's undo and clipboard state.
					Assert.True(edit.Contains(Field<ToolStripMenuItem>(w.Form, name)), name);
				}
			});
		}

		[Fact]
		public void MenusAreMergedAgainWhenTheChartIsActivatedAgainAndAfterTheFolderView()
		{
			var w = ChartWindow.Open();
			Form folderView = null;
			try
			{
				// a click on the project node in the palette, then the item opened again as its double-click does
				P.Run(() => { var tree = RunningProgram.Find<TreeView>(w.Palette); var item = tree.SelectedNode; tree.Focus(); tree.SelectedNode = item.Parent; tree.SelectedNode = item; });
				w.Reopen();
				AssertMerged(w);
				// The folder view takes the merged menus. Reopening the chart must merge the
				// chart's items back in.
				folderView = FolderViewWindow.Open();
				w.Reopen();
				AssertMerged(w);
			}
			finally
			{
				if (folderView != null)
				{
					FolderViewWindow.Close(folderView, DialogResult.No);
				}
				w.End();
			}
		}

		[Fact]
		public void MenusStayMergedAfterCascadeAndMaximize()
		{
			var w = ChartWindow.Open();
			Form folderView = FolderViewWindow.Open();
			try
			{
				// the chart's tab clicked while the folder view is maximized, then Window > 重ねて表示
				P.Run(() => w.Form.ActivateTab());
				P.Command("_tsmiWindowCascade");
				AssertMerged(w);
				P.Run(() => w.Form.WindowState = FormWindowState.Maximized);
				AssertMerged(w);
			}
			finally
			{
				FolderViewWindow.Close(folderView, DialogResult.No);
				w.End();
			}
		}

		[Fact]
		public void MenusAreMergedAgainWhenTheFolderViewCloses()
		{
			var w = ChartWindow.Open();
			try
			{
				Form folderView = FolderViewWindow.Open();
				P.Run(() =>
				{
					// While the folder view is active, its own Save item and its toolbar Save
					// button are in the main menus. After it closes, the chart's items must come
					// back.
					Assert.True(Field<ToolStripMenuItem>(P.MainForm, "_tsmiFile").DropDownItems.Contains(Field<ToolStripMenuItem>(folderView, "_tsmiFileSave")));
					Assert.True(Field<ToolStrip>(P.MainForm, "_tsStandard").Items.Contains(Field<ToolStripItem>(folderView, "_tsbStandardSave")));
				});
				FolderViewWindow.Close(folderView, DialogResult.No);
				AssertMerged(w);
			}
			finally
			{
				w.End();
			}
		}

		[Fact]
		public void CtrlSSavesTheActiveChartAndNotTheFolderViewOpenedBefore()
		{
			// The folder view is opened first, so that it is the window Ctrl+S must not reach.
			Form folderView = FolderViewWindow.Open();
			var w = ChartWindow.Open();
			try
			{
				// The folder view document's write time is kept to show afterwards that Ctrl+S did
				// not save it.
				DateTime folderViewWritten = System.IO.File.GetLastWriteTimeUtc(FolderViewWindow.DocumentPath);
				w.Cmd("_tsmiTaskAdd");
				// Ctrl+S as the window's key processing hands it to the menus
				Assert.True(P.Run(() =>
				{
					// A key message for S is built on the chart form's handle. The modifier itself
					// is carried in the key data passed to ProcessCmdKey.
					var m = Message.Create(w.Form.Handle, 0x100, (IntPtr)Keys.S, IntPtr.Zero);
					var args = new object[] { m, Keys.Control | Keys.S };
					// ProcessCmdKey returns true when a menu shortcut handles the key.
					return (bool)typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w.Form, args);
				}));
				// The added task made the chart modified, so the chart is clean only if its own
				// save ran.
				Assert.False(P.Run(() => w.Doc.IsModified));
				Assert.Equal(folderViewWritten, System.IO.File.GetLastWriteTimeUtc(FolderViewWindow.DocumentPath));
			}
			finally
			{
				w.End();
				FolderViewWindow.Close(folderView, DialogResult.No);
			}
		}

		[Fact]
		public void ProgressByMouseZigzagWithUndoRedoAndGridPeriodMarksModified()
		{
			var w = ChartWindow.Open();
			try
			{
				w.Cmd("_tsmiTaskAdd");
				w.Cmd("_tsmiTaskAdd");
				w.Cmd("_tsmiToolBarProgressMode");
				InPlan plan = P.Run(() => Task(w, 0).Bar.Plan);
				var r = P.Run(() => Area(plan));
				// the progress handle (0) of the plan's progress, found by its own hit test
				var h = P.Run(() => Handle(r, q => plan.Progress.GetHandleNo(q) == 0));
				int rate0 = P.Run(() => plan.Progress.Rate);
				w.Drag(h, new System.Drawing.PointF(r.Left + r.Width / 2, h.Y));
				int half = P.Run(() => Task(w, 0).Bar.Plan.Progress.Rate);
				// A drag to the middle of the bar must give a rate above the starting one and
				// below 100.
				Assert.InRange(half, rate0 + 1, 99);
				w.Cmd("_tsmiEditUndo");
				Assert.Equal(rate0, P.Run(() => Task(w, 0).Bar.Plan.Progress.Rate));
				w.Cmd("_tsmiEditRedo");
				Assert.Equal(half, P.Run(() => Task(w, 0).Bar.Plan.Progress.Rate));
				// dragged far past the plan's end, progress stops at the end (100 %)
				plan = P.Run(() => Task(w, 0).Bar.Plan);
				r = P.Run(() => Area(plan));
				h = P.Run(() => Handle(r, q => plan.Progress.GetHandleNo(q) == 0));
				// A drag five bar widths past the end is clamped, so the rate stops at 100.
				w.Drag(h, new System.Drawing.PointF(r.Right + 5 * r.Width, h.Y));
				Assert.Equal(100, P.Run(() => Task(w, 0).Bar.Plan.Progress.Rate));

				// Tool > zigzag: on, at the chart's start date + 5
				var zigzagged = P.Post(() => w.Form.ExecuteCommand("_tsmiToolZigzag"));
				var zig = P.WaitForForm<ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ZigzagCommands.CnZigzagForm>();
				DateTime zdate = P.Run(() => w.Doc.Appearance.StartDate.AddDays(5));
				P.Run(() =>
				{
					// The zigzag dialog is filled through its private fields, then confirmed with
					// its OK button.
					Field<CheckBox>(zig, "_cbZigzag").Checked = true;
					Field<DateTimePicker>(zig, "_dtpDate").Value = zdate;
					Field<Button>(zig, "_btnOK").PerformClick();
				});
				Assert.True(zigzagged.AsyncWaitHandle.WaitOne(10000));
				Assert.True(P.Run(() => w.Doc.Appearance.IsZigzag));
				Assert.Equal(zdate.Date, P.Run(() => w.Doc.Appearance.ZigzagDate.Date));
				w.Cmd("_tsmiEditUndo");
				Assert.False(P.Run(() => w.Doc.Appearance.IsZigzag));
				w.Cmd("_tsmiEditRedo");
				Assert.True(P.Run(() => w.Doc.Appearance.IsZigzag));

				// saved, then Tool > grid period: end 30 days later
				w.Cmd("_tsmiFileSave");
				Assert.DoesNotContain("*", P.Run(() => w.Form.TabText));
				DateTime end = P.Run(() => w.Doc.Appearance.EndDate);
				int columns = P.Run(() => w.Chart.BarGrid.BodyPanel.Columns.Count);
				var gridded = P.Post(() => w.Form.ExecuteCommand("_tsmiToolGridPeriod"));
				var grid = P.WaitForForm<ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.GridPeriodCommands.CnGridPeriodForm>();
				P.Run(() =>
				{
					Field<DateTimePicker>(grid, "_dtpEndDate").Value = end.AddDays(30);
					Field<Button>(grid, "_btnOK").PerformClick();
				});
				Assert.True(gridded.AsyncWaitHandle.WaitOne(10000));
				Assert.Equal(end.AddDays(30).Date, P.Run(() => w.Doc.Appearance.EndDate.Date));
				// the grid is rebuilt with 30 more day columns; not recorded for undo, but the chart is modified
				Assert.Equal(columns + 30, P.Run(() => w.Chart.BarGrid.BodyPanel.Columns.Count));
				Assert.EndsWith(" *", P.Run(() => w.Form.TabText));
				// saved and reopened: progress rate, zigzag and grid period are there
				w.Cmd("_tsmiFileSave");
				w.Close(DialogResult.Cancel);
				w.Reopen();
				Assert.Equal(100, P.Run(() => Task(w, 0).Bar.Plan.Progress.Rate));
				// Task 1 was never dragged, so it keeps its starting rate.
				Assert.Equal(rate0, P.Run(() => Task(w, 1).Bar.Plan.Progress.Rate));
				Assert.Equal(zdate.Date, P.Run(() => w.Doc.Appearance.ZigzagDate.Date));
				Assert.Equal(end.AddDays(30).Date, P.Run(() => w.Doc.Appearance.EndDate.Date));
			}
			finally { w.End(); }
		}

		[Fact]
		public void GridPeriodOverThirtySixMonthsIsRefusedOnceAndTheDialogStaysOpenForAValidEnd()
		{
			var w = ChartWindow.Open();
			try
			{
				DateTime start = P.Run(() => w.Doc.Appearance.StartDate.Date);
				var gridded = P.Post(() => w.Form.ExecuteCommand("_tsmiToolGridPeriod"));
				var grid = P.WaitForForm<ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.GridPeriodCommands.CnGridPeriodForm>();
				var end = P.Run(() => Field<DateTimePicker>(grid, "_dtpEndDate"));
				// The end is set 37 months after the start, and OK is clicked. This is posted
				// because the click shows a message box that waits for an answer.
				var clicked = P.Post(() => { end.Value = start.AddMonths(37); Field<Button>(grid, "_btnOK").PerformClick(); });
				// every message box the click shows is answered: one, then the dialog is still open with focus on the end date
				var messages = new System.Collections.Generic.List<string>();
				// Each message box shown meanwhile is answered with OK and its text is collected.
				// The loop stops once the posted click has returned.
				FolderViewWindow.WaitUntil(() =>
				{
					if (P.Run(() => FolderViewWindow.OpenMessageBox()) != null) { messages.Add(BinderDialogs.AnswerMessageBox(P, DialogResult.OK)); }
					return clicked.IsCompleted;
				});
				// There must be exactly one message, and it must contain the dialog's 36-month
				// text.
				Assert.Contains("36ヶ月", Assert.Single(messages));
				Assert.True(P.Run(() => grid.Visible && grid.ActiveControl == end));
				// A 2-month end is accepted without a message box, so this call can run directly.
				// The posted command then finishes.
				P.Run(() => { end.Value = start.AddMonths(2); Field<Button>(grid, "_btnOK").PerformClick(); });
				Assert.True(gridded.AsyncWaitHandle.WaitOne(10000));
				Assert.Equal(start.AddMonths(2), P.Run(() => w.Doc.Appearance.EndDate.Date));
			}
			finally { w.End(); }
		}

		[Fact]
		public void ResizePlanEndsByMouseAndDisplayPlanWithUndoRedo()
		{
			var w = ChartWindow.Open();
			try
			{
				w.Cmd("_tsmiTaskAdd");
				w.Cmd("_tsmiTaskAdd");
				InPlan plan = P.Run(() => Task(w, 0).Bar.Plan);
				DateTime start = P.Run(() => plan.StartDate), end = P.Run(() => plan.EndDate);
				int day = P.Run(() => w.Chart.BarGrid.BodyPanel.Columns[0].Width);
				var r = P.Run(() => Area(plan));
				// the left-end (0) and right-end (2) handles of the plan, found by its own hit test
				System.Drawing.PointF left = P.Run(() => Handle(r, q => plan.GetHandleNo(q) == 0)), h = P.Run(() => Handle(r, q => plan.GetHandleNo(q) == 2));
				w.Drag(left, new System.Drawing.PointF(left.X - 2 * day, left.Y));
				Assert.Equal(start.AddDays(-2), P.Run(() => Task(w, 0).Bar.Plan.StartDate));
				Assert.Equal(end, P.Run(() => Task(w, 0).Bar.Plan.EndDate));
				w.Cmd("_tsmiEditUndo");
				Assert.Equal(start, P.Run(() => Task(w, 0).Bar.Plan.StartDate));
				w.Cmd("_tsmiEditRedo");
				Assert.Equal(start.AddDays(-2), P.Run(() => Task(w, 0).Bar.Plan.StartDate));
				// The left-end change is undone, so the right-end test starts from the original
				// start date.
				w.Cmd("_tsmiEditUndo");

				w.Drag(h, new System.Drawing.PointF(h.X + 3 * day, h.Y));
				Assert.Equal(end.AddDays(3), P.Run(() => Task(w, 0).Bar.Plan.EndDate));
				Assert.Equal(start, P.Run(() => Task(w, 0).Bar.Plan.StartDate));
				w.Cmd("_tsmiEditUndo");
				Assert.Equal(end, P.Run(() => Task(w, 0).Bar.Plan.EndDate));
				w.Cmd("_tsmiEditRedo");
				Assert.Equal(end.AddDays(3), P.Run(() => Task(w, 0).Bar.Plan.EndDate));
				// dragged far left of the start, the end stops at the start: never before it
				w.Drag(new System.Drawing.PointF(h.X + 3 * day, h.Y), new System.Drawing.PointF(h.X - 10 * day, h.Y));
				Assert.True(P.Run(() => Task(w, 0).Bar.Plan.EndDate >= Task(w, 0).Bar.Plan.StartDate));

				// Task > display plan scrolls the bar grid to the task's plan
				P.Run(() => { w.Chart.BarGrid.ColumnScrollValue = 0; });
				w.Select(1);
				w.Cmd("_tsmiTaskPlanDisplay");
				int scrolled = P.Run(() => w.Chart.BarGrid.ColumnScrollValue);
				Assert.NotEqual(0, scrolled);
				// The scroll from the display-plan command is recorded for undo, so Undo brings
				// back scroll value 0.
				w.Cmd("_tsmiEditUndo");
				Assert.Equal(0, P.Run(() => w.Chart.BarGrid.ColumnScrollValue));
			}
			finally { w.End(); }
		}
	}
}
