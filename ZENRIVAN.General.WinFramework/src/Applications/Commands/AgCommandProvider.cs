/*
 * Keeps a collection of command builders and returns the first one whose CanHandle accepts a given
 * request. The constructor creates the empty collection and then calls the abstract RegistBuilder,
 * where a subclass fills it through AddBuilder. GetCommandBuilder later scans the builders in the
 * collection's enumeration order.
 */
namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
    /// <summary>
    /// コマンド供給クラスの既定クラスです。
    /// </summary>
    public abstract class AgCommandProvider : IgCommandProvider
    {
        #region フィールドdeclaration

        /// <summary>
        /// コマンドビルダコレクションを保持します。
        /// </summary>
        private IgCommandBuilderCollection _builders;

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        protected AgCommandProvider()
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~AgCommandProvider()
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Runs from the base constructor, so it executes before the subclass constructor body.
        /// Anything the override needs must come from field initializers or be created inside the
        /// override.
        /// </summary>
        protected abstract void RegistBuilder();

        /// <summary>
        /// 要求を解決するビルダを取得します。
        /// </summary>
        /// <param name="commandRequest">コマンド要求</param>
        /// <returns>ビルダ</returns>
        public IgCommandBuilder GetCommandBuilder(IgCommandRequest commandRequest)
        {
            IgCommandRequest request = commandRequest;
            IgCommandBuilder builder = null;

            foreach (IgCommandBuilder tempBuilder in this._builders)
            {
                // The first builder that accepts wins, so when several can handle a request the
                // one enumerated first is returned.
                if (tempBuilder.CanHandle(request))
                {
                    builder = tempBuilder;
                    break;
                }
            }

            // Null when no builder accepts the request, including when none were registered.
            return builder;
        }

        /// <summary>
        /// ビルダを追加します。
        /// </summary>
        /// <param name="commandBuilder">コマンドビルダ</param>
        protected void AddBuilder(IgCommandBuilder commandBuilder)
        {
            this._builders.Add(commandBuilder);
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
            this._builders
                = new CgCommandBuilderCollection();

            RegistBuilder();
        }

        #endregion
    }
}
