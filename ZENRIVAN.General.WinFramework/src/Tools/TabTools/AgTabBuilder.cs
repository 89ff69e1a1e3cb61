using System;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools
{
	/// <summary>
	/// Builds tabs of one fixed type for an owner panel.
	/// </summary>
	public abstract class AgTabBuilder
		   : IgTabBuilder
	{
		private Type _tabType;

		protected AgTabBuilder(Type tabType)
		{
			InitializeInstance(tabType);
		}
		~AgTabBuilder()
		{
		}

		protected Type TabType
		{
			get
			{
				return _tabType;
			}
			private set
			{
				Type tabType = value;

				_tabType = tabType;
			}
		}

		/// <summary>
		/// Creates a new instance of the tab type with the owner panel as its constructor argument;
		/// the type must implement IgTab or the cast throws.
		/// </summary>
		public IgTab Create(Panel ownerPanel)
		{
			return (IgTab)CgInstanceUtil.Create(TabType, ownerPanel);
		}

		private void InitializeInstance(Type tabType)
		{
			TabType = tabType;
		}
	}
}
