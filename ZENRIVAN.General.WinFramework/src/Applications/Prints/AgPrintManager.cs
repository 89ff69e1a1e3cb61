/*
 * Routes print requests to registered print builders. AddBuilder appends builders to a list
 * created in the constructor; each of the four operations (page setup, print setup, preview,
 * print) asks the builders in insertion order, takes the first whose CanHandle accepts the
 * request, creates a print object from it, and performs the operation only if the matching
 * capability flag is true, disposing the print object afterwards. When no builder accepts or the
 * flag is false, the dialog methods return Cancel and Print does nothing. IsExistsPrinter
 * separately reports whether any printer is installed.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
    /// <summary>
    /// 印刷マネージャ抽象クラス
    /// </summary>
    public abstract class AgPrintManager
        : IgPrintManager
    {
        //====================================================================================================
        // メンバ変数
        //====================================================================================================

        /// <summary>印刷生成コレクション</summary>
        private IgPrintBuilderCollection _builders = null;


        //====================================================================================================
        // コンストラクタ
        //====================================================================================================

        /// <summary>
        /// プレーンコンストラクタ
        /// </summary>
        protected AgPrintManager()
        {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AgPrintManager()
        {
        }


        //====================================================================================================
        // プロパティ
        //====================================================================================================

        //----------------------------------------------------------------------------------------------------
        // public

        /// <summary>プリンタの存在可否を判定します</summary>
        public bool IsExistsPrinter
        {
            get
            {
                bool isExists = false;

                //印刷オブジェクトのプリンタ設定コレクションが取れるか判定する
                try {
                    // True when at least one printer is installed; the list is queried on every
                    // read, so printers added or removed while the program runs are reflected.
                    isExists = (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count > 0);
                }
                catch (Exception) {
                    // Any exception from the printer query is treated as having no printer, so
                    // this property does not throw.
                    isExists = false;
                }

                return isExists;
            }
        }


        //====================================================================================================
        // メソッド
        //====================================================================================================

        //----------------------------------------------------------------------------------------------------
        // public 

        /// <summary>
        /// 印刷生成を追加します
        /// </summary>
        /// <param name="printBuilder">印刷生成</param>
        public void AddBuilder(IgPrintBuilder printBuilder)
        {
            // Appended to the end; because GetPrintBuilder stops at the first match, a builder
            // added earlier takes priority over a later one that accepts the same request.
            _builders.Add(printBuilder);
        }

        /// <summary>
        /// ページ設定画面を表示します
        /// </summary>
        /// <param name="printRequest">印刷処理要求</param>
        /// <returns>ダイアログ結果</returns>
        public DialogResult ShowPageSetting(IgPrintRequest printRequest)
        {
            // Cancel is the result whenever no builder accepts the request or the created print
            // object cannot do page setup.
            DialogResult dialogResult = DialogResult.Cancel;

            //印刷生成情報を取得する
            IgPrintBuilder builder = GetPrintBuilder(printRequest);
            if (CgInstanceUtil.IsNull(builder)) {
                return dialogResult;
            }

            // A fresh print object is created for each call, and the using block disposes it after
            // the dialog returns, even when the dialog throws.
            using (IgPrint print = builder.Create()) {
                //ページ設定可能か判定する
                if (print.CanPageSetting) {
                    //ページ設定を表示する
                    dialogResult = print.ShowPageSetting(printRequest);
                }
            }

            return dialogResult;
        }

        /// <summary>
        /// 印刷設定画面を表示します
        /// </summary>
        /// <param name="printRequest">印刷処理要求</param>
        /// <returns>ダイアログ結果</returns>
        public DialogResult ShowPrintSetting(IgPrintRequest printRequest)
        {
            // Same flow as ShowPageSetting, but gated by CanPrintSetting instead.
            DialogResult dialogResult = DialogResult.Cancel;

            //印刷生成情報を取得する
            IgPrintBuilder builder = GetPrintBuilder(printRequest);
            if (CgInstanceUtil.IsNull(builder)) {
                return dialogResult;
            }

            using (IgPrint print = builder.Create()) {
                //印刷設定可能か判定する
                if (print.CanPrintSetting) {
                    //印刷設定を表示する
                    dialogResult = print.ShowPrintSetting(printRequest);
                }
            }

            return dialogResult;
        }

        /// <summary>
        /// 印刷プレビュー画面を表示します
        /// </summary>
        /// <param name="printRequest">印刷処理要求</param>
        /// <returns>ダイアログ結果</returns>
        public DialogResult ShowPreview(IgPrintRequest printRequest)
        {
            // Same flow again, gated by CanPreview; the preview dialog's result is passed back
            // unchanged.
            DialogResult dialogResult = DialogResult.Cancel;

            //印刷生成情報を取得する
            IgPrintBuilder builder = GetPrintBuilder(printRequest);
            if (CgInstanceUtil.IsNull(builder)) {
                return dialogResult;
            }

            using (IgPrint print = builder.Create()) {
                //印刷プレビュー可能か判定する
                if (print.CanPreview) {
                    //印刷プレビューを表示する
                    dialogResult = print.ShowPreview(printRequest);
                }
            }

            return dialogResult;
        }

        /// <summary>
        /// 印刷を行います
        /// </summary>
        /// <param name="printRequest">印刷処理要求</param>
        public void Print(IgPrintRequest printRequest)
        {
            //印刷生成情報を取得する
            IgPrintBuilder builder = GetPrintBuilder(printRequest);
            // Print returns nothing, so a request that no builder accepts, or a print object whose
            // CanPrint is false, ends without any signal to the caller.
            if (CgInstanceUtil.IsNull(builder)) {
                return;
            }
            using (IgPrint print = builder.Create()) {
                //印刷が可能か判定する
                if (print.CanPrint) {
                    //印刷を実行する
                    print.Print(printRequest);
                }
            }
        }


        //----------------------------------------------------------------------------------------------------
        // private 

        /// <summary>
        /// インスタンスの初期化処理をシーケンスで行います
        /// </summary>
        private void InitializeInstance()
        {
            // The builder list exists from construction on, so AddBuilder and the lookups can be
            // used right away; while no builder has been added, every request takes the no-builder
            // path.
            _builders = new CgPrintBuilderCollection();
        }

        /// <summary>
        /// 印刷生成情報を取得します
        /// </summary>
        /// <param name="printRequest">印刷処理要求</param>
        /// <returns>印刷生成情報</returns>
        private IgPrintBuilder GetPrintBuilder(IgPrintRequest printRequest)
        {
            IgPrintBuilder builder = null;
            // Builders are asked in list order; with none registered, or none accepting, the
            // method returns null.
            foreach (IgPrintBuilder tmpBuilder in _builders) {
                //印刷生成処理対象か判定する
                if (tmpBuilder.CanHandle(printRequest)) {
                    builder = tmpBuilder;
                    // Stops at the first builder that accepts, so later builders are never asked.
                    break;
                }
            }

            return builder;
        }

        /// <summary>
        /// 印刷要求の妥当性を検証します
        /// </summary>
        /// <param name="printRequest">印刷処理要求</param>
        /// <returns>True - 妥当 / False - 妥当でない</returns>
        private bool IsValidPrintRequest(IgPrintRequest printRequest)
        {
            // All five conditions must hold; && evaluates left to right and stops at the first
            // false one, so with a null request none of its members are read. PrintType must be a
            // type for which CgTypeUtil.HasType<IgPrint> returns true, and PrintDocument must pass
            // CgInstanceUtil.IsAlived.
            if ( (!CgInstanceUtil.IsNull(printRequest))
                && (!CgInstanceUtil.IsNull(printRequest.Executant))
                && (CgTypeUtil.HasType<IgPrint>(printRequest.PrintType))
                && (CgInstanceUtil.IsAlived(printRequest.PrintDocument))
                && (!CgInstanceUtil.IsNull(printRequest.PrintArgs)) ) {
                return true;
            }

            return false;
        }
    }
}
