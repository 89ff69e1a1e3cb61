/*
 * Orders the ListView rows of a file list by one column, where each row's Tag holds a bool that
 * marks a directory. Setting Column picks the column and toggles the sort order when the same
 * column is set again. IsDirectory switches between ranking only directories and ranking only
 * files. Compare reads the column text, dispatches to a name, size or time comparison, then
 * negates the result for descending order.
 */
using System;

using System.Windows.Forms;
using System.Collections;

using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs{
	public class CnFileListViewComparer : IComparer{
		#region 非公開フィールド
		private EdFileListViewColumn _column ;
		private bool _isDirectory ;
		private SortOrder _sortOrder ;
		#endregion

		#region 公開進化型構築子
		public CnFileListViewComparer () : base(){
			this.InitializeInstance() ;
		}
		~CnFileListViewComparer(){
			// 処理なし。
		}
		#endregion

		#region アクセス調整子
		public EdFileListViewColumn Column{
			get{ return( _column ) ;}
			// Setting the column that is already sorted ascending gives descending, and any other
			// case resets to ascending. Setting Name three times gives ascending, descending,
			// ascending.
			set{
				EdFileListViewColumn column = value ;
				SortOrder sortOrder = SortOrder.Ascending;
				if ( ( _column == column ) && ( _sortOrder == sortOrder ) )
					sortOrder = SortOrder.Descending ;
				_column = column ;
				_sortOrder = sortOrder ;
			}
		}
		public bool IsDirectory{
			set{ bool isDirectory = value ; _isDirectory = isDirectory ;}
		}
		public SortOrder Order {
			get{ return( _sortOrder) ;}
			set{ SortOrder order = value ; _sortOrder = order ;}
		}
		#endregion

		#region 公開メソッド
		public int Compare( object item1, object item2 ){
			ListViewItem listViewItem1 = item1 as ListViewItem ;
			ListViewItem listViewItem2 = item2 as ListViewItem ;
			// The enum value is used as the SubItems index, so the enum order must match the
			// ListView's column order.
			string text1 = listViewItem1.SubItems[(int)_column].Text;
			string text2 = listViewItem2.SubItems[(int)_column].Text;
			bool isDirectory1 = (bool)listViewItem1.Tag;
			bool isDirectory2 = (bool)listViewItem2.Tag;
			int result = 0;
			// With SortOrder.None the result stays 0, so every pair counts as equal.
			if ( _sortOrder != SortOrder.None ){
				switch ( _column ) {
				case EdFileListViewColumn.Name:		
					result = this.CompareByNameColumn( text1, isDirectory1, text2, isDirectory2 ) ;
					break;
				case EdFileListViewColumn.Size:		
					result = this.CompareBySizeColumn( text1, text2 ) ;
					break;
				case EdFileListViewColumn.LastUpdateTime:	
					result = this.CompareByTimeColumn( text1, isDirectory1, text2, isDirectory2 ) ;
					break;
				}
			}
			result = ( _sortOrder == SortOrder.Descending ) ? -result : result ;
			return( result );
		}
		#endregion

		#region 非公開メソッド
		private void InitializeInstance(){
			_column = EdFileListViewColumn.Size ;
			_isDirectory = false ;
			_sortOrder = SortOrder.Ascending ;
		}
		private int CompareByNameColumn( string text1, bool isDirectory1, string text2, bool isDirectory2 ){
			int result = 0;
			// In directory mode only two directories are compared, and any other pair counts as
			// equal.
			if ( _isDirectory ) {
				if ( isDirectory1 && isDirectory2 )
					result = String.Compare( text1, text2 );
			}
			else {
				// In file mode each directory's text becomes null. String.Compare ranks null below
				// any string, so directories come first in ascending order and compare equal to
				// each other.
				string xText1 = !isDirectory1 ? text1 : null;
				string xText2 = !isDirectory2 ? text2 : null;
				result = String.Compare( xText1, xText2 );
			}
			return ( result );
		}
		private int CompareBySizeColumn( string text1, string text2 ){
			double size1 = this.GetSize ( text1 );
			double size2 = this.GetSize ( text2 );
			// The KB difference is scaled by 100 and truncated, so 2.5 against 2.25 gives 25, and
			// any difference under 0.01 gives 0.
			return ( ( int )( ( size1-size2 )*100 ) );
		}
		private double GetSize( string text ){
			// Empty text yields -1, which sorts below any non-negative size.
			double size = -1;
			if ( ! ( CgStringUtil.IsNE( text ) ) ) {
				string xText = text.Replace( " KB", "" );
				size = CgConvertUtil.ToDouble( xText, size );
			}
			return( size );
		}
		private int CompareByTimeColumn( string text1, bool isDirectory1, string text2, bool isDirectory2 ){
			int result = 0;
			DateTime time1 = CgConvertUtil.ToDateTime( text1, DateTime.MinValue );
			DateTime time2 = CgConvertUtil.ToDateTime( text2, DateTime.MinValue );
			if ( _isDirectory ) {
				if ( isDirectory1 && isDirectory2 )
					result = DateTime.Compare( time1, time2 );
			}
			else {
				time1 = isDirectory1 ? DateTime.MinValue : time1;
				time2 = isDirectory2 ? DateTime.MinValue : time2;
				result = DateTime.Compare( time1, time2 );
			}
			return ( result );
		}
		#endregion
	}
}
