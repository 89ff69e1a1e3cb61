using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.ComFramework.Databases
{
	/// <summary>
	/// 基底データベースプロバイダファクトリクラスです。
	/// </summary>
	public abstract class AgDbProviderFactory : IgDbProviderFactory
	{

		// パブリックスタティックメソッド

		/// <summary>
		/// 指定したデータベース種別のプロバイダファクトリを返却します。
		/// </summary>
		/// <param name="dbKind">データベース種別です。</param>
		/// <returns>プロバイダファクトリです。</returns>
		public static IgDbProviderFactory GetFactory(EgDbKind dbKind)
		{
			IgDbProviderFactory result = null;

			switch (dbKind)
			{
				case EgDbKind.SqlServer:
					result = new CgSqlServerProviderFactory();
					break;
				case EgDbKind.OleDb:
					result = new CgOleDbProviderFactory();
					break;
				default:
					string strClassName = "AgDbProviderFactory";
					string strMethodName = "GetFactory(EgDbKind)";
					throw CgDebugUtil.ThrowUnsupported(strClassName, strMethodName);
			}
			return result;
		}

		// コンストラクタ

		/// <summary>
		/// 基底コンストラクタです。
		/// </summary>
		protected AgDbProviderFactory()
		{
			InitializeInstance();
		}

		// デストラクタ

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~AgDbProviderFactory()
		{
		}

		// パブリックプロパティ

		/// <summary>
		/// データベースプロバイダを取得します。
		/// </summary>
		public IgDbProvider Provider
		{
			get
			{
				return Create();
			}
		}

		// 抽象メソッド

		/// <summary>
		/// データベースプロバイダのインスタンスを生成して返却します。
		/// </summary>
		/// <returns></returns>
		protected abstract IgDbProvider Create();

		// プライベートメソッド

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		private void InitializeInstance()
		{
		}
	}
}
