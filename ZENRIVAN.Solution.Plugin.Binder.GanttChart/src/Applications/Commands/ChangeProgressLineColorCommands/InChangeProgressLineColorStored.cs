namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeProgressLineColorCommands
{
    /// <summary>
    /// 進捗線色変更のアンドゥ・リドゥ保存インターフェースです。
    /// 変更前後のカレント（OldCurrent・NewCurrent）はInCurrentStoredが保持します。
    /// </summary>
    public interface InChangeProgressLineColorStored : InCurrentStored
    {
    }
}
