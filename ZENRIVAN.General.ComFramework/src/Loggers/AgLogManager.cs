/*
 * Keeps named loggers in a dictionary that the constructor creates, so the indexer, Add, Remove
 * and RemoveAll can rely on it existing. The manager owns the loggers it stores: removing one, or
 * removing all, disposes them.
 */
#region using

using System.Collections.Generic;

#endregion

namespace ZENRIVAN.General.ComFramework.Loggers {
  /// <summary>
  /// ログを格納し、
  /// KeyValue型を扱うマネージャの抽象クラスです。
  /// </summary>
  public abstract class AgLogManager : IgLogManager {

    #region private fields

    /// <summary>
    /// ログを格納する辞書型（リスト型）です。
    /// </summary>
    private Dictionary<string, IgLogger> _loggers;

    #endregion

    #region constructor/destructor

    /// <summary>
    /// 抽象クラスのためコンストラクタを外部に公開しませんが、
    /// サブクラスのコンストラクタから呼び出すためprotected定義にしています。
    /// </summary>
    protected AgLogManager() {
      this.InitializeInstance();
    }

    /// <summary>
    /// デストラクタです。
    /// </summary>
    ~AgLogManager() {

    }

    #endregion

    #region public methods

    /// <summary>
    /// キー名を指定して辞書型からログを取得します。
    /// </summary>
    /// <param name="key">キー名</param>
    /// <returns>ログ</returns>
    /// <seealso cref="https://msdn.microsoft.com/ja-jp/library/6tc79sx1.aspx"/>
    public IgLogger this[string key] {
      get {
        IgLogger getLogger = null;

        // TryGetValue leaves getLogger null when the key is missing, so an unknown key gives null
        // rather than an exception.
        _loggers.TryGetValue(key, out getLogger);

        return getLogger;
      }
    }

    /// <summary>
    /// 辞書型にログを追加します。
    /// </summary>
    /// <param name="key">キー名</param>
    /// <param name="logger">ログ</param>
    /// <seealso cref="https://msdn.microsoft.com/ja-jp/library/k7z0zy8k.aspx"/>
    public void Add(string key, IgLogger logger) {
      // A duplicate key is ignored: the first logger stays, and the one passed in is neither
      // stored nor disposed.
      if (!this._loggers.ContainsKey(key)) {
        this._loggers.Add(key, logger);
      }
    }

    /// <summary>
    /// 辞書型からログを削除します。
    /// </summary>
    /// <param name="key">キー名</param>
    public void Remove(string key) {
      if (this._loggers.ContainsKey(key)) {
        var clsLogger = this._loggers[key];

        // The entry leaves the dictionary before Dispose runs, so even if disposal throws, the key
        // is already gone.
        this._loggers.Remove(key);
        clsLogger.Dispose();
      }
    }

    /// <summary>
    /// 辞書型からすべてのログを削除します。
    /// </summary>
    public void RemoveAll() {
      foreach (var clsLogger in this._loggers.Values) {
        clsLogger.Dispose();
      }

      // Clear runs only after every logger has been disposed; if a Dispose call throws, the
      // remaining entries stay in the dictionary.
      this._loggers.Clear();
    }

    #endregion

    #region private methods

    /// <summary>
    /// 初期化コードをまとめたメソッドです。
    /// </summary>
    private void InitializeInstance() {
      this._loggers = new Dictionary<string, IgLogger>();
    }

    #endregion
  }
}
