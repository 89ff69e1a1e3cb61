namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ResizeProgressCommands
{
    /// <summary>
    /// 進捗リサイズのアンドゥ・リドゥ保存インターフェースです。
    /// 変更前後のカレント（OldCurrent・NewCurrent）はInCurrentStoredが保持します。
    /// </summary>
    public interface InResizeProgressStored : InCurrentStored
    {
    }
}
