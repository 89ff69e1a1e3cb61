using System;
using System.IO;

namespace ZENRIVAN.General.ComFramework.Files
{
	/// <summary>
	/// ファイルの属性を操作する基底クラスです。
	/// </summary>
	public abstract class AgAttributeInfo : IgAttributeInfo
	{

		// プライベートフィールド

		/// <summary>
		/// ファイルの属性です。
		/// </summary>
		private FileAttributes _attributes;

		// コンストラクタ

		/// <summary>
		/// 基底コンストラクタです。
		/// </summary>
		/// <param name="path">ファイルまたはディレクトリのパスです。</param>
		protected AgAttributeInfo(string path)
		{
			InitializeInstance(path);
		}

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~AgAttributeInfo()
		{
		}

		// パブリックプロパティ

		/// <summary>
		/// 属性情報の属性を取得します。
		/// </summary>
		public FileAttributes Attributes
		{
			get
			{
				return _attributes;
			}
		}

		/// <summary>
		/// ファイルがアーカイブかを表す値を取得します。
		/// </summary>
		public bool IsArchive
		{
			get
			{
				return HasAttribute(FileAttributes.Archive);
			}
		}

		/// <summary>
		/// ファイルが圧縮されているかを表す値を取得します。
		/// </summary>
		public bool IsCompressed
		{
			get
			{
				return HasAttribute(FileAttributes.Compressed);
			}
		}

		/// <summary>
		/// ファイルがデバイスかを表す値を取得します。
		/// </summary>
		public bool IsDevice
		{
			get
			{
				return HasAttribute(FileAttributes.Device);
			}
		}

		/// <summary>
		/// ファイルがディレクトリかを表す値を取得します。
		/// </summary>
		public bool IsDirectory
		{
			get
			{
				return HasAttribute(FileAttributes.Directory);
			}
		}

		/// <summary>
		/// ファイルが暗号化されているかを表す値を取得します。
		/// </summary>
		public bool IsEncrypted
		{
			get
			{
				return HasAttribute(FileAttributes.Encrypted);
			}
		}

		/// <summary>
		/// ファイルが隠しファイルかを表す値を取得します。
		/// </summary>
		public bool IsHidden
		{
			get
			{
				return HasAttribute(FileAttributes.Hidden);
			}
		}

		/// <summary>
		/// ファイルが未設定かを表す値を取得します。
		/// </summary>
		public bool IsNormal
		{
			get
			{
				return HasAttribute(FileAttributes.Normal);
			}
		}

		/// <summary>
		/// ファイルがインデックスが作成されていないかを表す値を取得します。
		/// </summary>
		public bool IsNotContentIndexed
		{
			get
			{
				return HasAttribute(FileAttributes.NotContentIndexed);
			}
		}

		/// <summary>
		/// ファイルがオフラインかを表す値を取得します。
		/// </summary>
		public bool IsOffline
		{
			get
			{
				return HasAttribute(FileAttributes.Offline);
			}
		}

		/// <summary>
		/// ファイルが読み込み専用かを表す値を取得します。
		/// </summary>
		public bool IsReadOnly
		{
			get
			{
				return HasAttribute(FileAttributes.ReadOnly);
			}
		}

		/// <summary>
		/// ファイルがポイント再分析かを表す値を取得します。
		/// </summary>
		public bool IsReparsePoint
		{
			get
			{
				return HasAttribute(FileAttributes.ReparsePoint);
			}
		}

		/// <summary>
		/// ファイルがスパースかを表す値を取得します。
		/// </summary>
		public bool IsSparseFile
		{
			get
			{
				return HasAttribute(FileAttributes.SparseFile);
			}
		}

		/// <summary>
		/// ファイルがシステムかを表す値を取得します。
		/// </summary>
		public bool IsSystem
		{
			get
			{
				return HasAttribute(FileAttributes.System);
			}
		}

		/// <summary>
		/// ファイルが一時かを表す値を取得します。
		/// </summary>
		public bool IsTemporary
		{
			get
			{
				return HasAttribute(FileAttributes.Temporary);
			}
		}

		// プライベートメソッド

		/// <summary>
		/// 指定した属性を持っているかを判定します。
		/// </summary>
		/// <param name="attribute">属性です。</param>
		/// <returns>持っている場合はtrue、それ以外はfalse。</returns>
		private bool HasAttribute(FileAttributes attribute)
		{
			return ((_attributes & attribute) == attribute);
		}

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		/// <param name="path">ファイルまたはディレクトリのパスです。</param>
		private void InitializeInstance(string path)
		{
			try
			{
				// ファイルでもディレクトリでも属性を取得できます。
				_attributes = File.GetAttributes(path);
			}
			catch (Exception)
			{
				// 取得できない場合は属性なしとします。
				_attributes = 0;
			}
		}
	}
}
