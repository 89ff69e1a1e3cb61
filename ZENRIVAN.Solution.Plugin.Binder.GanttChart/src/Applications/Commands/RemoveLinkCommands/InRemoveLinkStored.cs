namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.RemoveLinkCommands
{
    /// <summary>
    /// リンク削除のアンドゥ・リドゥ保存インターフェースです。
    /// 変更前後のカレント（OldCurrent・NewCurrent）はInCurrentStoredが保持します。
    /// </summary>
    public interface InRemoveLinkStored : InCurrentStored
    {
    }
}
