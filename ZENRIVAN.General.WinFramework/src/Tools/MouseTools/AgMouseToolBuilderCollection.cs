using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Tools.MouseTools
{
	//*********************************************************************
	/// <summary>
	/// <para>AgMouseToolBuilderCollection class는 IgMouseToolBuilder의 여러 개의 객체를 관리하는 클래스입니다.</para>
	/// </summary>
	/// <remarks>
	/// <para>AgMouseToolBuilderCollection class는 IgMouseToolBuilderCollection interface를 구현합니다.</para>
	/// <para>AgMouseToolBuilderCollection class는 AgList class를 상속받습니다.</para>
	/// </remarks>
	public abstract class AgMouseToolBuilderCollection : AgList<IgMouseToolBuilder>, IgMouseToolBuilderCollection
	{
        #region 생성자, 소멸자
		/// <summary>
		/// 생성자
		/// </summary>
		protected AgMouseToolBuilderCollection()
		{
			// Base for lists of IgMouseToolBuilder. It adds no behaviour to AgList beyond the
			// interface.
			this.InitializeInstance();
		}
		/// <summary>
		/// 소멸자
		/// </summary>
		~AgMouseToolBuilderCollection()
		{
		}
        #endregion

        #region 초기화
		/// <summary>
		/// Empty initialization hook kept for derived setup.
		/// </summary>
		private void InitializeInstance()
		{
		}
		#endregion
	}
}
