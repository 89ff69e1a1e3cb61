#region using

using System;

#endregion

namespace ZENRIVAN.General.ComFramework.Exceptions {
  /// <summary>
  /// 一意制約違反のための標準の例外を使用できない場合に使用する例外クラスです。
  /// </summary>
  public class CgDuplicationException : ApplicationException {

    #region constructor/destructor

    /// <summary>
    /// 一意制約違反のための標準の例外を定義するコンストラクタです。
    /// デフォルトのメッセージとして、"一意制約違反です。"を指定しています。
    /// </summary>
    public CgDuplicationException()
      : this("一意制約違反です。") {
    }

    /// <summary>
    /// 一意制約違反のための標準の例外を定義するコンストラクタです。
    /// </summary>
    /// <param name="message">エラーメッセージ</param>
    public CgDuplicationException(string message)
      : base(message) {
    }
    #endregion
  }
}
