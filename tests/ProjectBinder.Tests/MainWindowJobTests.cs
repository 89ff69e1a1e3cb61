/*
 * Drives main-window menu commands of the running program through ExecuteCommand and checks their
 * visible effects. A command that opens a modal dialog is posted, so the test thread can find the
 * form with WaitForForm and set its private controls through reflection inside P.Run. The test
 * then waits on the posted result, which completes only after the dialog closes. Other commands go
 * through P.Command. All tests share one program instance, so settings and windows they change are
 * restored or closed before they end.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZENRIVAN.General.WinFramework.Applications.Licenses;
using ZENRIVAN.General.WinFramework.Tools.TabTools;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.Solution.Common.Framework.Applications.Licenses;
using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts;
using ZENRIVAN.Solution.Common.Framework.UIs.Options;
using ZENRIVAN.Solution.Common.Framework.UIs.Versions;

namespace ProjectBinder.Tests
{
	/// <summary>Issue J5: Tool > Options, Help (licence, version, home page), Window and View menus, File > Exit, through CpMainForm.ExecuteCommand.</summary>
	[Collection("program")]
	public class MainWindowJobTests
	{
		/// <summary>
		/// Covers private and public instance members, so Field can reach control fields that forms
		/// declare privately.
		/// </summary>
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
		private static readonly RunningProgram P = RunningProgram.Instance;

		private static T Field<T>(object owner, string name)
		{
			// A missing field name gives a null FieldInfo and a NullReferenceException, and a
			// field of another type fails the cast, so a renamed control fails the test at once.
			return (T)owner.GetType().GetField(name, Any).GetValue(owner);
		}

		/// <summary>Waits for a posted command to return: its dialog closed and what it changes applied.</summary>
		private static void WaitFinished(IAsyncResult posted)
		{
			// Thirty seconds bound the wait, so a dialog left open fails the test instead of
			// hanging it.
			Assert.True(posted.AsyncWaitHandle.WaitOne(30000));
		}

		[Fact]
		public void OptionsOkKeepsGridLineStyleAndZigzagThicknessAndTheOpenChartUsesThem()
		{
			IcGridSection grid = CcConfigurationUtil.GanttChart.GridSection;
			IcZigzagSection zigzag = CcConfigurationUtil.GanttChart.ZigzagSection;
			EgLineStyle oldStyle = grid.LineStyle;
			EcZigzagThickness oldThickness = zigzag.Thickness;
			// Each new value is chosen to differ from the stored one, so a change is proven
			// whatever the starting configuration; for example a stored None becomes Horizontal.
			EgLineStyle newStyle = oldStyle == EgLineStyle.None ? EgLineStyle.Horizontal : EgLineStyle.None;
			EcZigzagThickness newThickness = oldThickness == EcZigzagThickness.Thick ? EcZigzagThickness.Thin : EcZigzagThickness.Thick;
			ChartWindow chart = ChartWindow.Open();
			try
			{
				var posted = P.Post(() => P.MainForm.ExecuteCommand("_tsmiToolOption"));
				var form = P.WaitForForm<CcOptionForm>();
				P.Run(() =>
				{
					var gridPage = RunningProgram.Find<CcGanttChartGridOption>(form);
					Field<RadioButton>(gridPage, newStyle == EgLineStyle.None ? "_rbLineStyleNone" : "_rbLineStyleHorizontal").Checked = true;
					var tree = Field<TreeView>(form, "_tvIndex");
					// The node is searched through the whole tree and must be unique, because
					// Single throws otherwise. The zigzag page is looked up only after this
					// selection.
					tree.SelectedNode = tree.Nodes.Find("_tnProjectGanttChartZigzag", true).Single();
					var zigzagPage = RunningProgram.Find<CcGanttChartZigzagOption>(form);
					// The enum value is used as the combo index, so the combo's item order must
					// match the enum's order.
					Field<ComboBox>(zigzagPage, "_cbThickness").SelectedIndex = (int)newThickness;
					Field<Button>(form, "_btnOk").PerformClick();
				});
				WaitFinished(posted);

				Assert.Equal(newStyle, grid.LineStyle);
				// Reading the open chart's bar grid on the UI thread shows that the new style
				// reached a chart that was already open, not only the configuration object.
				Assert.Equal(newStyle, P.Run(() => chart.Chart.BarGrid.BodyPanel.LineStyle));
				// A fresh configuration loaded from storage shows that OK saved both values rather
				// than only changing them in memory.
				using (var reread = new CcGanttChartConfiguration())
				{
					Assert.True(reread.Load());
					Assert.Equal(newStyle, reread.GridSection.LineStyle);
					Assert.Equal(newThickness, reread.ZigzagSection.Thickness);
				}
			}
			finally
			{
				// Restoring and saving in finally keeps later tests and runs from starting with
				// the changed settings.
				grid.LineStyle = oldStyle;
				zigzag.Thickness = oldThickness;
				CcConfigurationUtil.GanttChart.Save();
				chart.Close();
			}
		}

		[Fact]
		public void LicenceDialogShowsTheTrialAndRefusesAWrongKey()
		{
			var posted = P.Post(() => P.MainForm.ExecuteCommand("_tsmiHelpLicense"));
			var form = P.WaitForForm<CcLicenseForm>();
			P.Run(() =>
			{
				Assert.Equal("以下に、ライセンスキーを入力して下さい。", Field<Label>(form, "_lblDescription").Text);
				// All eight key boxes get the same text, so OK submits a key that the test expects
				// to be refused.
				for (int i = 1; i <= 8; i++)
				{
					Field<TextBox>(form, "_txtInputKey" + i).Text = "ABCD";
				}
			});
			// OK is posted rather than run because it shows a modal message box. AnswerMessageBox
			// then waits for the box, returns its text and answers OK.
			P.Post(() => Field<Button>(form, "_btnOk").PerformClick());
			Assert.Contains("入力されたライセンスキーは正しくありません。", BinderDialogs.AnswerMessageBox(P, DialogResult.OK));
			// The pause gives a dialog that wrongly closes time to do so before its visibility is
			// checked.
			System.Threading.Thread.Sleep(500);
			Assert.True(P.Run(() => form.Visible && !form.IsDisposed));
			P.Run(() => Field<Button>(form, "_btnCancel").PerformClick());
			WaitFinished(posted);
			// After cancelling, the licence provider is still in trial mode, so the refused key
			// changed nothing.
			Assert.True(CgLicenseManager.Global.Provider.IsTrial);
		}

		[Fact]
		public void VersionDialogShowsVersionAndTrial()
		{
			var posted = P.Post(() => P.MainForm.ExecuteCommand("_tsmiHelpVersion"));
			var form = P.WaitForForm<CcVersionForm>();
			try
			{
				P.Run(() =>
				{
					// The label must read as three dot-separated numbers and must not equal the
					// fixed string excluded on the next line.
					Assert.Matches(@"^\d+\.\d+\.\d+$", Field<Label>(form, "_lblVersion").Text);
					Assert.NotEqual("999.999.99", Field<Label>(form, "_lblVersion").Text);
					Assert.Equal("未登録 (評価版)", Field<Label>(form, "_lblLicenseState").Text);
					Assert.Equal("評価期間 ：", Field<Label>(form, "_lblPeriodTitle").Text);
				});
			}
			finally
			{
				P.Run(() => Field<Button>(form, "_btnOk").PerformClick());
				WaitFinished(posted);
			}
		}

		[Fact]
		public void ViewTogglesToolBarAndStatusBar()
		{
			var toolBar = P.Run(() => Field<ToolStrip>(P.MainForm, "_tsStandard"));
			var statusBar = P.Run(() => Field<StatusStrip>(P.MainForm, "_ssMain"));
			// Each View command toggles its bar, so the first pair hides both and the second pair
			// shows them again. The first check assumes both bars start visible.
			P.Command("_tsmiViewToolBar");
			P.Command("_tsmiViewStatusBar");
			Assert.False(P.Run(() => toolBar.Visible || statusBar.Visible || Field<ToolStripMenuItem>(P.MainForm, "_tsmiViewToolBar").Checked));
			P.Command("_tsmiViewToolBar");
			P.Command("_tsmiViewStatusBar");
			Assert.True(P.Run(() => toolBar.Visible && statusBar.Visible && Field<ToolStripMenuItem>(P.MainForm, "_tsmiViewStatusBar").Checked));
		}

		[Fact]
		public void WindowMenuArrangesTabsAndClosesTwoChildWindows()
		{
			ChartWindow.Open();
			P.Command("_tsmiViewFolderView");
			// Waits up to 30 seconds until the chart and the folder view are both MDI children.
			// The lambda returns null until then, because WaitFor polls for a non-null value.
			RunningProgram.WaitFor(() => P.Run(() => P.MainForm.MdiChildren.Length >= 2 ? (object)true : null), 30);
			P.Run(() =>
			{
				// The tab panel's private page list must hold one page per child window; its Count
				// is read by reflection.
				object pages = typeof(AgPagePanel).GetField("_pages", Any).GetValue(RunningProgram.Find<AgPagePanel>(P.MainForm));
				Assert.Equal(P.MainForm.MdiChildren.Length, (int)pages.GetType().GetProperty("Count").GetValue(pages));
			});
			// Sorting the windows by position lets each arrangement be checked without knowing
			// which window is which.
			Func<Form[]> children = () => P.MainForm.MdiChildren.OrderBy(f => f.Left).ThenBy(f => f.Top).ToArray();

			P.Command("_tsmiWindowCascade");
			// Cascade offsets each window right and down, so the leftmost window also has a
			// different top.
			P.Run(() => { var c = children(); Assert.True(c[0].Left < c[1].Left && c[0].Top != c[1].Top); });
			P.Command("_tsmiWindowHorizontal");    // 左右に並べて表示
			// This command must place the windows side by side on one row without overlap; the
			// next one must stack them in one column, checked after sorting by top.
			P.Run(() => { var c = children(); Assert.True(c[0].Top == c[1].Top && c[0].Right <= c[1].Left); });
			P.Command("_tsmiWindowVertical");      // 上下に並べて表示
			P.Run(() => { var c = children().OrderBy(f => f.Top).ToArray(); Assert.True(c[0].Left == c[1].Left && c[0].Bottom <= c[1].Top); });

			P.Command("_tsmiWindowCloseAll");
			// The test waits for every child to close, so later tests start with an empty main
			// window.
			RunningProgram.WaitFor(() => P.Run(() => P.MainForm.MdiChildren.Length == 0 ? (object)true : null), 30);
		}

		[Fact]
		public void ExitAsksToSaveUnsavedWorkAndCancelKeepsTheProgram()
		{
			var chart = ChartWindow.Open();
			// Adding a task leaves the chart unsaved, so exiting must ask whether to save.
			chart.Cmd("_tsmiTaskAdd");
			var exiting = P.Post(() => P.MainForm.ExecuteCommand("_tsmiFileExit"));
			// Cancel on the save question stops the exit. The posted exit command still returns,
			// and the main window and the chart stay open.
			Assert.Contains("保存してもよろしいですか", BinderDialogs.AnswerMessageBox(P, DialogResult.Cancel));
			WaitFinished(exiting);
			Assert.True(P.Run(() => P.MainForm.Visible && !chart.Form.IsDisposed));
			// Closing the chart asks again, and answering No discards the added task so the window
			// closes without saving.
			var posted = P.Post(() => chart.Form.Close());
			BinderDialogs.AnswerMessageBox(P, DialogResult.No);
			WaitFinished(posted);
		}
	}
}
