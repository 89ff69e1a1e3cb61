/*
 * Concrete page collection that adds nothing to AgPageCollection.
 */
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools
{
	public class CgPageCollection
		   : AgPageCollection
	{
		public CgPageCollection()
		{
			InitializeInstance();
		}
		
		~CgPageCollection()
		{
		}

		void InitializeInstance()
		{
		}
	}
}
