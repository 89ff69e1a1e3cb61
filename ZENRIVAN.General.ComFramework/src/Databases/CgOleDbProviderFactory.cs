using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.ComFramework.Databases
{
	/// <summary>
	/// Supplies OLE DB providers to the base factory.
	/// </summary>
	public class CgOleDbProviderFactory : AgDbProviderFactory
	{

		// パブリックコンストラクタ

		/// <summary>
		/// 標準コンストラクタです。
		/// </summary>
		public CgOleDbProviderFactory()
		{
		}

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~CgOleDbProviderFactory()
		{
		}

		// オーバーライドメソッド

		/// <summary>
		/// データベースプロバイダのインスタンスを生成して返却します。
		/// </summary>
		/// <returns></returns>
		protected override IgDbProvider Create()
		{
			// Returns a new provider on each call; the caller owns it.
			return new CgOleDbProvider();
		}
	}
}
