namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeProgressRateColorCommands
{
    /// <summary>
    /// 進捗率色変更のアンドゥ・リドゥ保存インターフェースです。
    /// 変更前後のカレント（OldCurrent・NewCurrent）はInCurrentStoredが保持します。
    /// </summary>
    public interface InChangeProgressRateColorStored : InCurrentStored
    {
    }
}
