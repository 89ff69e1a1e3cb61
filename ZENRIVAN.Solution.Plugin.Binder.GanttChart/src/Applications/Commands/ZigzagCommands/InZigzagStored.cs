/*
 * Undo/redo record for a zigzag change, keeping both the zigzag flag and its date as they were
 * before and after.
 */
using System;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ZigzagCommands
{
    public interface InZigzagStored : IgUndoRedoStored
    {
        bool OldIsZigzag { get; set; }
        bool NewIsZigzag { get; set; }
        DateTime OldDate { get; set; }
        DateTime NewDate { get; set; }
    }
}
