/*
 * Exposes one process-wide log manager through the Global property, created lazily on first
 * access; the dictionary handling comes from AgLogManager.
 */
#region using


#endregion

namespace ZENRIVAN.General.ComFramework.Loggers {
  /// <summary>
  /// グローバルアプリケーションレベルのログマネージャクラスです。
  /// </summary>
  public sealed class CgLogManager : AgLogManager {

    #region private fields

    /// <summary>
    /// 排他処理のためのオブジェクトです。
    /// </summary>
    private static object __syncRoot = new object();

    /// <summary>
    /// 自分自身のインスタンスを格納する静的変数です。
    /// </summary>
    private static volatile IgLogManager __manager = null;

    #endregion

    #region public properties

    /// <summary>
    /// グローバルアプリケーションレベルのログマネージャを
    /// 読み取り専用プロパティで公開しています。
    /// </summary>
    public static IgLogManager Global {
      get {
				// Double-checked locking: the volatile field lets the unlocked check skip the lock
				// once an instance exists. The second check inside the lock keeps two racing
				// threads from each creating one.
				if (__manager == null) {
					lock (__syncRoot) {
						if (__manager == null) {
							__manager = new CgLogManager();
						}
					}
				}

				return __manager;
      }
    }

    #endregion

    #region constructor/destructor

    /// <summary>
    /// デフォルトコンストラクタです。
    /// </summary>
    public CgLogManager() {
      // The constructor is public, so instances other than Global can still be created.
      this.InitializeInstance();
    }

    /// <summary>
    /// デストラクタです。
    /// </summary>
    ~CgLogManager() {

    }

    #endregion

    #region private methods

    /// <summary>
    /// 初期化コードをまとめたメソッドです。
    /// </summary>
    private void InitializeInstance() {

    }
    #endregion
  }
}
