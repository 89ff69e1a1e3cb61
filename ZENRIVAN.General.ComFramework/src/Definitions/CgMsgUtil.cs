namespace ZENRIVAN.General.ComFramework.Definitions
{
    ///<summary>
    /// メッセージ定数クラスのユーティリティクラスを提供します。
    ///</summary>
    public static class CgMsgUtil
    {
        #region 大分類:共通

        #region システム障害

        /// <summary>
        /// 未処理ケース。
        /// </summary>
        public const string PROGRAM_ERROR_NOT_HANDLED_CASE = "処理されないケース({0})です。";

        #endregion

        #region プログラム例外系

        /// <summary>
        /// 例外系"未サポートのため呼び出せません。"。
        /// </summary>
        public const string PROGRAM_EXCEPTION_NOT_SUPPORTED = "未サポートのため呼び出せません。";

        /// <summary>
        /// 例外系"派生クラスで必ずオーバーライドして下さい。"。
        /// </summary>
        public const string PROGRAM_EXCEPTION_MUST_OVERRIDE = "派生クラスで必ずオーバーライドして下さい。";

        #endregion


        #endregion

        #region 大分類:データベース

        #region DB関連例外

        /// <summary>
        /// 例外"一意制約違反です。"。
        /// </summary>
        public const string DB_EXCEPTION_DUPLICATION = "一意制約違反です。";

        #endregion

        #endregion
    }
}
