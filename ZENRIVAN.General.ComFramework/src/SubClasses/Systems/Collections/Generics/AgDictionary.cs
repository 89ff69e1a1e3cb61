namespace ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// キーと値のペアのコレクションを表します。
    /// </summary>
    /// <typeparam name="TKey">ディクショナリに含まれるキーの型を指定します。</typeparam>
    /// <typeparam name="TValue">ディクショナリに含まれる値の型を指定します。</typeparam>
    [System.Serializable]
    public abstract class AgDictionary<TKey, TValue> : IgDictionary<TKey, TValue>
    {
        /// <summary>
        /// キーと値のペアのコレクションです。
        /// </summary>
        private Dictionary<TKey, TValue> _dictionary;

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// AgDictionaryクラスのインスタンスを生成します。
        /// </summary>
        protected AgDictionary()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// AgDictionaryクラスのインスタンスを破棄します。
        /// </summary>
        ~AgDictionary()
        {
        }
        #endregion

        #region IgDictionary<TKey, TValue>メンバー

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

                value = default(TValue);

                // 指定したキーに関連付けられた値を取得します。
                this._dictionary.TryGetValue(key, out value);

                return value;
            }
            set
            {
                // 指定したキーに関連付けられた値を設定します。
                this._dictionary[key] = value;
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
                return this._dictionary.Count;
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
            this._dictionary.Add(key, value);
        }

        /// <summary>
        /// ディクショナリからキーを取得します。
        /// </summary>
        /// <returns>現在のキーコレクションを含む ICollection。</returns>
        public virtual ICollection<TKey> Keys
        {
            get
            {
                // 指定したキー一覧を返却します。
                return this._dictionary.Keys;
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
            return this._dictionary.ContainsKey(key);
        }

        /// <summary>
        /// 指定した値が存在するかを判定します。
        /// </summary>
        /// <param name="value">判定する値。</param>
        /// <returns>指定した値が存在する場合はtrue。それ以外はfalse。</returns>
        public virtual bool ContainsValue(TValue value)
        {
            // 指定した値が存在するかを判定します。
            return this._dictionary.ContainsValue(value);
        }

        /// <summary>
        /// 指定したキーと値が存在するかを判定します。
        /// </summary>
        /// <param name="item">判定するItemを指定します。</param>
        /// <returns>指定したキーと値が存在する場合はtrue。それ以外はfalse。</returns>
        public virtual bool Contains(KeyValuePair<TKey, TValue> item)
        {
            // 指定したキーと値のペアが存在するかを判定します。
            return ((ICollection<KeyValuePair<TKey, TValue>>)this._dictionary).Contains(item);
        }

        /// <summary>
        /// 指定した配列に全てのキーと値のペアをコピーします。
        /// </summary>
        /// <param name="array">キーと値のペアのコピー先となる1次元の配列を指定します。</param>
        /// <param name="arrayIndex">コピーの開始位置とする配列の0から始まるインデックスを指定します。</param>
        public virtual void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            // 指定した配列に全てのキーと値のペアをコピーします。
            ((System.Collections.ICollection)this._dictionary).CopyTo(array, arrayIndex);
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
                return this._dictionary.Values;
            }
        }

        /// <summary>
        /// キー一覧を取得します。
        /// </summary>
        /// <returns>キーの配列。</returns>
        public virtual TKey[] GetKeys()
        {
            TKey[] keys;

            keys = new TKey[this._dictionary.Keys.Count];

            // 指定したキー一覧を返却します。
            this._dictionary.Keys.CopyTo(keys, 0);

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
            return ((ICollection<KeyValuePair<TKey, TValue>>)this._dictionary).Remove(item);
        }

        /// <summary>
        /// キーと値のペアをディクショナリから削除します。
        /// </summary>
        /// <param name="key">削除する項目を指定します。</param>
        /// <returns>削除に成功した場合はtrue。指定した key が見つからなかった場合は false。</returns>
        public virtual bool Remove(TKey key)
        {
            // キーと値のペアをディクショナリから削除します。
            return this._dictionary.Remove(key);
        }

        /// <summary>
        /// Dictionaryクラスから指定したキーの値を取得します。
        /// </summary>
        /// <param name="key">取得する値のキーを指定します。</param>
        /// <param name="value">取得した値。</param>
        /// <returns>取得に成功した場合はtrue。指定した key が見つからなかった場合は false。</returns>
        public virtual bool TryGetValue(TKey key, out TValue value)
        {
            return this._dictionary.TryGetValue(key, out value);
        }

        /// <summary>
        /// DictionaryクラスのThisにあたるインスタンスを取得します。
        /// </summary>
        /// <value>Dictionaryインスタンス。</value>
        protected Dictionary<TKey, TValue> InnerDictionary
        {
            get
            {
                return this._dictionary;
            }
        }

        /// <summary>
        /// 指定した値一覧を返却します。
        /// </summary>
        /// <returns>指定した値一覧。</returns>
        public virtual TValue[] GetValues()
        {
            TValue[] values;

            values = new TValue[this._dictionary.Values.Count];

            // 指定した値一覧を返却します。
            this._dictionary.Values.CopyTo(values, 0);

            return values;
        }

        /// <summary>
        /// ディクショナリからキーと値のペアを全て削除します。
        /// </summary>
        public virtual void Clear()
        {
            // ディクショナリのキーと値のペアを全て削除します。
            this._dictionary.Clear();
        }

        /// <summary>
        /// 指定したキーと値のペアをディクショナリに追加します。
        /// </summary>
        /// <param name="item">追加する項目を指定します。</param>
        public virtual void Add(KeyValuePair<TKey, TValue> item)
        {
            // 指定したキーと値のペアを追加します。
            this._dictionary.Add(item.Key, item.Value);
        }

        /// <summary>
        /// IEnumerable&lt;KeyValuePair&lt;TKey, TValue&gt;&gt;.GetEnumerator()を実施します。
        /// </summary>
        /// <returns>GetEnumeratorの結果。</returns>
        IEnumerator<KeyValuePair<TKey, TValue>> IEnumerable<KeyValuePair<TKey, TValue>>.GetEnumerator()
        {
            // Dictionaryクラスから列挙子を取得して返却します。
            return this._dictionary.GetEnumerator();
        }

        /// <summary>
        /// IEnumerable.GetEnumerator()をラップします。
        /// </summary>
        /// <returns>IEnumerable.GetEnumeratorの結果。</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Dictionaryクラスから列挙子を取得して返却します。
            return this._dictionary.GetEnumerator();
        }
        #endregion

        #region instanceメソッド

        /// <summary>
        /// このインスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
            // キーと値のペアのコレクションを生成します。
            this._dictionary = new Dictionary<TKey, TValue>();
        }

        #endregion
    }
}
