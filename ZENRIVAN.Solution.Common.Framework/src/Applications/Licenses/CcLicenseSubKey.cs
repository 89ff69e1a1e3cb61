/*
 * Keeps one license key in the current user's registry at a fixed subkey and value name. Load
 * reads the stored data, turns it into a string and passes it to the held key object's Decrypt.
 * Save writes the key object's Key only when the object reports itself both valid and unexpired,
 * and Remove deletes the whole subkey and clears the key object. The key object is made by the
 * default constructor or cloned from the source by the copy constructor, and all three methods
 * reach it through the Key property.
 */
using System;
using Microsoft.Win32;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.OperatingSystems.Registries;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Licenses
{
	public class
	CcLicenseSubKey : ZENRIVAN.General.ComFramework.OperatingSystems.Registries.AgSubKey,
						IcLicenseSubKey
	{
		#region 定数
		/// <summary>
		/// Hive, subkey and value name are fixed, so IsExistsKeyValue, Load, Save and Remove all
		/// address the same registry value.
		/// </summary>
		private	const	RegistryHive	_HIVE	= RegistryHive.CurrentUser;
		private	const	string			_SUB_KEY= @"Software\QuariVio\Project Binder\License";

		private	const	string	_VALUE_KEY	= "Key";
		#endregion

		#region プロパティ変数

		/// <summary>
		/// License key object that Load decrypts into and Save reads from; the Key setter replaces
		/// it as a whole.
		/// </summary>
		private	IcLicenseKey	_key;
		#endregion

		#region コンストラクタ/デストラクタ

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public
		CcLicenseSubKey()
		{
			//	変数の初期化をします。
			this.InitializeInstance();
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="source">複製元</param>
		public
		CcLicenseSubKey(CcLicenseSubKey	source)
		{
			//	変数の複製をします。
			this.CloneInstance(source);
		}

		/// <summary>
		/// ファイナライザです。
		/// </summary>
		~CcLicenseSubKey()
		{
		}
		#endregion

		#region プロパティ

		/// <summary>
		/// キーの値が存在するか取得します。
		/// </summary>
		public bool
		IsExistsKeyValue
		{
			get
			{
				//	わかりやすさのためローカル変数に代入します。
				RegistryHive	hive	= _HIVE;
				string			subKey	= _SUB_KEY;
				string			valueKey= _VALUE_KEY;
				// Reports only whether the named value exists, without reading or decrypting it.
				return CgRegistryUtils.IsExistsValue(hive, subKey, valueKey);
			}
		}

		// プロパティ
		/// <summary>
		/// ライセンスキーを取得または設定します。
		/// </summary>
		public IcLicenseKey
		Key
		{
			get
			{
				return _key;
			}
			set
			{
				IcLicenseKey	key;

				//	わかりやすさのためローカル変数に代入します。
				key = value;
				//	ライセンスキーを代入します。
				_key	= key;
			}
		}
		#endregion

		#region public メソッド

		/// <summary>
		/// ロードします。
		/// </summary>
		public override void
		Load()
		{
			//	わかりやすさのためローカル変数に代入します。
			RegistryHive	hive	= _HIVE;
			string			subKey	= _SUB_KEY;
			string			value	= null;
			object			data	= null;

			value	= _VALUE_KEY;
			data	= CgRegistryUtils.GetData(hive, subKey, value);

			string			encryptedKey;

			// Convert.ToString turns null into an empty string, so if GetData returns null,
			// Decrypt receives an empty string rather than null.
			encryptedKey = Convert.ToString(data);
			//	暗号され文字列を復号化します。
			Key.Decrypt(encryptedKey);
		}
		// メソッド
		/// <summary>
		/// 保存します。
		/// </summary>
		public override void
		Save()
		{
			//	わかりやすさのためローカル変数に代入します。
			RegistryHive	hive	= _HIVE;
			string			subKey	= _SUB_KEY;
			string			value	= null;
			object			data	= null;

			//	ライセンスキーが適合していて、
			//	期限が切れていない場合は、
			if ((Key.IsValid == true) && (Key.IsUnexpired == true)) {
				//	CurrentUserのSoftwareにサブキーを生成します。
				CgRegistryUtils.CreateSubKey(hive, subKey);
				// Reached only for a valid, unexpired key; otherwise Save writes nothing and any
				// value already stored is left in place.
				value	= _VALUE_KEY;
				//	暗号され文字列を取得します。
				data	= Key.Key;
				//	値を書き込みます。
				CgRegistryUtils.SetData(hive, subKey, value, data);
			}
		}

		/// <summary>
		/// 削除します。
		/// </summary>
		public override void
		Remove()
		{
			//	わかりやすさのためローカル変数に代入します。
			RegistryHive	hive	= _HIVE;
			string			subKey	= _SUB_KEY;

			// The whole subkey is deleted, not just the value, and the in-memory key is then
			// cleared to match.
			CgRegistryUtils.RemoveSubKey(hive, subKey);

			Key.Clear();
		}

		/// <summary>
		/// 自分のコピーを返します。
		/// </summary>
		public override object
		Clone()
		{
			return new CcLicenseSubKey(this);
		}
		#endregion

		#region private メソッド

		// class CcLicenseSubKey 
		/// <summary>
		/// インスタンス変数を初期化します。
		/// </summary>
		private void
		InitializeInstance()
		{
			//	ライセンスキー
			_key	= this.CreateKey();
		}

		/// <summary>
		/// インスタンス変数を複製します。
		/// </summary>
		/// <param name="source">複製元</param>
		private void
		CloneInstance(CcLicenseSubKey	source)
		{
			//	ライセンスキー
			_key		= this.CloneKey(source._key);
		}

		// メソッド
		/// <summary>
		/// ライセンスキー生成
		/// </summary>
		/// <returns>ライセンスキー</returns>
		private IcLicenseKey 
		CreateKey()
		{
			return new CcLicenseKey();
		}

		/// <summary>
		/// ライセンスキー複製
		/// </summary>
		/// <param name="key">ライセンスキー</param>
		/// <returns>ライセンスキー</returns>
		private IcLicenseKey 
		CloneKey(IcLicenseKey	key)
		{
			// Clone returns object, so the result is cast back to the key interface.
			return (IcLicenseKey)key.Clone();
		}
		#endregion
	}
}
