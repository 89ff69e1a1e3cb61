using System;
using System.Collections;
using System.Collections.Generic;

namespace ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics
{
	/// <summary>
	/// インデックスによって個別にアクセスできるオブジェクトのリストを表します。
	/// </summary>
	/// <typeparam name="T"></typeparam>
	[Serializable]
	public abstract class AgList<T> : IgList<T>
	{
		
		// コンストラクタ

		/// <summary>
		/// 標準コンストラクタです。
		/// </summary>
		protected AgList()
		{
			InitializeInstance();
		}
		
		// デストラクタ

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~AgList()
		{
		}

		// インデクサ

		/// <summary>
		/// 指定したインデックスにある要素を取得または設定します。
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public T this[int index]
		{
			get
			{
				return _list[index];
			}
			set
			{
				_list[index] = value;
			}
		}

		// パブリックプロパティ

		/// <summary>
		/// 要素の数を取得します。
		/// </summary>
		public virtual int Count
		{
			get
			{ 
				return _list.Count; 
			}
		}
		/// <summary>
		/// コレクションが読み取り専用かどうかを示す値を取得します。
		/// </summary>
		public virtual bool IsReadOnly
		{
			get
			{ 
				return false; 
			}
		}
		
		// プロテクトプロパティ

		/// <summary>
		/// ベースの List を取得します。
		/// </summary>
		protected List<T> InnerList
		{
			get { return _list; }
		}

		// パブリックメソッド

		/// <summary>
		/// 要素を末尾に追加します。
		/// </summary>
		/// <param name="item"></param>
		public virtual void Add(T item)
		{
			_list.Add(item);
		}
		/// <summary>
		/// 要素を指定したインデックスの位置に挿入します。
		/// </summary>
		/// <param name="index"></param>
		/// <param name="item"></param>
		public virtual void Insert(int index, T item)
		{
			_list.Insert(index, item);
		}

		/// <summary>
		/// 最初に見つかった要素を削除します。
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public virtual bool Remove(T item)
		{
			return _list.Remove(item);
		}
		/// <summary>
		/// 指定したインデックスにある要素を削除します。
		/// </summary>
		/// <param name="index"></param>
		public virtual void RemoveAt(int index)
		{
			_list.RemoveAt(index);
		}

		/// <summary>
		/// すべての要素を削除します。
		/// </summary>
		public virtual void Clear()
		{
			_list.Clear();
		}

		/// <summary>
		/// 要素が List に含まれているかどうかを判断します。
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public virtual bool Contains(T item)
		{
			return _list.Contains(item);
		}
		/// <summary>
		/// 要素を検索し、最初に見つかった位置のインデックスを返します。見つからない場合は -1 を返します。
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public virtual int IndexOf(T item)
		{
			return _list.IndexOf(item);
		}

		/// <summary>
		/// List の要素を、指定した配列にコピーします。
		/// </summary>
		/// <param name="array"></param>
		/// <param name="arrayIndex"></param>
		public virtual void CopyTo(T[] array, int arrayIndex)
		{
			_list.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// コレクションを反復処理する列挙子を返します。
		/// </summary>
		/// <returns></returns>
		IEnumerator<T> IEnumerable<T>.GetEnumerator()
		{
			return _list.GetEnumerator();
		}
		/// <summary>
		/// コレクションを反復処理する列挙子を返します。
		/// </summary>
		/// <returns></returns>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return ((IEnumerable)_list).GetEnumerator();
		}

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		private void InitializeInstance()
		{
			_list = new List<T>();
		}

		// プライベート変数

		/// <summary>
		/// インナーのListです。
		/// </summary>
		private List<T> _list;
	}
}
