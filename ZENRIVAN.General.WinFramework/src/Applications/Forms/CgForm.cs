using System;
using System.ComponentModel;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Events;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Applications.Forms
{
	/// <summary>
	/// 文書を持つウィンドウの基底クラスです。ウィンドウは登録した文書の所有者となり、
	/// 閉じられたときに所有を解除します。
	/// </summary>
	public class CgForm
		   : CgCommandExecutableForm
		   , IgForm
	{
		private IContainer components;

		/// <summary>文書コレクション</summary>
		private IgDocumentCollection _documents;

		/// <summary>
		/// Disposes this class's own component container before the base form's disposal runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "CgForm";
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public CgForm()
		{
			InitializeInstance();
			InitializeComponent();
		}
		/// <summary>
		/// デストラクタです。
		/// </summary>
		~CgForm()
		{
			Dispose(false);
		}

		/// <summary>
		/// 文書コレクションを取得します。
		/// </summary>
		public IgDocumentCollection Documents
		{
			get
			{
				return _documents;
			}
		}

		/// <summary>
		/// 文書を持っているかどうかを取得します。
		/// </summary>
		public bool HasDocument
		{
			get
			{
				return (_documents.Count > 0);
			}
		}

		/// <summary>
		/// 最初に登録された文書を取得します。文書がない場合は null です。
		/// </summary>
		public IgDocument Document
		{
			get
			{
				if (HasDocument)
				{
					return _documents[0];
				}

				return null;
			}
		}

		/// <summary>
		/// 文書を登録します。ウィンドウは文書の所有者となり、文書の変更を受け取ります。
		/// </summary>
		/// <param name="document">登録する文書</param>
		public void AddDocument(IgDocument document)
		{
			// A document already held is not added twice.
			if (_documents.Contains(document))
			{
				return;
			}

			_documents.Add(document);
			document.AddOwner(this);
			document.ModifiedEvent += OnDocumentModified;

			// The document manager keeps every shown document, so that SaveAll reaches it and it
			// is disposed once its last owner has gone.
			IgDocumentManager documentManager = CgDocumentManager.Global;
			if (!documentManager.IsExists(document))
			{
				documentManager.Add(document);
			}
		}

		/// <summary>
		/// 文書コレクションを登録します。
		/// </summary>
		/// <param name="documents">登録する文書コレクション</param>
		public void AddDocuments(IgDocumentCollection documents)
		{
			foreach (IgDocument document in documents)
			{
				AddDocument(document);
			}
		}

		/// <summary>
		/// 文書の登録を解除します。所有者がいなくなった文書は文書管理から削除され、破棄されます。
		/// </summary>
		/// <param name="document">解除する文書</param>
		public void RemoveDocument(IgDocument document)
		{
			if (!_documents.Contains(document))
			{
				return;
			}

			// A document already disposed elsewhere (the form manager does so when a window fails
			// to show) is only dropped from the collection.
			if (!CgInstanceUtil.IsAlived(document))
			{
				_documents.Remove(document);
				return;
			}

			document.ModifiedEvent -= OnDocumentModified;
			document.RemoveOwner(this);
			_documents.Remove(document);

			IgDocumentManager documentManager = CgDocumentManager.Global;
			if (documentManager.IsExists(document))
			{
				documentManager.Remove(document);
			}
		}

		/// <summary>
		/// 全ての文書の登録を解除します。
		/// </summary>
		public void RemoveDocuments()
		{
			// Removed from the end, because each call shrinks the collection.
			for (int i = _documents.Count - 1; i >= 0; i--)
			{
				RemoveDocument(_documents[i]);
			}
		}

		/// <summary>
		/// ウィンドウが閉じられたとき、文書の登録を解除します。
		/// </summary>
		/// <param name="e">イベントデータ</param>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			RemoveDocuments();

			base.OnFormClosed(e);
		}

		/// <summary>
		/// 文書の変更イベントを処理します。継承先で実装します。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベントデータ</param>
		protected virtual void OnDocumentModified(Object sender, IgEventArgs e)
		{
		}

		void InitializeInstance()
		{
			_documents = new CgDocumentCollection();
		}
	}
}
