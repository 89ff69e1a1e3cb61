/*
 * Checks the started program. On the program's thread, the main window must be an MDI container
 * with a visible binder palette, File and Help menus and some tool or status strip, and the
 * licence provider must report a trial.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZENRIVAN.General.WinFramework.Applications.Licenses;
using ZENRIVAN.Solution.Project.ProjectBinder.UIs.Palettes;

namespace ProjectBinder.Tests
{
	/// <summary>The start: licence check (trial), main window with its palette, menus, tool bar and status bar.</summary>
	[Collection("program")]
	public class StartTests
	{
		[Fact]
		public void StartsAsTrialWithMainWindowPaletteAndMenus()
		{
			var program = RunningProgram.Instance;
			program.Run(() =>
			{
				var form = program.MainForm;
				Assert.True(form.IsMdiContainer);
				var palette = RunningProgram.Find<CpBinderPalette>(form);
				Assert.NotNull(palette);
				Assert.True(palette.Visible);
				var menus = form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Name).ToList();
				Assert.Contains("_tsmiFile", menus);
				Assert.Contains("_tsmiHelp", menus);
				// Any one of a tool strip container, status strip or tool strip among the main
				// form's direct controls is enough.
				Assert.True(form.Controls.OfType<ToolStripContainer>().Any() || form.Controls.OfType<StatusStrip>().Any() || form.Controls.OfType<ToolStrip>().Any());
			});
			Assert.True(CgLicenseManager.Global.Provider.IsTrial);
		}
	}
}
