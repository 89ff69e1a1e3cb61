namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ResizePlanRightCommands
{
    /// <summary>
    /// 予定右端リサイズのアンドゥ・リドゥ保存インターフェースです。
    /// 変更前後のカレント（OldCurrent・NewCurrent）はInCurrentStoredが保持します。
    /// </summary>
    public interface InResizePlanRightStored : InCurrentStored
    {
    }
}
