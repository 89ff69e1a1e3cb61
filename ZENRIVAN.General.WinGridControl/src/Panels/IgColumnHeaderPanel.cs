namespace ZENRIVAN.General.WinGridControl.Panels
{
    /// <summary>
    /// グリッドの列ヘッダ部のパネルを表すインターフェースです。
    /// </summary>
    public interface IgColumnHeaderPanel : IgGridPanel
    {
    }
}
