namespace ZENRIVAN.General.ComFramework.Files
{
    using System.IO;

    /// <summary>
    /// ファイル情報を検証するデリゲートを表します。
    /// </summary>
    /// <param name="fileInfo">ファイル情報。</param>
    /// <returns>検証結果。</returns>
    public delegate bool FileValidationHandler(FileInfo fileInfo);
}
