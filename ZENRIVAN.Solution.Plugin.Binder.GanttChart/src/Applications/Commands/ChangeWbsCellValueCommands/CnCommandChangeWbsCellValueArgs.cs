/*
 * Command arguments that carry one document, handed to the AgCommandDocumentArgs base, along with
 * the IgCellValueChangedEventArgs of a cell value change. The event args are kept from
 * construction on and read through CellValueChangedEventArgs; there is no way to swap them
 * afterwards.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeWbsCellValueCommands
{
    using ZENRIVAN.General.WinFramework.Applications.Commands;
    using ZENRIVAN.General.WinFramework.Applications.Documents;
    using ZENRIVAN.General.WinGridControl.Cells;

    /// <summary>
    /// CnCommandChangeWbsCellValueArgsクラスです。
    /// </summary>
    public class CnCommandChangeWbsCellValueArgs : AgCommandDocumentArgs, InCommandChangeWbsCellValueArgs
    {
        //## コンストラクタ／デストラクタ

        public CnCommandChangeWbsCellValueArgs(IgDocument document, IgCellValueChangedEventArgs cellValueChangedEventArgs)
            : base(document)
        {
            // The event args are stored as given, with no null check, so a null passed here is
            // what the property later returns.
            this.InitializeInstance(cellValueChangedEventArgs);
        }

        /// <summary>
        /// CnCommandChangeWbsCellValueArgsクラスの新しいインスタンスを初期化します。
        /// </summary>
        //## 構築

        /// <summary>
        /// CnCommandChangeWbsCellValueArgsオブジェクトを破棄します。
        /// </summary>
        /// <remarks>
        /// このデストラクタは、削除されるオブジェクトの参照を保持する未参照のオブジェクトが消去される前に呼び出されます。
        /// Disposeメソッドが呼出されたCnCommandChangeWbsCellValueArgsオブジェクトのFinalizeメソッドを呼出す必要はありません。
        /// </remarks>
        //## 消滅

        ~CnCommandChangeWbsCellValueArgs()
        {
        }

        //## 機能

        //## プロパティ
        public IgCellValueChangedEventArgs CellValueChangedEventArgs
        {
            // Returns the same object passed to the constructor; the property has no setter.
            get { return _cellValueChangedEventArgs; }
        }

        //## フィールド
        IgCellValueChangedEventArgs _cellValueChangedEventArgs;

        //## インターフェイスの実装

        private void InitializeInstance(IgCellValueChangedEventArgs cellValueChangedEventArgs)
        {
            _cellValueChangedEventArgs = cellValueChangedEventArgs;
        }
    }
}
