using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZENRIVAN.Solution.Project.ProjectBinder;
using ZENRIVAN.Solution.Project.ProjectBinder.UIs;

namespace ProjectBinder.Tests
{
	/// <summary>
	/// The program as it starts: CpEntryPoint.Main (licence check, splash, initializer with CpRegister, main form)
	/// runs once on its own UI thread; tests act on its forms through Invoke, as a user's clicks would.
	/// </summary>
	public sealed class RunningProgram
	{
		private static readonly Lazy<RunningProgram> _instance = new Lazy<RunningProgram>(() => new RunningProgram());

		public static RunningProgram Instance { get { return _instance.Value; } }

		public CpMainForm MainForm { get; private set; }

		private readonly Thread _thread;

		private RunningProgram()
		{
			// A new user's configuration folder for every test run: the program keeps its window place and
			// options there at exit, and the tests start from the defaults, as on a new machine.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", TestPaths.NewFolder());
			_thread = new Thread(CpEntryPoint.Main) { IsBackground = true, Name = "ProjectBinder UI" };
			_thread.SetApartmentState(ApartmentState.STA);
			_thread.Start();
			// Mono records the window's thread only after the handle exists; until then Invoke would run
			// the delegate on this test thread, so the form is taken once InvokeRequired holds.
			MainForm = (CpMainForm)WaitFor(() => Application.OpenForms.OfType<CpMainForm>().FirstOrDefault(f => f.IsHandleCreated && f.Visible && f.InvokeRequired), 120);
		}

		public static bool IsStarted { get { return _instance.IsValueCreated; } }

		public void Join(int seconds)
		{
			_thread.Join(seconds * 1000);
		}

		/// <summary>Runs f on the UI thread and returns its result.</summary>
		public T Run<T>(Func<T> f)
		{
			return (T)MainForm.Invoke(f);
		}

		/// <summary>Runs a on the UI thread.</summary>
		public void Run(Action a)
		{
			MainForm.Invoke(a);
		}

		/// <summary>Starts a on the UI thread without waiting (for commands that open a modal dialog).</summary>
		public IAsyncResult Post(Action a)
		{
			return MainForm.BeginInvoke(a);
		}

		/// <summary>Waits for an open form of type T (a dialog the program opened).</summary>
		public T WaitForForm<T>(int seconds = 30) where T : Form
		{
			return (T)WaitFor(() => Run(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)), seconds);
		}

		/// <summary>Clicks a main-window command by its item name, as the menu does.</summary>
		public void Command(string key)
		{
			Run(() => MainForm.ExecuteCommand(key));
		}

		/// <summary>The first control of type T below root.</summary>
		public static T Find<T>(Control root) where T : Control
		{
			foreach (Control child in root.Controls)
			{
				T found = child as T ?? Find<T>(child);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		public static object WaitFor(Func<object> probe, int seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (DateTime.Now < end)
			{
				object found = probe();
				if (found != null)
				{
					return found;
				}
				Thread.Sleep(100);
			}
			throw new TimeoutException("not found in " + seconds + " s");
		}
	}

	/// <summary>Ends the program's message loop after the last test, so the test host does not abort a live UI thread.</summary>
	public sealed class ProgramShutdown : IDisposable
	{
		public void Dispose()
		{
			if (RunningProgram.IsStarted)
			{
				RunningProgram.Instance.Post(Application.ExitThread);
				RunningProgram.Instance.Join(30);
			}
		}
	}

	[CollectionDefinition("program")]
	public class ProgramCollection : ICollectionFixture<ProgramShutdown>
	{
	}
}
