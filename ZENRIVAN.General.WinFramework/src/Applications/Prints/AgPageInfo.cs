/*
 * Tracks a page range and a current page, all three starting at 1, and moves the current page
 * inside that range. Derived types set the first and last page through the protected setters;
 * nothing here keeps FirstPageNo at or below LastPageNo.
 */
namespace ZENRIVAN.General.WinFramework.Applications.Prints {
	public abstract class AgPageInfo : IgPageInfo {
		private int _firstPageNo;
		private int _currentPageNo;
		private int _lastPageNo;

		protected AgPageInfo() {
			this.InitializeInstance();
		}

		~AgPageInfo() {
		}
		/// <summary>
		/// 最初のページ番号を取得します。
		/// </summary>
		public int FirstPageNo {
			get {
				return this._firstPageNo;
			}
			protected set {
				var newValue = value;
				if ( newValue != this._firstPageNo ) {
					this._firstPageNo = newValue;
				}
			}
		}

		/// <summary>
		/// 現在のページ番号を取得します。
		/// </summary>
		public int CurrentPageNo {
			get {
				return this._currentPageNo;
			}
			protected set {
				var newValue = value;
				if ( newValue != this._currentPageNo ) {
					this._currentPageNo = newValue;
				}
			}
		}

		/// <summary>
		/// 最後のページ番号を取得します。
		/// </summary>
		public int LastPageNo {
			get {
				return this._lastPageNo;
			}
			protected set {
				var newValue = value;
				if ( newValue != this._lastPageNo ) {
					this._lastPageNo = newValue;
				}
			}
		}

		/// <summary>
		/// 最初のページに移動します。
		/// </summary>
		public void MoveFirst() {
			this.CurrentPageNo = this.FirstPageNo;
		}

		/// <summary>
		/// 前のページに移動します。
		/// </summary>
		public void MovePrevious() {
			// Steps back only while above the first page, so with FirstPageNo 1 and CurrentPageNo
			// 1 the call leaves the page at 1.
			if ( this.CurrentPageNo > this.FirstPageNo ) {
				this.CurrentPageNo--;
			}
		}

		/// <summary>
		/// 次のページに移動します。
		/// </summary>
		public void MoveNext() {
			// Steps forward only while below the last page, so with LastPageNo 3 and CurrentPageNo
			// 3 the page stays at 3; MoveFirst and MoveLast assign without any check.
			if ( this.CurrentPageNo < this.LastPageNo ) {
				this.CurrentPageNo++;
			}
		}

		/// <summary>
		/// 最後のページに移動します。
		/// </summary>
		public void MoveLast() {
			this.CurrentPageNo = this.LastPageNo;
		}

		/// <summary>
		/// インスタンスの初期化を行います。
		/// </summary>
		private void InitializeInstance() {
			this._firstPageNo = 1;
			this._currentPageNo = 1;
			this._lastPageNo = 1;
		}
	}
}
