/*
 * Gives every data access object one shared lifetime path. The constructor runs an initialization
 * hook. Disposal, whether explicit or from the finalizer, reaches DisposeCore, which runs the
 * termination hook only on an explicit call and always passes on to the base class.
 */
#region using

using System;

#endregion

namespace ZENRIVAN.General.ComFramework.Bases {
  /// <summary>
  /// データベースにアクセスを行うデータベースアクセスオブジェクトのための抽象クラスです。
  /// </summary>
  public abstract class AgDAO : SubClasses.Systems.AgDisposable, IgDAO {

    #region constructor/destructor

    /// <summary>
    /// 抽象クラスのためコンストラクタを外部に公開しませんが、
    /// サブクラスのコンストラクタから呼び出すためprotected定義にしています。
    /// </summary>
    protected AgDAO() {
      this.InitializeInstance();
    }

    /// <summary>
    /// このインスタンスがガベージコレクションで解放されるときに、
    /// Disposeを呼び出します。
    /// </summary>
    ~AgDAO() {
      this.Dispose(false);
    }
    #endregion
    #region protected methods

    /// <summary>
    /// 明示的な呼び出しまたは、ファイナライザからの呼び出しに対し、
    /// リソースを解放します。
    /// </summary>
    /// <param name="disposing">
    ///   明示的な呼び出しの場合はtrue
    ///   ファイナライザからの場合はfalse
    /// </param>
    /// <remarks>
    /// このメソッドが呼び出されるのは1回しか最大でも1回しかありません。
    /// </remarks>
    /// <seealso cref="IDisposable.Dispose"/>
    protected override void DisposeCore(bool disposing) {
      if (disposing) {
        // This runs only on explicit disposal, because during finalization other managed objects
        // this instance holds may already have been finalized.
        this.TerminateInstance();
      }

      base.DisposeCore(disposing);
    }
    #endregion

    #region private methods

    /// <summary>
    /// 初期化コードをまとめたメソッドです。
    /// </summary>
    private void InitializeInstance() {

    }

    /// <summary>
    /// 終了処理をまとめたメソッドです。
    /// </summary>
    private void TerminateInstance() {

    }
    #endregion
  }
}
