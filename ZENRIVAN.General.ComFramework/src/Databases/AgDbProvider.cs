using System;
using System.Data;
using System.Data.Common;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.ComFramework.Databases
{
    /// <summary>
    /// データベースアクセス基礎クラス クラスの定義です
    /// </summary>
    public abstract class AgDbProvider : IgDbProvider
    {
        #region 定数定義
        #endregion

        #region 変数定義
        /// <summary>
        /// データベース用　接続文字列
        /// </summary>
        private static String _defaultConnectionString;
        #endregion

        /// <summary>
        /// 静的なオブジェクト構築用のコンストラクタ
        /// </summary>
        static AgDbProvider()
        {
            // The connection string starts as "", not null.
            _defaultConnectionString = "";
        }

        #region プロパティ
        /// <summary>
        /// データベース用　接続文字列 の外部公開用のプロパティ
        /// </summary>
        public static String DefaultConnectionString
        {
            get
            {
                // Static, so one value is shared by every provider instance in the process.
                return _defaultConnectionString;
            }
            set
            {
                String work = value;
                // The comparison is case-sensitive, so a string that differs only in case still
                // replaces the stored one.
                if (false == CgStringUtil.IsEquals(work, _defaultConnectionString, false))
                {
                    // null is stored as given. Setting and reading from several threads has no
                    // locking.
                    _defaultConnectionString = work;
                }
            }
        }
        #endregion

        /// <summary>
        /// データベースアクセス基礎クラスのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        protected AgDbProvider()
        {
            // Concrete providers only create ADO.NET objects. Connections get no connection string
            // here.
            InitializeInstance();
        }

        #region デストラクタ
        ~AgDbProvider()
        {

        }
        #endregion

        #region IgDataProviderインターフェースメンバ
        /// <summary>
        /// データベースアクセス用基本クラス：IDbConnection生成用メンバ
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <returns>本体事情に応じたIDbConnectionインターフェース</returns>
        public abstract System.Data.IDbConnection CreateConnection();
        /// <summary>
        /// データベースアクセス用基本クラス：IDbCommand生成用メンバ
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <returns>本体事情に応じたIDbCommandインターフェース</returns>
        public abstract System.Data.IDbCommand CreateCommand();
        /// <summary>
        /// データベースアクセス用基本クラス：IDbDataParameter生成用メンバ
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <returns>本体事情に応じたIDbDataParameterインターフェース</returns>
        public abstract System.Data.IDbDataParameter CreateParameter();
        /// <summary>
        /// データベースアクセス用基本クラス：IDbDataAdapter生成用メンバ
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="command">コマンドインスタンス</param>
        /// <returns>本体事情に応じたIDbDataAdapterインターフェース</returns>
        public abstract System.Data.Common.DbDataAdapter CreateAdapter(System.Data.IDbCommand command);
        #endregion

        #region プライベート関数
        /// <summary>
        /// データベースアクセス基本クラス初期化処理メソッド
        /// </summary>
        private void InitializeInstance()
        {
        }
        #endregion
    }
}
