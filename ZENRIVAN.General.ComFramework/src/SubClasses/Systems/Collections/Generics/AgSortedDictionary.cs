namespace ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// ソート済みのキーと値のペアのコレクションを表します。
    /// </summary>
    /// <typeparam name="TKey">ディクショナリに含まれるキーの型を指定します。</typeparam>
    /// <typeparam name="TValue">ディクショナリに含まれる値の型を指定します。</typeparam>
    [System.Serializable]
    public abstract class AgSortedDictionary<TKey, TValue> : IgSortedDictionary<TKey, TValue>
    {
        /// <summary>
        /// キーと値のペアのコレクションを指定したキーでソートします。
        /// </summary>
        private SortedDictionary<TKey, TValue> _sortedDictionary;

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// AgSortedDictionaryクラスのインスタンスを生成します。
        /// </summary>
        protected AgSortedDictionary()
        {
            // The backing SortedDictionary is created here so every member can use it without a
            // null check; it uses the default comparer for TKey, so TKey must be comparable or
            // adding a key throws.
            this.InitializeInstance();
        }

        /// <summary>
        /// AgSortedDictionaryクラスのインスタンスを破棄します。
        /// </summary>
        ~AgSortedDictionary()
        {
        }
        #endregion

        #region IgSortedDictionary<TKey, TValue>メンバー

        /// <summary>
        /// 指定したキーに関連付けられている値を取得または設定します。
        /// </summary>
        /// <param name="key">取得または設定する値を持つキーを指定します。</param>
        /// <returns>指定したキーに関連付けられている値。</returns>
        public TValue this[TKey key]
        {
            get
            {
                TValue value;

                // A missing key does not throw: TryGetValue leaves value at default(TValue), so
                // the getter returns null or zero and the caller cannot tell a missing key from a
                // stored default.
                value = default(TValue);

                // 指定したキーに関連付けられた値を取得します。
                this._sortedDictionary.TryGetValue(key, out value);

                return value;
            }
            // The setter adds a missing key or overwrites an existing one, unlike Add, which
            // throws on a duplicate key.
            set
            {
                // 指定したキーに関連付けられた値を設定します。
                this._sortedDictionary[key] = value;
            }
        }

        /// <summary>
        /// 現在のキーと値のペア数を取得します。
        /// </summary>
        /// <value>現在のキーと値のペア数。</value>
        public virtual int Count
        {
            get
            {
                return this._sortedDictionary.Count;
            }
        }

        /// <summary>
        /// 指定したキーと値のペアをディクショナリに追加します。
        /// </summary>
        /// <param name="key">追加するキーを指定します。</param>
        /// <param name="value">追加する値を指定します。</param>
        public virtual void Add(TKey key, TValue value)
        {
            // 指定したキーと値のペアを追加します。
            this._sortedDictionary.Add(key, value);
        }

        /// <summary>
        /// ディクショナリからキーを取得します。
        /// </summary>
        /// <returns>現在のキーコレクションを含む ICollection。</returns>
        public virtual ICollection<TKey> Keys
        {
            // This returns the live key collection of the inner dictionary, so it reflects later
            // adds and removes, and changing the dictionary while enumerating it throws.
            get
            {
                // 指定したキー一覧を返却します。
                return this._sortedDictionary.Keys;
            }
        }

        /// <summary>
        /// 指定したキーを持つ値が存在するかを判定します。
        /// </summary>
        /// <param name="key">判定するキー。</param>
        /// <returns>指定したキーを持つ値が存在する場合はtrue。それ以外はfalse。</returns>
        public virtual bool ContainsKey(TKey key)
        {
            // 指定したキーを持つ値が存在するかを判定します。
            return this._sortedDictionary.ContainsKey(key);
        }

        /// <summary>
        /// 指定した値が存在するかを判定します。
        /// </summary>
        /// <param name="value">判定する値。</param>
        /// <returns>指定した値が存在する場合はtrue。それ以外はfalse。</returns>
        public virtual bool ContainsValue(TValue value)
        {
            // 指定した値が存在するかを判定します。
            return this._sortedDictionary.ContainsValue(value);
        }

        /// <summary>
        /// 指定したキーと値が存在するかを判定します。
        /// </summary>
        /// <param name="item">判定するItemを指定します。</param>
        /// <returns>指定したキーと値が存在する場合はtrue。それ以外はfalse。</returns>
        public virtual bool Contains(KeyValuePair<TKey, TValue> item)
        {
            bool isKeyExist;
            bool isValueExist;

            // 指定したキーが存在するかを判定します。
            isKeyExist = this._sortedDictionary.ContainsKey(item.Key);

            // 指定した値が存在するかを判定します。
            isValueExist = ((ICollection<KeyValuePair<TKey, TValue>>)this._sortedDictionary).Contains(item);

            // The value is checked against the value stored under this key, so this returns true
            // only when this exact pair is present. For example, with {1:"a", 2:"b"},
            // Contains(1,"b") returns false.
            if (isKeyExist == true)
            {
                return isValueExist;
            }

            return false;
        }



        /// <summary>
        /// 指定した配列に全てのキーと値のペアをコピーします。
        /// </summary>
        /// <param name="array">キーと値のペアのコピー先となる1次元の配列を指定します。</param>
        /// <param name="arrayIndex">コピーの開始位置とする配列の0から始まるインデックスを指定します。</param>
        public virtual void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            // 指定した配列に全てのキーと値のペアをコピーします。
            ((System.Collections.ICollection)this._sortedDictionary).CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// この ICollection 要素のすべてが読み取り専用かどうかを表す値を取得します。
        /// </summary>
        /// <value>この IDictionary オブジェクトが読み取り専用の場合は true。それ以外の場合は false。</value>
        public virtual bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// ディクショナリから値を取得します。
        /// </summary>
        /// <returns>現在の値コレクションを含む ICollection。</returns>
        public virtual ICollection<TValue> Values
        {
            get
            {
                // 指定した値一覧を返却します。
                return this._sortedDictionary.Values;
            }
        }

        /// <summary>
        /// キー一覧を取得します。
        /// </summary>
        /// <returns>キーの配列。</returns>
        public virtual TKey[] GetKeys()
        {
            TKey[] keys;

            // The array is sized from the current count, so the result is a snapshot in key order;
            // later changes to the dictionary do not show in it.
            keys = new TKey[this._sortedDictionary.Keys.Count];

            // 指定したキー一覧を返却します。
            this._sortedDictionary.Keys.CopyTo(keys, 0);

            return keys;
        }

        /// <summary>
        /// キーと値のペアをディクショナリから削除します。
        /// </summary>
        /// <param name="item">削除する項目を指定します。</param>
        /// <returns>削除に成功した場合はtrue。指定した key が見つからなかった場合は false。</returns>
        public virtual bool Remove(KeyValuePair<TKey, TValue> item)
        {
            // キーと値のペアをディクショナリから削除します。
            return ((ICollection<KeyValuePair<TKey, TValue>>)this._sortedDictionary).Remove(item);
        }

        /// <summary>
        /// キーと値のペアをディクショナリから削除します。
        /// </summary>
        /// <param name="key">削除する項目を指定します。</param>
        /// <returns>削除に成功した場合はtrue。指定した key が見つからなかった場合は false。</returns>
        public virtual bool Remove(TKey key)
        {
            // キーと値のペアをディクショナリから削除します。
            return this._sortedDictionary.Remove(key);
        }

        /// <summary>
        /// SortedDictionaryクラスから指定したキーの値を取得します。
        /// </summary>
        /// <param name="key">取得する値のキーを指定します。</param>
        /// <param name="value">取得した値。</param>
        /// <returns>取得に成功した場合はtrue。指定した key が見つからなかった場合は false。</returns>
        public virtual bool TryGetValue(TKey key, out TValue value)
        {
            return this._sortedDictionary.TryGetValue(key, out value);
        }

        /// <summary>
        /// SortedDictionaryクラスのThisにあたるインスタンスを取得します。
        /// </summary>
        /// <value>SortedDictionaryインスタンス。</value>
        protected SortedDictionary<TKey, TValue> InnerSortedDictionary
        {
            get
            {
                return this._sortedDictionary;
            }
        }

        /// <summary>
        /// 指定した値一覧を返却します。
        /// </summary>
        /// <returns>指定した値一覧。</returns>
        public virtual TValue[] GetValues()
        {
            TValue[] values;

            // The array is sized from the current count and filled in key order, so index i of
            // GetValues matches index i of GetKeys taken at the same moment.
            values = new TValue[this._sortedDictionary.Values.Count];

            // 指定した値一覧を返却します。
            this._sortedDictionary.Values.CopyTo(values, 0);

            return values;
        }

        /// <summary>
        /// ディクショナリからキーと値のペアを全て削除します。
        /// </summary>
        public virtual void Clear()
        {
            // ディクショナリのキーと値のペアを全て削除します。
            this._sortedDictionary.Clear();
        }

        /// <summary>
        /// 指定したキーと値のペアをディクショナリに追加します。
        /// </summary>
        /// <param name="item">追加する項目を指定します。</param>
        public virtual void Add(KeyValuePair<TKey, TValue> item)
        {
            // 指定したキーと値のペアを追加します。
            this._sortedDictionary.Add(item.Key, item.Value);
        }

        /// <summary>
        /// IEnumerable&lt;KeyValuePair&lt;TKey, TValue&gt;&gt;.GetEnumerator()を実施します。
        /// </summary>
        /// <returns>GetEnumeratorの結果。</returns>
        IEnumerator<KeyValuePair<TKey, TValue>> IEnumerable<KeyValuePair<TKey, TValue>>.GetEnumerator()
        {
            // SortedDictionaryクラスから列挙子を取得して返却します。
            return this._sortedDictionary.GetEnumerator();
        }

        /// <summary>
        /// IEnumerable.GetEnumerator()をラップします。
        /// </summary>
        /// <returns>IEnumerable.GetEnumeratorの結果。</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // SortedDictionaryクラスから列挙子を取得して返却します。
            return this._sortedDictionary.GetEnumerator();
        }
        #endregion

        #region instanceメソッド

        /// <summary>
        /// このインスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
            // ソート済みのキーと値のペアのコレクションを取得します。
            this._sortedDictionary = new SortedDictionary<TKey, TValue>();
        }

        #endregion
    }
}
