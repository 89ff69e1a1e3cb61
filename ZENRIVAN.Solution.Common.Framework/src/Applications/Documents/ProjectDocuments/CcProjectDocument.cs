using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments
{
    /// <summary>
    /// プロジェクトドキュメントクラスです。
    /// </summary>
    public class CcProjectDocument : AcDocument, IcProjectDocument
    {
		/// <summary>
		/// プロジェクトドキュメントプロパティ
		/// </summary>
		private IcProperty _property;

		/// <summary>
		/// 項目一覧
		/// </summary>
		private IcItemCollection _items;

		/// <summary>
		/// プロジェクトドキュメントクラスの新しいインスタンスを初期化します。
		/// </summary>
		public CcProjectDocument()
			: this( "" )
		{
		}

		/// <summary>
		/// プロジェクトドキュメントクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="path">ドキュメントパス</param>
		public CcProjectDocument( string path )
			: base( path )
		{
			// Property and item list are always created here, so a new document never has null
			// Property or Items until it is disposed.
			InitializeInstance();
		}

		/// <summary>
		/// プロジェクトドキュメントクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="source">複製元</param>
		protected CcProjectDocument( CcProjectDocument source )
			: base( source )
		{
			// The copy clones the property and item list instead of sharing them, so disposing one
			// document does not dispose the other's contents.
			CloneInstance( source );
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcProjectDocument()
		{
			Dispose( false );
		}

		/// <summary>
		/// アンマネージリソースの解放、またはリセットに関連付けられているアプリケーション定義のタスクを実行します。
		/// </summary>
		/// <param name="disposing">アンマネージリソースを解放する場合は true、リセットする場合は false</param>
		protected override void DisposeCore( bool disposing )
		{
			if ( disposing )
			{
				TerminateInstance();
			}

			base.DisposeCore( disposing );
		}

		/// <summary>
		/// プロジェクトプロパティを取得する
		/// </summary>
		public IcProperty Property
		{
			get
			{
				return _property;
			}
		}

		/// <summary>
		/// 項目一覧を取得する
		/// </summary>
		public IcItemCollection Items
		{
			get
			{
				return _items;
			}
		}

		/// <summary>
		/// インスタンスの複製を返します。
		/// </summary>
		/// <returns>インスタンスの複製</returns>
		public override object Clone()
		{
			return new CcProjectDocument( this );
		}

		/// <summary>
		/// インスタンスの初期化を行います。
		/// </summary>
		private void InitializeInstance()
		{
			_property = CreateProperty();
			_items = CreateItems();
		}

		/// <summary>
		/// インスタンスの複製を行います。
		/// </summary>
		/// <param name="source">複製元</param>
		private void CloneInstance( CcProjectDocument source )
		{
			_property = CloneProperty( source._property );
			_items = CloneItems( source._items );
		}

		/// <summary>
		/// インスタンスの終了処理を行います。
		/// </summary>
		private void TerminateInstance()
		{
			// The document owns its property and items and disposes both when it is disposed.
			DisposeProperty();
			DisposeItems();
		}

		/// <summary>
		/// プロジェクトプロパティを生成する
		/// </summary>
		/// <returns>プロジェクトプロパティ</returns>
		private IcProperty CreateProperty()
		{
			return new CcProperty();
		}

		/// <summary>
		/// 項目一覧を生成する
		/// </summary>
		/// <returns>項目一覧</returns>
		private IcItemCollection CreateItems()
		{
			return new CcItemCollection();
		}

		/// <summary>
		/// プロジェクトプロパティを複製する
		/// </summary>
		/// <param name="property">複製元</param>
		/// <returns>複製</returns>
		private IcProperty CloneProperty( IcProperty property )
		{
			return ( IcProperty )property.Clone();
		}

		/// <summary>
		/// 項目一覧を複製する
		/// </summary>
		/// <param name="items">複製元</param>
		/// <returns>複製</returns>
		private IcItemCollection CloneItems( IcItemCollection items )
		{
			return ( IcItemCollection )items.Clone();
		}

		/// <summary>
		/// プロジェクトプロパティを破棄する
		/// </summary>
		private void DisposeProperty()
		{
			if ( CgInstanceUtil.IsAlived( _property ) )
			{
				_property.Dispose();
			}

			_property = null;
		}

		/// <summary>
		/// 項目一覧を破棄する
		/// </summary>
		private void DisposeItems()
		{
			if ( !CgInstanceUtil.IsNull( _items ) )
			{
				// Each item is disposed before the list is cleared, because Clear alone only
				// removes the references.
				foreach ( IcItem item in _items )
				{
					item.Dispose();
				}

				_items.Clear();

				// Items becomes null after disposal, so it must not be used on a disposed
				// document.
				_items = null;
			}
		}
	}
}
