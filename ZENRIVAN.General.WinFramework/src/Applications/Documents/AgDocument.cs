/*
 * Provides the base for documents that keep a key, a file path, a list of owner objects, a
 * modified flag and a disposable header, and that raise a modified event when the flag changes. A
 * document is built either from a path or as a copy of another document. A copy gets its own owner
 * list holding the same owner objects, a copy of the handler list, and a cloned header. Setting a
 * new header disposes the old one, so the document owns its header. An explicit Dispose clears
 * every field and disposes the header.
 */
namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
	/// <summary>
	/// IgDocument の抽象クラスを表します。
	/// </summary>
	public abstract class AgDocument : ComFramework.SubClasses.Systems.AgDisposable, IgDocument
	{
#region メンバ変数

		/// <summary>変更イベント</summary>
		volatile WinFramework.Events.GeneralHandler<WinFramework.Events.IgEventArgs> _modifiedEvent;
		/// <summary>キー</summary>
		volatile string _key;
		/// <summary>パス</summary>
		volatile string _path;
		/// <summary>所有者</summary>
		volatile System.Collections.Generic.List<object> _owners;
		/// <summary>書き換え済み状態</summary>
		volatile bool _isModified;
		/// <summary>ヘッダー</summary>
		volatile IgDocumentHeader _header;

#endregion

#region 構築と初期化と破棄

		#region コンストラクタ

		/// <summary>
		/// instance を初期化します。
		/// </summary>
		protected AgDocument() : this("")
		{
		}

		/// <summary>
		/// instance を初期化します。
		/// </summary>
		/// <param name="path">パス</param>
		protected AgDocument(string path)
		{
			//instance を初期化します。
			this.InitializeInstance(path);
		}

		/// <summary>
		/// instance を初期化します。
		/// </summary>
		/// <param name="source">コピー元となる instance</param>
		protected AgDocument(AgDocument source)
		{
			//instance を初期化します。
			this.CloneInstance(source);
		}

		#endregion

		#region デストラクタ

		/// <summary>
		/// instance のリソースを開放します。
		/// </summary>
		~AgDocument()
		{
			//このメソッドを呼んでください。
			base.Dispose(false);
		}

		#endregion

		#region 破棄

		/// <summary>
		/// リソースを解放します。
		/// </summary>
		protected override void DisposeCore(bool disposing)
		{
			// Only an explicit Dispose (disposing true) runs TerminateInstance, which touches the
			// header and the owner list; the finalizer passes false and skips that step.
			if (disposing)
			{
				//instance を終了する
				this.TerminateInstance();
			}

			// The base class's cleanup runs after this document's own state has been released.
			base.DisposeCore (disposing);
		}

		#endregion

#endregion

#region イベント定義

		/// <summary>
		/// 変更イベントを追加または削除します。
		/// </summary>
		public event WinFramework.Events.GeneralHandler<WinFramework.Events.IgEventArgs> ModifiedEvent
		{
			add
			{
				_modifiedEvent += value;
			}
			remove
			{
				// Removal is skipped when IsNull reports either the stored handler chain or the
				// given handler as null.
				if (!ComFramework.Utils.CgInstanceUtil.IsNull(_modifiedEvent) && !ComFramework.Utils.CgInstanceUtil.IsNull(value))
				{
					_modifiedEvent -= value;
				}
			}
		}

#endregion

#region プロパティ

		/// <summary>
		/// キーを取得または設定します。
		/// </summary>
		public string Key
		{
			get { return _key; }
			set { _key = value; }
		}

		/// <summary>
		/// パスを取得または設定します。
		/// </summary>
		public string Path
		{
			get { return _path; }
			set 
			{
				//パスの必須チェック
				ComFramework.Utils.CgStringUtil.IsNE(value);

				_path = value; 
			}
		}

		/// <summary>
		/// ディレクトリを取得します。
		/// </summary>
		public string Directory
		{
			get
			{
				// Stays null when IsValidPath rejects _path, so callers get null for an unusable
				// path instead of a directory.
				string directory = null;

				//パスの有効性チェック
				if (ComFramework.Files.CgFileUtil.IsValidPath(_path))
				{
					//ディレクトリの取得
					directory = ComFramework.Files.CgFileUtil.GetDirectory(_path);
				}
				
				return directory;
			}
		}

		/// <summary>
		/// 所有者を取得します。
		/// </summary>
		public System.Collections.Generic.List<object> Owners
		{
			get { return _owners; }
		}

		/// <summary>
		/// 書き換え済み状態を取得または設定します。
		/// </summary>
		public bool IsModified
		{
			get 
			{
				return _isModified;
			}
			set 
			{
				// Notification happens only on a real change: setting true twice in a row raises
				// the event once.
				if (value != _isModified)
				{
					_isModified = value;

					//変更イベントの発生
					this.RaiseModifiedEvent();
				}
			}
		}

		/// <summary>
		/// Header が設定されているかどうかを取得します。
		/// </summary>
		public bool IsHeaderAlived
		{
			get { return ComFramework.Utils.CgInstanceUtil.IsAlived(this.Header); }
		}

		/// <summary>
		/// ヘッダーを取得または設定します。
		/// </summary>
		public IgDocumentHeader Header
		{
			get 
			{
				return _header;
			}
			set 
			{
				//古いオブジェクトを破棄します。
				this.DisposeHeader();

				// DisposeHeader has already disposed the previous header and set it to null, so a
				// header handed to this setter becomes owned by the document.
				_header = value; 
			}
		}

#endregion

#region メソッド

		/// <summary>
		/// 所有者を追加する
		/// </summary>
		/// <param name="owner">所有者</param>
		public void AddOwner(object owner)
		{
			// A duplicate owner is ignored, so each owner object appears at most once and the
			// logged count reflects distinct owners.
			if(!_owners.Contains(owner))
			{
				_owners.Add(owner);
			}

			string message = string.Format("Document OwnerCount = {0}", Owners.Count);
			ComFramework.Utils.CgDebugUtil.WriteLine(this, "AddOwner", message);
		}

		/// <summary>
		/// 所有者を削除する。
		/// </summary>
		/// <param name="owner">所有者</param>
		public void RemoveOwner(object owner)
		{
			// Removing an owner that is not in the list changes nothing, but the count is still
			// logged.
			if(_owners.Contains(owner))
			{
				_owners.Remove(owner);
			}

			string message = string.Format("Document OwnerCount = {0}", Owners.Count);
			ComFramework.Utils.CgDebugUtil.WriteLine(this, "RemoveOwner", message);
		}

#endregion

#region IgCloneable メンバ

		/// <summary>
		/// このインスタンスの複製を作成します。
		/// </summary>
		/// <returns>このインスタンスのコピー</returns>
		public abstract object Clone();

#endregion

#region 初期化と終了

		#region 初期化

		/// <summary>
		/// instance を初期化します。
		/// </summary>
		/// <param name="path">パス</param>
		private void InitializeInstance(string path)
		{
			//メンバ変数を初期化します。
			_owners = this.CreateOwners();
			_modifiedEvent = null;
			_isModified = false;
			_key = "";
			// The path is stored directly, without the check the Path setter makes.
			_path = path;
			_header = null;
		}

		/// <summary>
		/// instance をコピーで初期化します。
		/// </summary>
		/// <param name="source">コピー元</param>
		private void CloneInstance(AgDocument source)
		{
			// A new list is created before CloneOwners fills it, so the copy holds the same owner
			// objects but not the same list; AddOwner or RemoveOwner on one document does not
			// change the other.
			_owners = this.CreateOwners();
			_path = source._path;
			// The cloned delegate has the same invocation list, so handlers subscribed to the
			// source also receive the copy's modified notifications.
			_modifiedEvent = this.CloneModifiedEvent(source._modifiedEvent);
			_key = source._key;
			this.CloneOwners(source._owners);
			_isModified = source._isModified;

			// The header is cloned through ICloneable only when IsAlived accepts it; otherwise the
			// copy starts with no header.
			_header = this.CloneHeader(source._header);
		}

		#endregion

		#region 終了

		/// <summary>
		/// instance を終了する
		/// </summary>
		private void TerminateInstance()
		{
			// Dispose clears the path, key and event, clears and drops the owner list, resets the
			// flag without raising the event, and disposes the header.
			_path = null;
			_modifiedEvent = null;
			_key = null;
			this.DisposeOwners();
			_isModified = false;
			this.DisposeHeader();

            ComFramework.Utils.CgDebugUtil.WriteLine(this, "TerminateInstance", "Disposed");
		}

		#endregion

#endregion

#region メンバ生成

		/// <summary>
		/// 所有者を生成する。
		/// </summary>
		/// <returns>所有者</returns>
		private System.Collections.Generic.List<object> CreateOwners()
		{
			return new System.Collections.Generic.List<object>();
		}

#endregion

#region メンバ複製

		/// <summary>
		/// 変更イベントを複製します。
		/// </summary>
		/// <param name="modifiedEvent">変更イベント</param>
		/// <returns>変更イベント</returns>
		private WinFramework.Events.GeneralHandler<WinFramework.Events.IgEventArgs> CloneModifiedEvent(WinFramework.Events.GeneralHandler<WinFramework.Events.IgEventArgs> modifiedEvent)
		{
			if(!ComFramework.Utils.CgInstanceUtil.IsNull(modifiedEvent))
			{
				return (WinFramework.Events.GeneralHandler<WinFramework.Events.IgEventArgs>)modifiedEvent.Clone();
			}
			return null;
		}

		/// <summary>
		/// 所有者を複製します
		/// </summary>
		/// <param name="owners">所有者</param>
		private void CloneOwners(System.Collections.Generic.List<object> owners)
		{
			foreach(object owner in owners)
			{
				_owners.Add(owner);
			}
		}

		/// <summary>
		/// ヘッダーを複製します。
		/// </summary>
		/// <param name="header">ヘッダー</param>
		/// <returns>ヘッダーのコピー</returns>
		private IgDocumentHeader CloneHeader(IgDocumentHeader header)
		{
			if (ComFramework.Utils.CgInstanceUtil.IsAlived(header))
			{
				return (IgDocumentHeader)((System.ICloneable)header).Clone();
			}
			return null;
		}

#endregion

#region メンバ破棄

		/// <summary>
		/// 所有者を破棄する。
		/// </summary>
		private void DisposeOwners()
		{
			if(!ComFramework.Utils.CgInstanceUtil.IsNull(_owners))
			{
				_owners.Clear();
				_owners = null;
			}
		}

		/// <summary>
		/// ヘッダーのリソースを解放します。
		/// </summary>
		private void DisposeHeader()
		{
			if (ComFramework.Utils.CgInstanceUtil.IsAlived(_header))
			{
				_header.Dispose();
			}

			// The field is cleared even when the header was not alive, so a later setter call
			// never disposes it twice.
			_header = null;
		}

#endregion

#region イベント

		/// <summary>
		/// 変更イベントを通知します。
		/// </summary>
		private void RaiseModifiedEvent()
		{
			// The document is passed as the sender and null as the event arguments.
			WinFramework.Events.CgGeneralUtil<WinFramework.Events.IgEventArgs>.Invoke(_modifiedEvent, this, null);
		}

#endregion
	}
}
