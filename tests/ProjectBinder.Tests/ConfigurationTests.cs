/*
 * Checks the licence check and the saved configuration of the program, the Gantt chart and the
 * folder view against the real files and registry. Each configuration test sets the user's file
 * aside with WithoutFile, loads defaults from a missing file, saves changed values and reads them
 * back through a fresh instance, so the values must come from the file. The licence test deletes
 * the install registry key for a first-run check and writes its values back afterwards. The last
 * test copies the main window's place and palette width into the shared program configuration and
 * back, through private methods found by reflection.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using ZENRIVAN.General.ComFramework.Configurations;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.Solution.Common.Framework.Applications.Licenses;
using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews;
using ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts;
using ZENRIVAN.Solution.Common.Framework.Configurations.ProjectBinders;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ProjectBinder.Tests
{
	/// <summary>Part 003 rules: the licence check as written, and the XML configuration of each part (program, Gantt chart, folder view).</summary>
	[Collection("program")]
	public class ConfigurationTests
	{
		/// <summary>
		/// Reflection flags for instance members of any visibility. They are used to reach private
		/// fields and methods of the main form.
		/// </summary>
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
		private static readonly RunningProgram P = RunningProgram.Instance;

		/// <summary>Runs body with the configuration file at path set aside (missing), then puts the user's file back.</summary>
		private static void WithoutFile(string path, Action body)
		{
			// The user's file is renamed beside itself instead of deleted, so the finally block
			// can always put it back. It is put back even when body throws.
			string aside = path + ".aside";
			bool existed = File.Exists(path);
			if (existed)
			{
				File.Move(path, aside);
			}
			try
			{
				body();
			}
			finally
			{
				// Whatever body saved is removed, together with its ".bak" companion, before the
				// user's file returns. File.Delete does nothing when the file is absent, so a body
				// that saved nothing is fine.
				File.Delete(path);
				File.Delete(path + ".bak");
				if (existed)
				{
					File.Move(aside, path);
				}
			}
		}

		[Fact]
		public void NewMachineStartsAsTrialAndAWrongKeyIsNotValid()
		{
			const string install = @"Software\QuariVio\Project Binder\Install";
			// The install values are read before the key is deleted, so that the first-run check
			// below sees a new machine. The same values are written back in the finally block.
			RegistryKey kept = Registry.CurrentUser.OpenSubKey(install);
			string date = kept == null ? null : (string)kept.GetValue("Date");
			string version = kept == null ? null : (string)kept.GetValue("Version");
			try
			{
				if (kept != null)
				{
					Registry.CurrentUser.DeleteSubKeyTree(install);
				}
				// With the key gone, the check must pass as a trial. The install date is read
				// through a second, fresh provider, so the assertion does not rest on the first
				// instance's fields.
				var provider = new CcLicenseProvider();
				Assert.True(provider.Check());
				Assert.True(provider.IsTrial);
				Assert.Equal(DateTime.Today, new CcLicenseProvider().InstalledDate);
			}
			finally
			{
				if (kept != null)
				{
					using (RegistryKey key = Registry.CurrentUser.CreateSubKey(install))
					{
						key.SetValue("Date", date);
						key.SetValue("Version", version);
					}
				}
			}

			// Keys of length 32, 0 and 4 are each decrypted into a new key object, and none may
			// come out valid. The key text is the assertion message, so a failure names the input.
			foreach (string wrong in new[] { "ABCDABCDABCDABCDABCDABCDABCDABCD", "00000000000000000000000000000000", "", "1234" })
			{
				var key = new CcLicenseKey();
				key.Decrypt(wrong);
				Assert.False(key.IsValid, wrong);
			}
		}

		[Fact]
		public void ProgramConfigurationDefaultsWhenMissingAndSavesAndLoadsBack()
		{
			WithoutFile(CcConstUtil.PROJECT_BINDER_CONFIGURATION_PATH, () =>
			{
				var missing = new CcProjectBinderConfiguration();
				// Load returns true with no file at all. The defaults are 0, 0, 800, 600 for the
				// window, 200 for the palette width, and a maximized state.
				Assert.True(missing.Load());
				Assert.Equal(new[] { 0, 0, 800, 600, 200 }, new[] { missing.FormLocationSection.Left, missing.FormLocationSection.Top, missing.FormLocationSection.Width, missing.FormLocationSection.Height, missing.PaletteLocationSection.Width });
				Assert.Equal(FormWindowState.Maximized, missing.FormLocationSection.State);

				missing.FormLocationSection.Left = 12;
				missing.FormLocationSection.Top = 34;
				missing.FormLocationSection.Width = 700;
				missing.FormLocationSection.Height = 500;
				missing.FormLocationSection.State = FormWindowState.Normal;
				missing.PaletteLocationSection.Width = 250;
				Assert.True(missing.Save());

				// A new instance reads the saved file, so the values 12, 34, 700, 500, 250 and
				// Normal can only have come through Save and Load.
				var loaded = new CcProjectBinderConfiguration();
				Assert.True(loaded.Load());
				Assert.Equal(new[] { 12, 34, 700, 500, 250 }, new[] { loaded.FormLocationSection.Left, loaded.FormLocationSection.Top, loaded.FormLocationSection.Width, loaded.FormLocationSection.Height, loaded.PaletteLocationSection.Width });
				Assert.Equal(FormWindowState.Normal, loaded.FormLocationSection.State);
			});
		}

		[Fact]
		public void GanttChartConfigurationDefaultsWhenMissingSavesAndLoadsBackAndRefusesAnOutOfRangeValue()
		{
			WithoutFile(CcConstUtil.GANTT_CHART_CONFIGURATION_PATH, () =>
			{
				var missing = new CcGanttChartConfiguration();
				Assert.True(missing.Load());
				Assert.Equal(EgLineStyle.Both, missing.GridSection.LineStyle);
				// Colours are compared as ARGB integers, because Color equality also compares
				// names, and a named colour would not equal the same ARGB value.
				Assert.Equal(missing.GridSection.DefaultHolidayColor.ToArgb(), missing.GridSection.HolidayColor.ToArgb());
				Assert.Equal(missing.NewPlanColorSection.DefaultNormalFillColor.ToArgb(), missing.NewPlanColorSection.NormalFillColor.ToArgb());
				Assert.Equal(EcZigzagThickness.Middle, missing.ZigzagSection.Thickness);
				Assert.Equal(Color.Red.ToArgb(), missing.ZigzagSection.Color.ToArgb());

				missing.GridSection.LineStyle = EgLineStyle.Vertical;
				missing.GridSection.HolidayColor = Color.FromArgb(1, 2, 3);
				missing.NewPlanColorSection.NormalFillColor = Color.FromArgb(4, 5, 6);
				missing.ZigzagSection.Thickness = EcZigzagThickness.Thick;
				missing.ZigzagSection.Color = Color.FromArgb(7, 8, 9);
				Assert.True(missing.Save());

				var loaded = new CcGanttChartConfiguration();
				Assert.True(loaded.Load());
				Assert.Equal(EgLineStyle.Vertical, loaded.GridSection.LineStyle);
				Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), loaded.GridSection.HolidayColor.ToArgb());
				Assert.Equal(Color.FromArgb(4, 5, 6).ToArgb(), loaded.NewPlanColorSection.NormalFillColor.ToArgb());
				Assert.Equal(EcZigzagThickness.Thick, loaded.ZigzagSection.Thickness);
				Assert.Equal(Color.FromArgb(7, 8, 9).ToArgb(), loaded.ZigzagSection.Color.ToArgb());

				// An out-of-range thickness in the file (a hand edit) falls back to the default.
				string path = CcConstUtil.GANTT_CHART_CONFIGURATION_PATH;
				// This relies on the saved file writing the thickness as the quoted enum name
				// "Thick". If that text were absent, nothing would be replaced, Thick would load
				// again, and the assertion below would fail.
				File.WriteAllText(path, File.ReadAllText(path).Replace("\"Thick\"", "\"7\""));
				var edited = new CcGanttChartConfiguration();
				Assert.True(edited.Load());
				Assert.Equal(EcZigzagThickness.Middle, edited.ZigzagSection.Thickness);
			});
		}

		[Fact]
		public void FolderViewConfigurationDefaultsWhenMissingAndSavesAndLoadsBack()
		{
			WithoutFile(CcConstUtil.FOLDER_VIEW_CONFIGURATION_PATH, () =>
			{
				var missing = new CcFolderViewConfiguration();
				Assert.True(missing.Load());
				Assert.Equal(CcConstUtil.FOLDER_VIEW_DOCUMENT_DEFAULT_PATH, missing.DocumentSection.Path);
				Assert.Equal(200, missing.MountLocationSection.Width);

				// The new document path points into a fresh test folder, so the saved value
				// differs from the default constant checked above.
				string path = Path.Combine(TestPaths.NewFolder(), "mine.folderview");
				missing.DocumentSection.Path = path;
				missing.MountLocationSection.Width = 321;
				Assert.True(missing.Save());

				var loaded = new CcFolderViewConfiguration();
				Assert.True(loaded.Load());
				Assert.Equal(path, loaded.DocumentSection.Path);
				Assert.Equal(321, loaded.MountLocationSection.Width);
			});
		}

		[Fact]
		public void MainWindowPlaceSizeAndPaletteWidthGoToTheConfigurationAndComeBack()
		{
			// This is the shared configuration that the form's private GetConfiguration and
			// SetConfiguration read and write. The two methods are looked up once, before the body
			// runs on the program.
			IcProjectBinderConfiguration configuration = CcConfigurationUtil.ProjectBinder;
			MethodInfo get = P.MainForm.GetType().GetMethod("GetConfiguration", Any);
			MethodInfo set = P.MainForm.GetType().GetMethod("SetConfiguration", Any);
			P.Run(() =>
			{
				Form form = P.MainForm;
				Control palette = (Control)form.GetType().GetField("_pnlPalette", Any).GetValue(form);
				// The form's state, bounds and palette width are kept, so the finally block can
				// leave the window as the user had it.
				FormWindowState state = form.WindowState;
				Rectangle bounds = form.Bounds;
				int width = palette.Width;
				try
				{
					// The state is set to Normal before the bounds, so the rectangle 40, 50, 760,
					// 560 is applied as the window's real place rather than being ignored while
					// maximized.
					form.WindowState = FormWindowState.Normal;
					form.Bounds = new Rectangle(40, 50, 760, 560);
					palette.Width = 230;
					get.Invoke(form, null);
					Assert.Equal(new[] { 40, 50, 760, 560, 230 }, new[] { configuration.FormLocationSection.Left, configuration.FormLocationSection.Top, configuration.FormLocationSection.Width, configuration.FormLocationSection.Height, configuration.PaletteLocationSection.Width });
					Assert.Equal(FormWindowState.Normal, configuration.FormLocationSection.State);

					// The form is moved to other values first, so SetConfiguration has to restore
					// 40, 50, 760, 560 and 230 from the configuration to pass.
					form.Bounds = new Rectangle(0, 0, 640, 480);
					palette.Width = 150;
					set.Invoke(form, null);
					Assert.Equal(new Rectangle(40, 50, 760, 560), form.Bounds);
					Assert.Equal(230, palette.Width);
				}
				finally
				{
					// The bounds are restored before the state, so a window that was maximized
					// gets its earlier normal bounds back first.
					form.Bounds = bounds;
					form.WindowState = state;
					palette.Width = width;
				}
			});
		}
	}
}
