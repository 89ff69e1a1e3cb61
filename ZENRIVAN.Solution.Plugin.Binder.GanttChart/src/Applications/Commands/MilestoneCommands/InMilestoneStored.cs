namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.MilestoneCommands
{
    /// <summary>
    /// マイルストーン切替のアンドゥ・リドゥ保存インターフェースです。
    /// 変更前後のカレント（OldCurrent・NewCurrent）はInCurrentStoredが保持します。
    /// </summary>
    public interface InMilestoneStored : InCurrentStored
    {
    }
}
