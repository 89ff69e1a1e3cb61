/*
 * A configuration file for the Gantt chart that owns three sections: grid, new-plan colour and
 * zigzag. The constructor passes a display name and a fixed path to the XML base and creates the
 * sections. The base's Load and Save call LoadSection and SaveSection, which hand this object to
 * each section so that it reads or writes its own part. Clone deep-copies every section, and
 * dispose drops the references.
 */
using ZENRIVAN.General.ComFramework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts
{
    /// <summary>
    /// ガントチャート構成ファイル管理情報クラス
    /// </summary>
    public class CcGanttChartConfiguration : ApXmlConfiguration, IcGanttChartConfiguration
    {
            /// <summary>
            /// グリッドセクション
            /// </summary>
            private IcGridSection _gridSection;

            /// <summary>
            /// 新規計画色セクション
            /// </summary>
            private IcNewPlanColorSection _newPlanColorSection;

            /// <summary>
            /// ジグザグセクション
            /// </summary>
            private IcZigzagSection _zigzagSection;

            /// <summary>
            /// 標準コンストラクタ
            /// </summary>
            public CcGanttChartConfiguration()
                : base("ガントチャート ", CcConstUtil.GANTT_CHART_CONFIGURATION_PATH)
            {
                // The sections exist from construction, so the getters do not return null before
                // dispose. The display name passed to the base, trailing space included, appears
                // in load and save error messages.
                InitializeInstance();
            }

            /// <summary>
            /// コピーコンストラクタ
            /// </summary>
            /// <param name="source">コピー元</param>
            protected CcGanttChartConfiguration(CcGanttChartConfiguration source)
                : base(source)
            {
                // The base copy constructor runs first; CloneInstance then gives the copy its own
                // section objects.
                CloneInstance(source);
            }

            /// <summary>
            /// デストラクタ
            /// </summary>
            ~CcGanttChartConfiguration()
            {
                Dispose(false);
            }

            /// <summary>
            /// オブジェクトの使用を終了する
            /// </summary>
            /// <param name="disposing">破棄指示</param>
            protected override void DisposeCore(bool disposing)
            {
                if (disposing)
                {
                    TerminateInstance();
                }

                base.DisposeCore(disposing);
            }

        /// <summary>
        /// グリッドセクション
        /// </summary>
        public IcGridSection GridSection
        {
            get
            {
                // The getters return the live section objects, so changes made through them are
                // written by the next Save.
                return _gridSection;
            }
        }

        /// <summary>
        /// 新規計画色セクション
        /// </summary>
        public IcNewPlanColorSection NewPlanColorSection
        {
            get
            {
                return _newPlanColorSection;
            }
        }

        /// <summary>
        /// ジグザグセクション
        /// </summary>
        public IcZigzagSection ZigzagSection
        {
            get
            {
                return _zigzagSection;
            }
        }

        /// <summary>
        /// オブジェクトを複製する
        /// </summary>
        /// <returns>複製オブジェクト</returns>
        public override object Clone()
        {
            return new CcGanttChartConfiguration(this);
        }

        /// <summary>
        /// セクションを読み込む
        /// </summary>
        protected override void LoadSection()
        {
            // Sections load in the same fixed order in which they are saved, each reading its
            // values from this configuration.
            _gridSection.Load(this);
            _newPlanColorSection.Load(this);
            _zigzagSection.Load(this);
        }

        /// <summary>
        /// セクションを保存する
        /// </summary>
        protected override void SaveSection()
        {
            // The call order here is the order of the section elements in the written file.
            _gridSection.Save(this);
            _newPlanColorSection.Save(this);
            _zigzagSection.Save(this);
        }

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        private void InitializeInstance()
        {
            _gridSection = new CcGridSection();
            _newPlanColorSection = new CcNewPlanColorSection();
            _zigzagSection = new CcZigzagSection();
        }
        /// <summary>
        /// インスタンスを複製する
        /// </summary>
        /// <param name="source">複製元</param>
        private void CloneInstance(CcGanttChartConfiguration source)
        {
            // Each section is cloned rather than shared, so editing the copy's sections leaves the
            // source unchanged.
            _gridSection = (IcGridSection)source._gridSection.Clone();
            _newPlanColorSection = (IcNewPlanColorSection)source._newPlanColorSection.Clone();
            _zigzagSection = (IcZigzagSection)source._zigzagSection.Clone();
        }

        /// <summary>
        /// インスタンスを終了する
        /// </summary>
        private void TerminateInstance()
        {
            // After dispose the getters return null.
            _gridSection = null;
            _newPlanColorSection = null;
            _zigzagSection = null;
        }
    }
}
