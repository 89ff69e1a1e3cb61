using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Tools.MouseTools
{
	/// <summary>
	/// <para>CgMouseToolBuilderCollection class는 IgMouseToolBuilder의 여러 개의 객체를 관리하는 클래스입니다.</para>
	/// </summary>
	public class CgMouseToolBuilderCollection : AgMouseToolBuilderCollection
	{
        #region 생성자, 소멸자
		/// <summary>
		/// 생성자
		/// </summary>
		public CgMouseToolBuilderCollection()
		{
			// Concrete collection with no additions. It exists so the abstract base can be
			// instantiated.
			this.InitializeInstance();
		}
		/// <summary>
		/// 소멸자
		/// </summary>
		~CgMouseToolBuilderCollection()
		{
        }
        #endregion

        #region 초기화
		/// <summary>
		/// Empty initialization hook.
		/// </summary>
		private void InitializeInstance()
		{
		}
		#endregion
	}
}
