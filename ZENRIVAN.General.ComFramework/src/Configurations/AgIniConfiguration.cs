using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace ZENRIVAN.General.ComFramework.Configurations
{
	/// <summary>
	/// 基底iniファイル構成設定ユーティリティクラスです。
	/// </summary>
	public abstract class AgIniConfiguration : AgConfiguration, IgIniConfiguration
	{
		
		// コンストラクタ
		
		/// <summary>
		/// 基底コンストラクタです。
		/// </summary>
		/// <param name="path">設定ファイルの絶対パス</param>
		protected AgIniConfiguration(string path)
			: this(path, Encoding.Default)
		{
		}
		/// <summary>
		/// 基底コンストラクタです。
		/// </summary>
		/// <param name="path">設定ファイルの絶対パス</param>
		/// <param name="encode">設定ファイルの文字エンコード</param>
		protected AgIniConfiguration(string path, Encoding encode)
			: base(path, encode)
		{
			// Runs after the base constructor has stored the path and encoding.
			InitializeInstance();
		}
		/// <summary>
		/// コピーコンストラクタです。
		/// </summary>
		/// <param name="source"></param>
		protected AgIniConfiguration(AgIniConfiguration source)
			: base(source)
		{
			// Does not call InitializeInstance; copy anything it would set up here.
			CloneInstance(source);
		}

		// デストラクタ

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~AgIniConfiguration()
		{
			// Passes false, so TerminateInstance is skipped during finalization.
			Dispose(false);
		}

		// オーバーライドメソッド

		/// <summary>
		/// 破棄処理を主体的に行います。
		/// </summary>
		/// <param name="disposing">
		/// trueの場合はメソッドが直に呼ばれています。マネージオブジェクトの
		/// 参照を参照カウンタを減らして下さい。falseの場合はデストラクタから
		/// 呼ばれています。デストラクタでマネージオブジェクトを解放してはいけません。
		/// </param>
		protected override void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				TerminateInstance();
			}
			base.DisposeCore(disposing);
		}

		/// <summary>
		/// ファイルシステムから設定ファイルを読み込みます。
		/// </summary>
		/// <returns></returns>
		public sealed override bool Load()
		{
			// Always true; every GetValue and SetValue reads or writes the file directly through
			// the profile API, so there is nothing to load.
			return true;
		}
		/// <summary>
		/// ファイルシステムへ設定ファイルを書き込みます。
		/// </summary>
		/// <returns></returns>
		public sealed override bool Save()
		{
			// Always true; writes happen immediately in SetValue.
			return true;
		}
	
		/// <summary>
		/// 構成設定ファイルから値を取得します。
		/// </summary>
		/// <param name="section"></param>
		/// <param name="key"></param>
		/// <param name="def">指定したキーが見つからない場合に返す初期値です。</param>
		/// <returns></returns>
		public sealed override string GetValue(string section, string key, string def)
		{
			// Holds 256 characters; longer values come back cut to fit the buffer. A missing key
			// returns def.
			StringBuilder value = new StringBuilder(256);
			Win32.GetPrivateProfileString(section, key, def, value, (uint)value.Capacity, this.Path);

			return value.ToString();
		}
		/// <summary>
		/// 構成設定ファイルへ値を設定します。
		/// </summary>
		/// <param name="section"></param>
		/// <param name="key"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public sealed override bool SetValue(string section, string key, string value)
		{
			// Writes straight to the file at Path; a missing section or key is created.
			uint result = Win32.WritePrivateProfileString(section, key, value, this.Path);

			return result != 0;
		}

		// プライベートメソッド

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		private void InitializeInstance()
		{
		}
		/// <summary>
		/// インスタンスを複製します。
		/// </summary>
		/// <param name="source"></param>
		private void CloneInstance(AgIniConfiguration source)
		{
		}
		/// <summary>
		/// インスタンスを消去します。
		/// </summary>
		private void TerminateInstance()
		{
		}

		// ネステッドクラス定義
		private static class Win32
		{
			/// <summary>
			/// Uses the default ANSI marshalling, so characters outside the system code page may
			/// not round-trip.
			/// </summary>
			[DllImport("kernel32.dll")]
			public static extern uint GetPrivateProfileString(string lpApplicationName, string lpEntryName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);
			[DllImport("kernel32.dll")]
			public static extern uint WritePrivateProfileString(string lpApplicationName, string lpEntryName, string lpEntryString, string lpFileName);
		}
	}
}
