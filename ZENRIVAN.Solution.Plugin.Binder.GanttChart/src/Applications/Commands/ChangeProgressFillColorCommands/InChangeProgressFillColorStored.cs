namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeProgressFillColorCommands
{
    /// <summary>
    /// 進捗塗りつぶし色変更のアンドゥ・リドゥ保存インターフェースです。
    /// 変更前後のカレント（OldCurrent・NewCurrent）はInCurrentStoredが保持します。
    /// </summary>
    public interface InChangeProgressFillColorStored : InCurrentStored
    {
    }
}
