using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace ZENRIVAN.General.ComFramework.Databases
{
    /// <summary>
    /// OLE DBデータベース用操作クラス
    /// </summary>
    public class CgOleDbProvider : AgDbProvider
    {
        #region コンストラク
        /// <summary>
        /// OLE DBデータベース操作クラスのための初期化処理メソッド
        /// </summary>
        public CgOleDbProvider()
        {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CgOleDbProvider()
        {

        }
        #endregion

        #region IgDataProviderインターフェースメンバ
        /// <summary>
        /// データベースアクセス用基本クラス：IDbConnection生成用メンバ
        /// </summary>
        /// <returns>本体事情に応じたIDbConnectionインターフェース</returns>
        public override IDbConnection CreateConnection()
        {
            // Returned without a connection string or an open state. The caller sets both.
            return new OleDbConnection();
        }
        /// <summary>
        /// データベースアクセス用基本クラス：IDbCommand生成用メンバ
        /// </summary>
        /// <returns>本体事情に応じたIDbCommandインターフェース</returns>
        public override IDbCommand CreateCommand()
        {
            return new OleDbCommand();
        }
        /// <summary>
        /// データベースアクセス用基本クラス：IDbDataParameter生成用メンバ
        /// </summary>
        /// <returns>本体事情に応じたIDbDataParameterインターフェース</returns>
        public override IDbDataParameter CreateParameter()
        {
            return new OleDbParameter();
        }
        /// <summary>
        /// データベースアクセス用基本クラス：IDbDataAdapter生成用メンバ
        /// </summary>
        /// <param name="command">コマンドインスタンス</param>
        /// <returns>本体事情に応じたIDbDataAdapterインターフェース</returns>
        public override DbDataAdapter CreateAdapter(IDbCommand command)
        {
            // "as" turns a command that is not an OleDbCommand into null, so the adapter is built
            // without a select command.
            return new OleDbDataAdapter(command as OleDbCommand);
        }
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
