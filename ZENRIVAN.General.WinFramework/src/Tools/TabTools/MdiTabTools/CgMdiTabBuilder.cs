/*
 * Tab builder bound to the CgMdiTab type, which it hands to AgTabBuilder's constructor.
 */
using System;

using ZENRIVAN.General.WinFramework.Tools.TabTools;
using ZENRIVAN.General.WinFramework.Tools.TabTools.MdiTabTools;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools.MdiTabTools
{
	/// <summary>
	/// MDIタブを構築する実装クラスです。
	/// </summary>
	public class CgMdiTabBuilder : AgTabBuilder
	{
		/// <summary>
		/// Held in one static readonly field, so every builder instance passes the same Type
		/// object.
		/// </summary>
		private static readonly Type __TYPE = typeof( CgMdiTab );

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public CgMdiTabBuilder()
			: base( __TYPE )
		{
			InitializeInstance();
		}

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~CgMdiTabBuilder()
		{
		}

		private void InitializeInstance()
		{
		}
	}
}
