/*
 * Abstract list of print builders: it takes its storage and list operations from AgList typed to
 * IgPrintBuilder and presents them as IgPrintBuilderCollection, adding no members of its own.
 * AgPrintManager keeps such a list and walks it in insertion order, using the first builder that
 * accepts a request, so the order in which builders are added decides which one wins.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
    /// <summary>
    /// 印刷生成コレクション抽象クラス
    /// </summary>
    public abstract class AgPrintBuilderCollection
        : AgList<IgPrintBuilder>
        , IgPrintBuilderCollection
    {
        //====================================================================================================
        // コンストラクタ
        //====================================================================================================

        /// <summary>
        /// プレーンコンストラクタ
        /// </summary>
        protected AgPrintBuilderCollection()
        {
            // Runs after the base list constructor has finished, so per-instance setup here sees a
            // constructed base.
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AgPrintBuilderCollection()
        {
        }


        //====================================================================================================
        // プロパティ
        //====================================================================================================


        //====================================================================================================
        // メソッド
        //====================================================================================================

        //----------------------------------------------------------------------------------------------------
        // public 

        //----------------------------------------------------------------------------------------------------
        // private 

        /// <summary>
        /// インスタンスの初期化処理をシーケンスで行います
        /// </summary>
        private void InitializeInstance()
        {
        }
    }
}
