namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
	/// <summary>
	/// IgDocumentManager の抽象クラスです。
	/// </summary>
	public abstract class AgDocumentManager : IgDocumentManager
	{
#region メンバ変数

		/// <summary>ビルダー コレクション</summary>
		IgDocumentBuilderCollection _builders;
		/// <summary>ドキュメント ディクショナリ</summary>
		IgDocumentDictionary _documents;

#endregion

#region 構築と初期化と破棄

		#region コンストラクタ

		/// <summary>
		/// instance を初期化します。
		/// </summary>
		protected AgDocumentManager()
		{
			//instance を初期化します。
			this.InitializeInstance();
		}

		#endregion

		#region デストラクタ

		/// <summary>
		/// instance のリソースを開放します。
		/// </summary>
		~AgDocumentManager()
		{
		}

		#endregion

#endregion

#region メソッド

		#region IgDocumentManager メンバ

		/// <summary>
		/// ビルダーを追加します。
		/// </summary>
		/// <param name="documentBuilder">ビルダー</param>
		public void AddBuilder(IgDocumentBuilder documentBuilder)
		{
			_builders.Add(documentBuilder);
		}

		/// <summary>
		/// 指定した型の Document 型を取得します。
		/// </summary>
		/// <param name="fullName">ドキュメント型の完全名</param>
		/// <returns>Document 型。指定した型の Document 型が存在しない場合は null。</returns>
		public System.Type GetType(string fullName)
		{
			// The first builder whose DocumentType full name matches wins. If none matches, null
			// is returned.
			foreach(IgDocumentBuilder builder in _builders)
			{
				System.Type targetType = builder.DocumentType;
				if(ComFramework.Utils.CgStringUtil.IsEquals(fullName, targetType.FullName))
				{
					return targetType;
				}
			}
			return null;
		}

		/// <summary>
		/// Document を格納しているかどうかを取得します。
		/// </summary>
		/// <param name="document">Document</param>
		/// <returns>格納している場合は true 。そうでない場合は false</returns>
		public bool IsExists(IgDocument document)
		{
			// This looks up values, not keys, so a document stored under a key that is now stale
			// is still found.
			return _documents.ContainsValue(document);
		}

		/// <summary>
		/// ドキュメントを追加します。
		/// </summary>
		/// <param name="document">ドキュメント</param>
		public void Add(IgDocument document)
		{
			// The document's Key at insertion time becomes the dictionary key. If Key changes
			// later, the entry must be moved with Replace.
			_documents.Add(document.Key, document);
		}

		/// <summary>
		/// ドキュメントを削除します。
		/// </summary>
		/// <param name="key">ドキュメントのキー</param>
		public void Remove(string key)
		{
			IgDocument document = _documents[key];
			// A document that still has owners stays registered and is not disposed. The call does
			// nothing until the last owner has been removed.
			if (document.Owners.Count <= 0)
			{
				_documents.Remove(key);
				document.Dispose();
			}
		}

		/// <summary>
		/// ドキュメントを削除します。
		/// </summary>
		/// <param name="document">ドキュメント</param>
		public void Remove(IgDocument document)
		{
			// Same rule as the key overload: the document is removed and disposed only once no
			// owner holds it.
			if (document.Owners.Count <= 0)
			{
				_documents.Remove(document.Key);
				document.Dispose();
			}
		}

		/// <summary>
		/// 全てのドキュメントを削除します。
		/// </summary>
		public void RemoveAll()
		{
			// Every document is disposed whatever its owner count, unlike Remove. Clearing comes
			// after the loop so the dictionary is not changed while it is being enumerated.
			foreach (IgDocument document in _documents.Values)
			{
				document.Dispose();
			}
			_documents.Clear();
		}

		/// <summary>
		/// ドキュメントを置き換えます。
		/// </summary>
		/// <param name="key">置き換えるドキュメントのキー</param>
		/// <param name="document">ドキュメント</param>
		public void Replace(string key, IgDocument document)
		{
			// This only acts when the key has changed (compared with the third argument set to
			// true). With an unchanged key the entry is left as it is, and an unknown old key is
			// ignored.
			if (!ComFramework.Utils.CgStringUtil.IsEquals(key, document.Key, true))
			{
				if (_documents.ContainsKey(key))
				{
					IgDocument oldDocument = _documents[key];
					_documents.Remove(key);
					_documents.Add(document.Key, document);
					// After Save the old entry usually holds the same instance under its old key.
					// Disposing it in that case would destroy the document that was just
					// re-registered.
					if (!oldDocument.Equals(document))
					{
						oldDocument.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// 所有者検索を行います。
		/// </summary>
		/// <param name="owner">所有者</param>
		/// <returns>検索結果</returns>
		public IgDocumentCollection FindByOwner(object owner)
		{
			IgDocumentCollection findDocuments = new CgDocumentCollection();
			foreach (IgDocument document in _documents.Values)
			{
				foreach (object documentOwner in document.Owners)
				{
					if (documentOwner.Equals(owner))
					{
						findDocuments.Add(document);
						break;
					}
				}
			}
			return findDocuments;
		}

		/// <summary>
		/// ドキュメントリクエストを処理し、結果をリターンする。
		/// </summary>
		/// <param name="document">ドキュメント</param>
		/// <param name="documentRequest">ドキュメントリクエスト</param>
		/// <returns>処理結果</returns>
		public EgDocumentResult Create(out IgDocument document, IgDocumentRequest documentRequest)
		{
			EgDocumentResult documentResult = EgDocumentResult.Failed;

			System.Type type = documentRequest.DocumentType;
			// GetCreator returns null when no builder can create this type. The using block then
			// disposes the creator after each request, so each Create works through a creator
			// fetched from the builder.
			using (IgDocumentCreator creator = this.GetCreator(type))
			{
				documentResult = creator.Create(out document, documentRequest);
			}

			return documentResult;
		}

		/// <summary>
		/// ドキュメントリクエストを処理し、結果をリターンする。
		/// </summary>
		/// <param name="document">ドキュメント</param>
		/// <param name="documentRequest">ドキュメントリクエスト</param>
		/// <returns>処理結果</returns>
		public EgDocumentResult Load(out IgDocument document, IgDocumentRequest documentRequest)
		{
			EgDocumentResult documentResult = EgDocumentResult.Failed;

			// Load uses the request's DocumentType, not the type of any existing document, to pick
			// the loader.
			using (IgDocumentLoader loader = this.GetLoader(documentRequest.DocumentType))
			{
				documentResult = loader.Load(out document, documentRequest);
			}

			return documentResult;
		}

		/// <summary>
		/// ドキュメントリクエストを処理し、結果をリターンする。
		/// </summary>
		/// <param name="document">ドキュメント</param>
		/// <param name="documentRequest">ドキュメントリクエスト</param>
		/// <returns>処理結果</returns>
		public EgDocumentResult Save(IgDocument document, IgDocumentRequest documentRequest)
		{
			EgDocumentResult documentResult = EgDocumentResult.Failed;

			// The saver is chosen by the document's runtime type. The key is captured before
			// saving because the saver may change document.Key, and Replace then moves the
			// dictionary entry to the new key.
			using (IgDocumentSaver saver = this.GetSaver(document.GetType()))
			{
				string oldKey = document.Key;
				documentResult = saver.Save(document, documentRequest);
				// Replace runs whatever the save result is. A failed save that still changed the
				// key is re-keyed as well.
				this.Replace(oldKey, document);
			}

			return documentResult;

		}

		/// <summary>
		/// ドキュメントを書き込みます。
		/// </summary>
		/// <param name="documents">ドキュメント</param>
		/// <param name="documentRequest">ドキュメント要求</param>
		/// <returns>成功した場合は true。そうでない場合は false</returns>
		public bool Saves(IgDocumentCollection documents, IgDocumentRequest documentRequest)
		{
			bool isTransactionScope = true;

			// Each document gets its own request built from its own Directory, keeping only the
			// overwrite, background and path-validation settings from the caller. One failure does
			// not stop the loop; it only makes the result false.
			foreach (IgDocument document in documents)
			{
				//新しい請求の作成
				IgDocumentRequest newDocumentRequest = null;
				string directory = document.Directory;
				bool isOverwrite = documentRequest.IsOverwrite;
				bool isBackground = documentRequest.IsBackground;
				if (documentRequest.HasPathValidationHandler)
				{
					ComFramework.Files.PathValidationHandler handler = documentRequest.PathValidationHandler;
					newDocumentRequest = new CgDocumentRequest(directory, handler, isOverwrite, isBackground);
				}
				else
				{
					newDocumentRequest = new CgDocumentRequest(directory, isOverwrite, isBackground);
				}

				//書き込み
				EgDocumentResult result = this.Save(document, newDocumentRequest);
				if (result != EgDocumentResult.Succeeded)
				{
					isTransactionScope = false;
				}
			}

			return isTransactionScope;
		}

		/// <summary>
		/// Documentを全て書き込みます。
		/// </summary>
		/// <param name="documentRequest">ドキュメント要求</param>
		/// <returns>成功した場合は true。そうでない場合は false</returns>
		public bool SaveAll(IgDocumentRequest documentRequest)
		{
			// Save calls Replace, which removes and adds dictionary entries, so the values are
			// copied first and the copy is saved.
			IgDocumentCollection targetDocuments = new CgDocumentCollection();
			foreach (IgDocument targetDocument in _documents.Values)
			{
				targetDocuments.Add(targetDocument);
			}
			return this.Saves(targetDocuments, documentRequest);
		}

		#endregion

		#region 初期化

		/// <summary>
		/// instance を初期化します。
		/// </summary>
		void InitializeInstance()
		{
			// メンバ変数を初期化します。
			_builders = new CgDocumentBuilderCollection();
			_documents = new CgDocumentDictionary();
		}

		#endregion

		#region 作成者、読み込み者、書き込み者の取得

		/// <summary>
		/// 作成者を取得します。
		/// </summary>
		/// <param name="type">型</param>
		/// <returns>作成者。ない場合は null</returns>
		IgDocumentCreator GetCreator(System.Type type)
		{
			IgDocumentCreator creator = null;
			
			//必要な作成者を所有するビルダーを抽出し、Document の作成を実行します。
			foreach (IgDocumentBuilder builder in _builders)
			{
				// A builder is picked only if it both handles the type and reports CanCreate.
				// Otherwise a handling builder without a creator would be chosen.
				if(builder.CanHandle(type) && builder.CanCreate)
				{
					creator = builder.Creator;
					break;
				}
			}
			
			return creator;
		}

		/// <summary>
		/// 読み込み者を取得します。
		/// </summary>
		/// <param name="type">型</param>
		/// <returns>読み込み者。ない場合は null</returns>
		IgDocumentLoader GetLoader(System.Type type)
		{
			IgDocumentLoader loader = null;
			
			//必要な読み込み者を所有するビルダーを抽出し、Document の読み込みを実行します。
			foreach (IgDocumentBuilder builder in _builders)
			{
				// The CanLoad check lets a later builder supply loading for a type that an earlier
				// builder handles without a loader.
				if(builder.CanHandle(type) && builder.CanLoad)
				{
					loader = builder.Loader;
					break;
				}
			}
			
			return loader;
		}

		/// <summary>
		/// 書き込み者を取得します。
		/// </summary>
		/// <param name="type">型</param>
		/// <returns>書き込み者。ない場合は null</returns>
		IgDocumentSaver GetSaver(System.Type type)
		{
			IgDocumentSaver saver = null;
			
			//必要な書き込み者を所有するビルダーを抽出し、Document の書き込みを実行します。
			foreach (IgDocumentBuilder builder in _builders)
			{
				// The first builder that handles the type and can save is used. With no such
				// builder the result is null.
				if(builder.CanHandle(type) && builder.CanSave)
				{
					saver = builder.Saver;
					break;
				}
			}

			return saver;
		}

		#endregion

#endregion
	}
}
