namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ResizePlanLeftCommands
{
    /// <summary>
    /// 予定左端リサイズのアンドゥ・リドゥ保存インターフェースです。
    /// 変更前後のカレント（OldCurrent・NewCurrent）はInCurrentStoredが保持します。
    /// </summary>
    public interface InResizePlanLeftStored : InCurrentStored
    {
    }
}
