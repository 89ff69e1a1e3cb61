namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangePlanFillColorCommands
{
    /// <summary>
    /// 予定塗りつぶし色変更のアンドゥ・リドゥ保存インターフェースです。
    /// 変更前後のカレント（OldCurrent・NewCurrent）はInCurrentStoredが保持します。
    /// </summary>
    public interface InChangePlanFillColorStored : InCurrentStored
    {
    }
}
