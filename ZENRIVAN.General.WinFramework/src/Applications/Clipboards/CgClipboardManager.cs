using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.General.WinFramework.Applications.Clipboards
{
	/// <summary>
	/// <para>CgClipboardManager class는 IgClipboardManager를 전체 Application에서 하나의 global 객체만 존재하도록 관리 합니다.</para>
	/// <para>CgClipboardManager class는 AgClipboardManager clas를 상속받습니다.</para>
	/// </summary>
	public sealed class CgClipboardManager : AgClipboardManager
	{
		#region 변수선언부
		/// <summary>
		/// <para>lock을 걸기 위한 object 입니다.</para>
		/// <para>thread 간의 동기화를 위하여 사용 합니다.</para>
		/// </summary>
		private static object __syncRoot;

		/// <summary>
		/// Global Clipboard Manager 객체
		/// </summary>
		private static volatile IgClipboardManager __manager;
		#endregion

        #region 생성자, 소멸자
		/// <summary>
		/// 정적 생성자
		/// </summary>
		static CgClipboardManager()
		{
			__syncRoot = new object();
			__manager = null;
		}
		/// <summary>
		/// 생성자
		/// </summary>
        public CgClipboardManager()
        {
            this.InitializeInstance();
        }
		/// <summary>
		/// 소멸자
		/// </summary>
		~CgClipboardManager()
		{
        }
        #endregion

		#region Properties
		/// <summary>
		/// Lazily creates the single global instance. The outer check avoids the lock once the
		/// instance exists. The inner check stops two threads that both saw null from each creating
		/// one. Volatile makes the published instance visible to other threads.
		/// </summary>
		public static IgClipboardManager Global
		{
			get
			{
				if(__manager == null)
				{
					lock(__syncRoot)
					{
						if(__manager == null)
						{
							__manager = new CgClipboardManager();
						}
					}
				}

				return __manager;
			}
		}
		#endregion

        #region 초기화
		private void InitializeInstance()
		{
		}
		#endregion
	}
}
