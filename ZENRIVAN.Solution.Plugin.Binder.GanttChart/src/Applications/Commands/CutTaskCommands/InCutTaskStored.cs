using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.RemoveTaskCommands;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.CutTaskCommands
{
    /// <summary>
    /// タスク切り取りのアンドゥ・リドゥ保存インターフェースです。
    /// 切り取りはタスク削除と同じ内容（削除範囲・行・変更前後のカレント）を保存します。
    /// </summary>
    public interface InCutTaskStored : InRemoveTaskStored
    {
    }
}
