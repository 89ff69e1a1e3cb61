/*
 * Concrete print builder list that AgPrintManager creates as its builder store; it adds nothing to
 * AgPrintBuilderCollection, which relies on AgList for storage, and lets a collection of that
 * abstract type be instantiated. Builders it holds are tried in the order they were added.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
    /// <summary>
    /// 印刷生成コレクションクラス
    /// </summary>
    public class CgPrintBuilderCollection
        : AgPrintBuilderCollection
    {
        //====================================================================================================
        // コンストラクタ
        //====================================================================================================

        /// <summary>
        /// プレーンコンストラクタ
        /// </summary>
        public CgPrintBuilderCollection()
        {
            // Runs after AgPrintBuilderCollection's constructor and its own setup step have
            // finished, so base-class state is ready here.
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CgPrintBuilderCollection()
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
