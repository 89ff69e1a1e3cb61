/*
 * A serializable row collection for the bar grid that inherits all behavior from AgRowCollection
 * and adds none. It is the concrete type behind InBarRowCollection.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows
{
    using System;
    using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections;
    using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;
    using ZENRIVAN.General.ComFramework.Utils;
    using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
    using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
    using ZENRIVAN.General.WinGridControl.Panels;
    using ZENRIVAN.General.WinGridControl.Cells;

    /// <summary>
    /// InBarRowCollectionインターフェイスの既定の実装を提供するクラスです。
    /// </summary>
    [Serializable()]
    public class CnBarRowCollection : AgRowCollection, InBarRowCollection
    {
        //## コンストラクタ／デストラクタ

        /// <summary>
        /// CnBarRowCollectionクラスの新しいインスタンスを初期化します。
        /// </summary>
        //## 構築

        public CnBarRowCollection()
        {
            // InitializeInstance is empty, so a new collection is in whatever state the
            // AgRowCollection constructor leaves it.
            this.InitializeInstance();
        }

        /// <summary>
        /// CnBarRowCollectionオブジェクトを破棄します。
        /// </summary>
        /// <remarks>
        /// このデストラクタは、削除されるオブジェクトの参照を保持する未参照のオブジェクトが消去される前に呼び出されます。
        /// Disposeメソッドが呼出されたCnBarRowCollectionオブジェクトのFinalizeメソッドを呼出す必要はありません。
        /// </remarks>
        //## 消滅

        ~CnBarRowCollection()
        {
        }

        //## 機能

        //## プロパティ

        //## フィールド

        //## インターフェイスの実装
        private void InitializeInstance()
        { 
        }
    }
}
