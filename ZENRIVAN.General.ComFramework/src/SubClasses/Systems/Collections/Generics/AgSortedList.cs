using System;
using System.Collections;
using System.Collections.Generic;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics
{
	/// <summary>
	/// ソートされたデータ リストを表します。
	/// </summary>
	/// <typeparam name="TKey"></typeparam>
	/// <typeparam name="TValue"></typeparam>
	[Serializable]
	public abstract class AgSortedList<TKey, TValue> : IgSortedList<TKey, TValue>
	{
		
		// コンストラクタ

		/// <summary>
		/// 標準コンストラクタです。
		/// </summary>
		protected AgSortedList()
		{
			// The inner list is created here, before any member can use it; derived constructors
			// run after this.
			InitializeInstance();
		}
		
		// デストラクタ

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~AgSortedList()
		{
		}

		// インデクサ

		/// <summary>
		/// キーを使用して、コレクション内の値を取得または設定します。
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public TValue this[TKey key]
		{
			// A missing key returns default(TValue) instead of throwing, so a stored default and
			// an absent key look the same.
			get
			{
				TValue value = default(TValue);
				_sortedList.TryGetValue(key, out value);

				return value;
			}
			set
			{
				// Adds a new key or overwrites an existing one; unlike Add, this never throws for
				// a duplicate.
				_sortedList[key] = value; 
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
				return _sortedList.Count; 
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
		/// <summary>
		/// コレクションに格納されているキーを格納したコレクションを取得します。
		/// </summary>
		public virtual ICollection<TKey> Keys
		{
			get
			{ 
				// A live view of the inner list, so it changes as the list changes; use GetKeys
				// for a snapshot.
				return _sortedList.Keys; 
			}
		}
		/// <summary>
		/// コレクションに格納されている値を格納したコレクションを取得します。
		/// </summary>
		public virtual ICollection<TValue> Values
		{
			get
			{ 
				return _sortedList.Values; 
			}
		}
		
		// プロテクトプロパティ

		/// <summary>
		/// ベースの SortedList を取得します。
		/// </summary>
		protected SortedList<TKey, TValue> InnerSortedList
		{
			get { return _sortedList; }
		}

		// パブリックメソッド

		/// <summary>
		/// 要素の追加を行います。
		/// </summary>
		/// <param name="item"></param>
		public virtual void Add(KeyValuePair<TKey, TValue> item)
		{
			// Throws if the key is already present; use the indexer to overwrite.
			_sortedList.Add(item.Key, item.Value);
		}
		/// <summary>
		/// 要素の追加を行います。
		/// </summary>
		/// <param name="key"></param>
		/// <param name="value"></param>
		public virtual void Add(TKey key, TValue value)
		{
			_sortedList.Add(key, value);
		}

		/// <summary>
		/// 要素の削除を行います。
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public virtual bool Remove(KeyValuePair<TKey, TValue> item)
		{
			// Removes only when the value stored under item.Key equals item.Value.
			return ((ICollection<KeyValuePair<TKey, TValue>>)_sortedList).Remove(item);
		}
		/// <summary>
		/// 要素の削除を行います。
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public virtual bool Remove(TKey key)
		{
			return _sortedList.Remove(key);
		}

		/// <summary>
		/// すべての要素を削除します。
		/// </summary>
		public virtual void Clear()
		{
			_sortedList.Clear();
		}

		/// <summary>
		/// インスタンスが保持しているキー配列を取得します。
		/// </summary>
		/// <returns></returns>
		public virtual TKey[] GetKeys()
		{
			// Returns a new array, so changes to the list afterwards do not affect it.
			TKey[] array = new TKey[_sortedList.Keys.Count];
			_sortedList.Keys.CopyTo(array, 0);
			return array;
		}
		/// <summary>
		/// インスタンスが保持している値配列を取得します。
		/// </summary>
		/// <returns></returns>
		public virtual TValue[] GetValues()
		{
			TValue[] array = new TValue[_sortedList.Values.Count];
			_sortedList.Values.CopyTo(array, 0);
			return array;
		}
		/// <summary>
		/// 指定されたキー/値のペアが SortedList に含まれているかどうかを判断します。
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public virtual bool Contains(KeyValuePair<TKey, TValue> item)
		{
			// The value is compared only with the one stored under item.Key.
			bool keyExists = _sortedList.ContainsKey(item.Key);
			bool valueExists = keyExists && EqualityComparer<TValue>.Default.Equals(_sortedList[item.Key], item.Value);
			if (keyExists)
			{
				return valueExists;
			}

			return false;
		}
		/// <summary>
		/// 指定したキーが SortedList に含まれているかどうかを判断します。
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public virtual bool ContainsKey(TKey key)
		{
			return _sortedList.ContainsKey(key);
		}
		/// <summary>
		/// 指定した値が SortedList に含まれているかどうかを判断します。
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public virtual bool ContainsValue(TValue value)
		{
			return _sortedList.ContainsValue(value);
		}

		/// <summary>
		/// 指定したキーに関連付けられている値を取得します。
		/// </summary>
		/// <param name="key"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public virtual bool TryGetValue(TKey key, out TValue value)
		{
			return _sortedList.TryGetValue(key, out value);
		}

		/// <summary>
		/// SortedList コレクションの要素を、指定した配列にコピーします。
		/// </summary>
		/// <param name="array"></param>
		/// <param name="arrayIndex"></param>
		public virtual void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
		{
			((ICollection)_sortedList).CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// コレクションを反復処理する列挙子を返します。
		/// </summary>
		/// <returns></returns>
		IEnumerator<KeyValuePair<TKey, TValue>> IEnumerable<KeyValuePair<TKey, TValue>>.GetEnumerator()
		{
			return _sortedList.GetEnumerator();
		}
		/// <summary>
		/// コレクションを反復処理する列挙子を返します。
		/// </summary>
		/// <returns></returns>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return ((IEnumerable)_sortedList).GetEnumerator();
		}

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		private void InitializeInstance()
		{
			// Uses the default comparer for TKey, so key order follows that comparer.
			_sortedList = new SortedList<TKey, TValue>();
		}

		// プライベート変数

		/// <summary>
		/// インナーのSortedListです。
		/// </summary>
		private SortedList<TKey, TValue> _sortedList;
	}
}
