/*
 * Drives the size-rotation file logger in a fresh folder. A tiny size limit with a count of two
 * forces each Error write into the next numbered file and then back to app1.log. With default
 * limits, Error and Fatal messages share one file and Debug is dropped because it lies above the
 * logger's level.
 */
using System.IO;
using System.Text;
using System.Threading;
using Xunit;
using ZENRIVAN.General.ComFramework.Loggers;
using ZENRIVAN.General.ComFramework.Loggers.FileLoggers;

namespace ProjectBinder.Tests
{
	/// <summary>The size-rotation file logger that CcRegister.RegistLogger sets up (part 001).</summary>
	public class LoggerTests
	{
		[Fact]
		public void WritesRotatesAtSizeAndWrapsAfterMaxCount()
		{
			string dir = TestPaths.NewFolder();
			var logger = new CgSizeRotationFileLogger(Path.Combine(dir, "app.log"), Encoding.UTF8, EgLogLevel.Error);
			// With MaxByte 10 each write fills its file, so the writes go to app1, app2 and then
			// app1 again, which is overwritten because MaxCount is 2.
			logger.MaxByte = 10;
			logger.MaxCount = 2;

			logger.WriteError("first");
			Assert.Contains("first", File.ReadAllText(Path.Combine(dir, "app1.log")));

			Thread.Sleep(50);
			logger.WriteError("second");
			Assert.Contains("second", File.ReadAllText(Path.Combine(dir, "app2.log")));
			Assert.DoesNotContain("second", File.ReadAllText(Path.Combine(dir, "app1.log")));

			Thread.Sleep(50);
			logger.WriteError("third");
			string wrapped = File.ReadAllText(Path.Combine(dir, "app1.log"));
			Assert.Contains("third", wrapped);
			Assert.DoesNotContain("first", wrapped);
			Assert.Equal(2, Directory.GetFiles(dir).Length);
		}

		[Fact]
		public void AppendsBelowSizeAndSkipsLevelsAboveTheLoggersLevel()
		{
			string dir = TestPaths.NewFolder();
			var logger = new CgSizeRotationFileLogger(Path.Combine(dir, "app.log"), Encoding.UTF8, EgLogLevel.Error);

			logger.WriteError("one");
			logger.WriteFatal("two");
			logger.WriteDebug("hidden");

			string text = File.ReadAllText(Path.Combine(dir, "app1.log"));
			Assert.Contains("one", text);
			Assert.Contains("two", text);
			Assert.DoesNotContain("hidden", text);
			// Only app1.log exists, so no rotation happened under the default size limit.
			Assert.Single(Directory.GetFiles(dir));
		}
	}
}
