namespace ZENRIVAN.General.ComFramework.Files
{
    /// <summary>
    /// パスを検証するデリゲートを表します。
    /// </summary>
    /// <param name="path">パス。</param>
    /// <returns>検証結果。</returns>
    public delegate bool PathValidationHandler(string path);
}
