namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.MovePlanCommands
{
    /// <summary>
    /// 予定移動のアンドゥ・リドゥ保存インターフェースです。
    /// 変更前後のカレント（OldCurrent・NewCurrent）はInCurrentStoredが保持します。
    /// </summary>
    public interface InMovePlanStored : InCurrentStored
    {
    }
}
