/*
 * Supplies the SQL Server variant to the AgDbProviderFactory base by overriding its Create hook,
 * which builds a CgSqlServerProvider.
 */
#region using

using System.Data.SqlClient;
using ZENRIVAN.General.ComFramework.Loggers;
using ZENRIVAN.General.ComFramework.Utils;

#endregion

namespace ZENRIVAN.General.ComFramework.Databases {
  /// <summary>
  /// SqlServer用データベースプロバイダを生成するプロバイダファクトリ
  /// </summary>
  public class CgSqlServerProviderFactory : AgDbProviderFactory {

    #region constructor/destructor

    /// <summary>
    /// デフォルトコンストラクタです。
    /// </summary>
    public CgSqlServerProviderFactory() {

    }

    /// <summary>
    /// デストラクタです。
    /// </summary>
    ~CgSqlServerProviderFactory() {

    }

    #endregion

    #region protected/abstract methods

    /// <summary>
    /// クリエイトメソッドです。
    /// </summary>
    /// <returns>データベースプロバイダのインスタンス</returns>
    protected override IgDbProvider Create() {
      // A new provider instance is returned on every call; no instance is cached here.
      return (new CgSqlServerProvider());
    }

    #endregion
  }
}
