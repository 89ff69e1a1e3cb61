/*
 * Gives typed access to the command request. Each property casts CommandRequest's executant, its
 * arguments or UndoRedoStored on every read and caches nothing, so a request carrying other types
 * throws InvalidCastException when the property is read.
 */
using System.Windows.Forms;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeWbsCellValueCommands {
    public partial class CnChangeWbsCellValueCommand {
        private InGanttChart Executant {
            get {
                return (InGanttChart)CommandRequest.Executant;
            }
        }

        private InWbsGrid WbsGrid {
            get {
                return Executant.WbsGrid;
            }
        }

        private Form ExecutantOwnerForm {
            get {
                return Executant.OwnerMdiChildForm.AsForm;
            }
        }

        /// <summary>
        /// The cast depends on the CnChangeWbsCellValueStored created in InitializeInstance also
        /// being an InChangeWbsCellValueStored.
        /// </summary>
        private InChangeWbsCellValueStored Stored {
            get {
                return (InChangeWbsCellValueStored)UndoRedoStored;
            }
        }

        private InGanttChartDocument Document {
            get {
                // Document and CellValueChangedEventArgs come from the same
                // InCommandChangeWbsCellValueArgs, so the edited row indexes are applied to this
                // document's tasks.
                var args = (InCommandChangeWbsCellValueArgs)CommandRequest.CommandArgs;
                return (InGanttChartDocument)args.Document;
            }
        }

        private IgCellValueChangedEventArgs CellValueChangedEventArgs {
            get {
                var args = (InCommandChangeWbsCellValueArgs)CommandRequest.CommandArgs;
                return args.CellValueChangedEventArgs;
            }
        }
    }
}
