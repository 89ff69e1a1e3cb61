using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.General.WinGridControl.Panels
{
    /// <summary>
    /// グリッドのボディ部のパネルを表すインターフェースです。
    /// </summary>
    public interface IgBodyPanel : IgGridPanel, IgCommandExecutable
    {
    }
}
