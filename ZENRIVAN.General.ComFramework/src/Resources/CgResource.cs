using System.Globalization;
using System.Threading;

using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.ComFramework.Resources
{
	/// <summary>
	/// リソースのユーティリティクラスです。
	/// </summary>
	public class CgResource : AgResource
	{

		// パブリックコンストラクタ

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="path">アセンブリファイル名を含めないパス</param>
		public CgResource(string path)
			: this(path, Thread.CurrentThread.CurrentUICulture)
		{
		}
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="path">アセンブリファイル名を含めないパス</param>
		public CgResource(string path, CultureInfo cultureInfo)
			: base(path, cultureInfo)
		{
			// Runs after the base constructor, so the path and culture are already set. With the
			// one-argument constructor, the culture is the UI culture of the constructing thread
			// at that moment.
			InitializeInstance();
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
