/*
 * Drives the running program's user interface to test Gantt chart printing. PrintChart.Open builds
 * a binder with one project and one chart file, sets the chart's period and adds numbered tasks
 * with staggered plan bars. The tests then read the page split, the preview pages and a PDF print
 * job from that chart. Commands that show modal dialogs are started with Post, their dialogs are
 * answered from the test thread, and the returned handle is waited on with a timeout. Every test
 * closes its chart window and the binder in finally, so the shared program has no open documents
 * when the next test in the collection starts.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using System.Reflection;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.BinderDocuments;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments;
using ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes;
using ZENRIVAN.Solution.Project.ProjectBinder.UIs.Palettes;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.GridPeriodCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Forms;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;

namespace ProjectBinder.Tests
{
	/// <summary>Printing a Gantt chart window: page split, File > Page setting + Print preview, File > Print to the CUPS PDF printer.</summary>
	[Collection("program")]
	public class PrintTests
	{
		/// <summary>
		/// The period shared by all three tests covers 365 days inclusive. That gives 9 date pages
		/// of 42 days below (8 x 42 = 336, plus 29) and 6 pages of 61 days.
		/// </summary>
		private static readonly DateTime Start = new DateTime(2027, 1, 1);
		private static readonly DateTime End = new DateTime(2027, 12, 31);
		/// <summary>
		/// All tests share this one program instance; the "program" collection keeps xUnit from
		/// running them in parallel against it.
		/// </summary>
		private readonly RunningProgram _p = RunningProgram.Instance;

		[Fact]
		public void ManyTasksAndAYearSplitIntoDateAndTaskPages()
		{
			var form = PrintChart.Open(_p, 80, Start, End);
			try
			{
				// PrintArgs is cast to the Gantt type to reach its date, task and total page
				// infos.
				var args = (InGanttChartPrintArgs)PrintChart.Request(form).PrintArgs;
				// Row header columns map a date to a column through FindByDateTime, and those
				// indexes are the expected date page bounds.
				var columns = (InBarRowHeaderColumnCollection)RunningProgram.Find<CnGanttChart>(form).BarGrid.RowHeaderPanel.Columns;
				_p.Run(() => args.SetupPageInfo());
				// 42 days x 35 tasks a page: 9 date pages (8 x 42 days + 29) by 3 task pages (35, 35, 10).
				Assert.Equal(new[] { 9, 3, 27 }, new[] { args.DatePageInfo.LastPageNo, args.TaskPageInfo.LastPageNo, args.TotalPageInfo.LastPageNo });
				var tasks = Pages(args.TaskPageInfo);
				Assert.Equal(new[] { "0-34", "35-69", "70-79" }, tasks);
				var dates = Pages(args.DatePageInfo);
				// Date page k should run from the column of Start+42k to the column of
				// Start+42k+41, except the last page (k = 8), which ends at End's column; for
				// example, k = 1 covers the columns of days 42 to 83.
				var expected = Enumerable.Range(0, 9).Select(k => _p.Run(() => columns.FindByDateTime(Start.AddDays(42 * k)).Index + "-" + columns.FindByDateTime(k == 8 ? End : Start.AddDays(42 * k + 41)).Index)).ToArray();
				Assert.Equal(expected, dates);

				// the last task put under the one before it, and that group collapsed: the visible rows after the last full page still get a page
				var chart = RunningProgram.Find<CnGanttChart>(form);
				// Selecting row 79's name cell (cell 1) and running Level down makes the last task
				// a child of row 78, which gives row 78 an expander.
				_p.Run(() => { var panel = chart.WbsGrid.BodyPanel; panel.ActiveCell = panel.Rows[79].Cells[1]; form.ExecuteCommand("_tsmiTaskLevelDown"); });
				_p.Run(() => PrintChart.ClickExpander(chart, 78));
				Assert.False(_p.Run(() => chart.WbsGrid.BodyPanel.Rows[79].IsVisibled));
				_p.Run(() => args.SetupPageInfo());
				// Only 79 rows are now visible, so the third page ends at index 78 instead of 79.
				Assert.Equal(new[] { "0-34", "35-69", "70-78" }, Pages(args.TaskPageInfo));
			}
			finally
			{
				// Closing in finally keeps a failed assertion from leaving the chart and binder
				// open for later tests.
				PrintChart.Close(_p, form);
			}
		}

		[Fact]
		public void PageSettingReachesThePreviewPages()
		{
			var form = PrintChart.Open(_p, 80, Start, End);
			try
			{
				// Page setting opens its form while the command is still running, so the command
				// is posted and the form filled in; set is signalled when the command returns.
				var set = _p.Post(() => form.ExecuteCommand("_tsmiFilePageSetting"));
				var setting = _p.WaitForForm<CnGanttChartPageSettingForm>();
				_p.Run(() =>
				{
					((RadioButton)setting.Controls.Find("_rbHorizontal", true)[0]).Checked = true;
					((NumericUpDown)setting.Controls.Find("_nudDayPerPage", true)[0]).Value = 61;
					((NumericUpDown)setting.Controls.Find("_nudMarginLeft", true)[0]).Value = 20;
					((Button)setting.Controls.Find("_btnOk", true)[0]).PerformClick();
				});
				Assert.True(set.AsyncWaitHandle.WaitOne(30000));
				var request = PrintChart.Request(form);
				// The horizontal radio button is expected to show up as Landscape in the print
				// document's default page settings.
				Assert.True(_p.Run(() => request.PrintDocument.DefaultPageSettings.Landscape));
				_p.Post(() => form.ExecuteCommand("_tsmiFilePreview"));
				var preview = _p.WaitForForm<PrintPreviewDialog>();
				// The preview's document is printed once more through a new
				// PreviewPrintController, so the test holds its own list of page images.
				var pages = _p.Run(() =>
				{
					var controller = new PreviewPrintController();
					preview.Document.PrintController = controller;
					preview.Document.Print();
					return controller.GetPreviewPageInfo();
				});
				_p.Run(() => preview.Close());
				// 6 date pages (365 days / 61) by 3 task pages, the chart starting 20 mm in.
				Assert.Equal(18, pages.Length);
				var page = (Bitmap)pages[0].Image;
				// The left edge is the first pixel column, scanning from x = 0, that holds any
				// non-white pixel.
				int left = Enumerable.Range(0, page.Width).First(x => Enumerable.Range(0, page.Height).Any(y => page.GetPixel(x, y).ToArgb() != Color.White.ToArgb()));
				// At 100 pixels an inch, for example, a left edge at x = 79 is 79 x 25.4 / 100 ≈
				// 20.1 mm, which falls inside 19 to 22.
				Assert.InRange(left * 25.4 / 100, 19, 22); // the preview draws 100 pixels an inch
				// Every second pixel in both directions is sampled, a quarter of the page, and
				// IsBar decides what counts as bar colour.
				Assert.True(Enumerable.Range(0, page.Height / 2).Any(y => Enumerable.Range(0, page.Width / 2).Any(x => IsBar(page.GetPixel(2 * x, 2 * y)))), "no plan bar on the first page");
			}
			finally
			{
				PrintChart.Close(_p, form);
			}
		}

		[Fact]
		public void PrintWritesTheChartPagesToThePdfPrinter()
		{
			// Without any installed printer there is no CUPS queue to print to, so the test
			// returns early and passes.
			if (PrinterSettings.InstalledPrinters.Count == 0)
			{
				Console.WriteLine("PrintWritesTheChartPagesToThePdfPrinter: skipped, no CUPS printer installed (see README, Printing)");
				return;
			}
			string outDir = CupsPdfOut();
			// PDFs already in the output folder are noted, so only a file that this print creates
			// is accepted later.
			var before = Directory.Exists(outDir) ? Directory.GetFiles(outDir, "*.pdf") : new string[0];
			var form = PrintChart.Open(_p, 80, Start, End);
			try
			{
				// the pages looked at in the preview first, as a user would: the print still reaches the printer
				var rendered = new System.Threading.ManualResetEvent(false);
				// EndPrint fires when the preview has finished rendering, so the preview is closed
				// only after its pages exist.
				_p.Run(() => PrintChart.Request(form).PrintDocument.EndPrint += (sender, e) => rendered.Set());
				var previewed = _p.Post(() => form.ExecuteCommand("_tsmiFilePreview"));
				var preview = _p.WaitForForm<PrintPreviewDialog>();
				Assert.True(rendered.WaitOne(60000));
				_p.Run(() => preview.Close());
				Assert.True(previewed.AsyncWaitHandle.WaitOne(30000));
				// Print opens the print setting form, and OK on it starts the job; done is
				// signalled when the command returns, with a longer 120 s limit.
				var done = _p.Post(() => form.ExecuteCommand("_tsmiFilePrint"));
				var setting = _p.WaitForForm<CnGanttChartPrintSettingForm>();
				_p.Run(() => ((Button)setting.Controls.Find("_btnOk", true)[0]).PerformClick());
				Assert.True(done.AsyncWaitHandle.WaitOne(120000));
				// Polls until the lambda gives a path: the first PDF not in before whose length is
				// above zero, so a file that cups-pdf has only just created is skipped.
				var pdf = (string)RunningProgram.WaitFor(() => Directory.Exists(outDir) ? Directory.GetFiles(outDir, "*.pdf").Except(before).FirstOrDefault(f => new FileInfo(f).Length > 0) : null, 120);
				// The pause gives the writer time to finish the file after it first has bytes,
				// before pdfinfo reads it.
				System.Threading.Thread.Sleep(2000);
				// pdfinfo should report the same 27 pages as the 9 by 3 split in the first test.
				Assert.Matches(@"Pages:\s+27\n", Run("pdfinfo", pdf));
			}
			finally
			{
				PrintChart.Close(_p, form);
			}
		}

		/// <summary>
		/// Walks a page info from first to last page and lists each page as "start-end" indexes.
		/// The loop has no condition of its own: it returns only when CurrentPageNo equals
		/// LastPageNo, after that page has been added, so an info with one page yields one entry.
		/// </summary>
		private string[] Pages(InGanttChartPageInfo info)
		{
			return _p.Run(() =>
			{
				var list = new System.Collections.Generic.List<string>();
				for (info.MoveFirst(); ; info.MoveNext())
				{
					list.Add(info.CurrentPage.StartIndex + "-" + info.CurrentPage.EndIndex);
					if (info.CurrentPageNo == info.LastPageNo)
					{
						return list.ToArray();
					}
				}
			});
		}

		private static bool IsBar(Color c)
		{
			// Blue above 200 with red under 150 counts as bar colour; white (255, 255, 255) and
			// black both fail.
			return c.B > 200 && c.R < 150;
		}

		/// <summary>cups-pdf's Out folder (/etc/cups/cups-pdf.conf), ${HOME} being the job owner's home from /etc/passwd.</summary>
		private static string CupsPdfOut()
		{
			string user = Environment.UserName;
			// Home is field index 5 of the user's /etc/passwd line; First throws if the user has
			// no entry.
			string home = File.ReadAllLines("/etc/passwd").Select(l => l.Split(':')).First(f => f[0] == user)[5];
			// The first trimmed line that starts with "Out " names the folder; without one,
			// ${HOME}/PDF is used.
			string line = File.ReadAllLines("/etc/cups/cups-pdf.conf").Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith("Out ")) ?? "Out ${HOME}/PDF";
			// Drops the 4-character "Out " prefix; for example, "Out ${HOME}/PDF" with home
			// /home/u gives /home/u/PDF.
			return line.Substring(4).Trim().Replace("${HOME}", home);
		}

		private static string Run(string file, string arguments)
		{
			// The whole arguments string is wrapped in quotes, so a path with spaces reaches the
			// tool as one argument.
			var info = new System.Diagnostics.ProcessStartInfo(file, "\"" + arguments + "\"") { RedirectStandardOutput = true, UseShellExecute = false };
			using (var process = System.Diagnostics.Process.Start(info))
			{
				// Output is read to the end before WaitForExit, so a full output pipe can't stall
				// the child while the test waits on it.
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				return output;
			}
		}
	}

	/// <summary>A Gantt chart window as the palette opens it on double-click; its period set by Tool > Grid period, tasks added by Task > Add.</summary>
	internal static class PrintChart
	{
		/// <summary>
		/// Binding flags that reach Control's protected OnMouseDown and OnMouseUp.
		/// </summary>
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		public static CnGanttChartForm Open(RunningProgram program, int tasks, DateTime start, DateTime end)
		{
			string dir = TestPaths.NewFolder();
			var tree = program.Run(() => RunningProgram.Find<TreeView>(RunningProgram.Find<CpBinderPalette>(program.MainForm)));
			// Each File command opens a save dialog that WithFile answers. The tree selections
			// between the steps pick the project node, then the chart node, which the following
			// command acts on.
			WithFile(program, () => program.MainForm.ExecuteCommand("_tsmiFileNewBinder"), Path.Combine(dir, "B.binder"));
			WithFile(program, () => program.MainForm.ExecuteCommand("_tsmiFileAddNewProject"), Path.Combine(dir, "B", "P.project"));
			// Nodes[0].Nodes[0] is the new project under the binder root, selected so Add new
			// Gantt chart places the chart in it.
			program.Run(() => tree.SelectedNode = tree.Nodes[0].Nodes[0]);
			WithFile(program, () => program.MainForm.ExecuteCommand("_tsmiFileAddNewGanttChart"), Path.Combine(dir, "B", "P", "Plan.gantt"));
			program.Run(() => tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0]);
			// Posted because the palette command opens the selected chart's window, which is
			// waited for next.
			program.Post(() => RunningProgram.Find<CpBinderPalette>(program.MainForm).ExecuteCommand("PALETTE_COMMAND_KEY_SHOW_FILE_ITEM_FORM"));
			var form = program.WaitForForm<CnGanttChartForm>();
			var periodSet = program.Post(() => form.ExecuteCommand("_tsmiToolGridPeriod"));
			var period = program.WaitForForm<CnGridPeriodForm>();
			program.Run(() =>
			{
				((DateTimePicker)period.Controls.Find("_dtpStartDate", true)[0]).Value = start;
				((DateTimePicker)period.Controls.Find("_dtpEndDate", true)[0]).Value = end;
				((Button)period.Controls.Find("_btnOK", true)[0]).PerformClick();
			});
			Assert.True(periodSet.AsyncWaitHandle.WaitOne(30000));
			program.Run(() =>
			{
				// Tasks are first added through the Add command, then named and dated directly in
				// the document's current chart.
				for (int i = 0; i < tasks; i++)
				{
					form.ExecuteCommand("_tsmiTaskAdd");
				}
				var current = ((InGanttChartDocument)form.Document).Current;
				for (int i = 0; i < tasks; i++)
				{
					var task = current.Tasks[i];
					task.Wbs.Name = "Task" + (i + 1);
					// Task i is planned from Start+4i to Start+4i+9, so the ten-day bars overlap
					// and shift by 4 days; the last task (i = 79) runs from day 316 to day 325.
					task.Bar.Plan.StartDate = start.AddDays(i * 4);
					task.Bar.Plan.EndDate = start.AddDays(i * 4 + 9);
				}
				var chartControl = RunningProgram.Find<CnGanttChart>(form);
				// Both grids are redrawn because the task edits above were made on the model, not
				// through commands.
				chartControl.WbsGrid.Redraw(true);
				chartControl.BarGrid.Redraw(true);
			});
			return form;
		}

		/// <summary>A left click on the expander of a task's name cell (found by its own hit test), as the expand mouse tool gets it.</summary>
		public static void ClickExpander(CnGanttChart chart, int task)
		{
			var panel = chart.WbsGrid.BodyPanel;
			var control = (Control)panel;
			chart.WbsGrid.RowScrollValue = task; // scrolled down to the task's row, as the scroll bar does
			// Refresh paints the panel at the new scroll position before the expander is hit
			// tested.
			control.Refresh();
			var expander = panel.Rows[task].Cells[1].Expander;
			// Every pixel of the panel is scanned row by row, and the first one inside the
			// expander's shape becomes the click point; First throws if the expander isn't on
			// screen.
			var at = Enumerable.Range(0, control.Width * control.Height).Select(k => new Point(k % control.Width, k / control.Width)).First(q => expander.ContainsPointInShape(q));
			// Down then up at the same point, called through reflection because both handlers are
			// protected.
			foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
			{
				typeof(Control).GetMethod(name, Any).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
			}
		}

		/// <summary>Runs a command that opens a file dialog (Mono's FileDialog form) and answers it with path.</summary>
		private static void WithFile(RunningProgram program, Action command, string path)
		{
			var done = program.Post(command);
			BinderDialogs.AnswerFileDialog(program, path);
			Assert.True(done.AsyncWaitHandle.WaitOne(30000));
		}

		public static ZENRIVAN.General.WinFramework.Applications.Prints.IgPrintRequest Request(CnGanttChartForm form)
		{
			// PrintRequest is read by reflection from the MDI child base type, with non-public
			// members included.
			var property = typeof(ZENRIVAN.Solution.Common.Framework.Applications.Forms.CcMdiChildForm).GetProperty("PrintRequest", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
			return (ZENRIVAN.General.WinFramework.Applications.Prints.IgPrintRequest)property.GetValue(form);
		}

		/// <summary>Closes the window without saving and closes the binder.</summary>
		public static void Close(RunningProgram program, Form form)
		{
			var done = program.Post(() => form.Close());
			// Waits up to about 30 s in 1 s steps. While the close is still pending, visible forms
			// other than the main window and the chart are answered: message boxes with No (don't
			// save), others with Cancel.
			for (int i = 0; i < 30 && !done.AsyncWaitHandle.WaitOne(1000); i++)
			{
				program.Run(() =>
				{
					foreach (var open in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != program.MainForm && f != form).ToList())
					{
						open.DialogResult = open.GetType().Name == "MessageBoxForm" ? DialogResult.No : DialogResult.Cancel;
					}
				});
			}
			// The binder is closed last, so the next test starts with no binder open.
			program.Command("_tsmiFileCloseBinder");
		}
	}
}
