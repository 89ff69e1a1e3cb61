using System.Security;

namespace ZENRIVAN.General.ComFramework.Files
{
	/// <summary>
	/// ファイルの属性を操作するクラスです。
	/// </summary>
	public class CgAttributeInfo : AgAttributeInfo
	{

		// パブリックコンストラクタ

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="path">ファイルのパスです。</param>
		public CgAttributeInfo(string path)
			: base(path)
		{
			// Runs after the base constructor has taken the path.
			InitializeInstance();
		}

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~CgAttributeInfo()
		{
		}

		// プライベートメソッド

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		private void InitializeInstance()
		{
		}
	}
}
