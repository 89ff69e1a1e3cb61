/*
 * Base for worker objects whose work is the Run method.
 */
namespace ZENRIVAN.General.WinFramework.Threads.Workers
{
	public abstract class AgWorkerThread
		   : IgWorkerThread
	{
		public abstract void Run();

		protected AgWorkerThread()
		{
		}
		~AgWorkerThread()
		{
		}
	}
}
