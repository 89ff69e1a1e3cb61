namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.AddLinkCommands
{
    /// <summary>
    /// リンク追加のアンドゥ・リドゥ保存インターフェースです。
    /// 変更前後のカレント（OldCurrent・NewCurrent）はInCurrentStoredが保持します。
    /// </summary>
    public interface InAddLinkStored : InCurrentStored
    {
    }
}
