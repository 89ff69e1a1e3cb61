/*
 * Exposes one process-wide resource manager through the Global property, created lazily on first
 * access on top of AgResourceManager.
 */
#region using


#endregion

namespace ZENRIVAN.General.ComFramework.Resources {
  /// <summary>
  /// グローバルアプリケーションレベルのリソースマネージャクラスです。
  /// </summary>
  public sealed class CgResourceManager : AgResourceManager {

    #region private fields

    /// <summary>
    /// 排他処理のためのオブジェクトです。
    /// </summary>
    private static object __syncRoot = new object();

    /// <summary>
    /// 自分自身のインスタンスを格納する静的変数です。
    /// </summary>
    private static volatile IgResourceManager __manager = null;

    #endregion

    #region public properties

    /// <summary>
    /// グローバルアプリケーションレベルのリソースマネージャを
    /// 読み取り専用プロパティで公開しています。
    /// </summary>
    public static IgResourceManager Global {
      get {
				// Double-checked locking: the volatile field lets the unlocked check skip the lock
				// once an instance exists. The second check inside the lock keeps two racing
				// threads from each creating one.
				if (__manager == null) {
					lock (__syncRoot) {
						if (__manager == null) {
							__manager = new CgResourceManager();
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
    public CgResourceManager() {
      // The constructor is public, so separately created managers can exist beside the Global one.
      this.InitializeInstance();
    }

    /// <summary>
    /// デストラクタです。
    /// </summary>
    ~CgResourceManager() {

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
