namespace ZENRIVAN.General.WinGridControl.Panels
{
    /// <summary>
    /// グリッドの行ヘッダ部のパネルを表すインターフェースです。
    /// </summary>
    public interface IgRowHeaderPanel : IgGridPanel
    {
    }
}
