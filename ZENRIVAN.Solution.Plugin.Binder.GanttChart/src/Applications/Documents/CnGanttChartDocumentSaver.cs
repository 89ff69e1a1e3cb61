/*
 * Saves a Gantt chart document as indented XML. Save opens the writer, starts the Document root,
 * writes the common header, then writes a Data element holding Appearance and then Current.
 * Current holds Tasks, one Task per task, each containing Wbs and a Bar with its Plan, Progress
 * and Links. Every method opens its element, writes values and closes it again, so the call order
 * of the Write methods is the nesting of the file. Dates are formatted by CgDateTimeUtil as
 * YYYYMMDD, colours by CgColorUtil, and enums, flags and numbers by Convert.ToString. Progress is
 * reported once for each task written.
 */
using System;
using System.Xml;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinFramework.Definitions;
using ZENRIVAN.General.WinFramework.Applications.Forms;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Drawings.Shapes;

using ZENRIVAN.Solution.Common.Framework.Definitions;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents;

using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.Bars;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents {
    // ===================================================
    // - Enumerations
    // ===================================================

    // ===================================================
    // - Structures
    // ===================================================

    // ===================================================
    // - Interfaces
    // ===================================================

    // ===================================================
    // - Attributes
    // ===================================================

    // ===================================================
    // - Classes
    // ===================================================

    /// <summary>
    /// ドキュメント保存品クラス
    /// </summary>
    public class CnGanttChartDocumentSaver : AcDocumentSaver {

        // ===================================================
        // - Constants
        // ===================================================
        private const string DOCUMENT_NAME = "ガントチャート";
        /// <summary>
        /// Returned by FileDialogText for the save-as file dialog.
        /// </summary>
        private const string MENU_TEXT_SAVE_AS = "ガントチャートの別名保存";

        /// <summary>
        /// The tags for Data, Appearance and its settings, Current, Tasks and Links are written as
        /// child elements.
        /// </summary>
        private const string TAG_NAME_DATA = "Data";

        private const string TAG_NAME_APPEARANCE = "Appearance";
        private const string TAG_NAME_APPEARANCE_DISPLAY_MODE = "DisplayMode";
        private const string TAG_NAME_APPEARANCE_DISPLAY_PERIOD = "DisplayPeriod";
        private const string TAG_NAME_APPEARANCE_START_DATE = "StartDate";
        private const string TAG_NAME_APPEARANCE_END_DATE = "EndDate";
        private const string TAG_NAME_APPEARANCE_DISPLAY_START_DATE = "DisplayStartDate";
        private const string TAG_NAME_APPEARANCE_BAR_MODE = "BarMode";
        private const string TAG_NAME_ZIGZAG = "Zigzag";
        private const string TAG_NAME_ZIGZAG_DATE = "ZigzagDate";

        private const string TAG_NAME_CURRENT = "Current";
        private const string TAG_NAME_TASKS = "Tasks";
        private const string TAG_NAME_TASK = "Task";
        /// <summary>
        /// These lower-case names become XML attributes of their element, unlike the Appearance
        /// settings, which are written as separate child elements.
        /// </summary>
        private const string TAG_NAME_TASK_EXPANDED = "expanded";
        private const string TAG_NAME_TASK_VISIBLED = "visibled";
        private const string TAG_NAME_TASK_LEVEL = "level";

        private const string TAG_NAME_WBS = "Wbs";
        private const string TAG_NAME_WBS_NAME = "name";
        private const string TAG_NAME_WBS_MEMBER = "member";

        private const string TAG_NAME_BAR = "Bar";

        private const string TAG_NAME_PLAN = "Plan";
        private const string TAG_NAME_PLAN_TYPE = "type";
        private const string TAG_NAME_PLAN_START_DATE = "startDate";
        private const string TAG_NAME_PLAN_END_DATE = "endDate";
        private const string TAG_NAME_PLAN_NORMAL_LINE_COLOR = "normalLineColor";
        private const string TAG_NAME_PLAN_NORMAL_FILL_COLOR = "normalFillColor";
        private const string TAG_NAME_PLAN_GROUP_LINE_COLOR = "groupLineColor";
        private const string TAG_NAME_PLAN_GROUP_FILL_COLOR = "groupFillColor";
        private const string TAG_NAME_PLAN_MILESTONE_LINE_COLOR = "milestoneLineColor";
        private const string TAG_NAME_PLAN_MILESTONE_FILL_COLOR = "milestoneFillColor";

        private const string TAG_NAME_PROGRESS = "Progress";
        private const string TAG_NAME_PROGRESS_RATE = "rate";
        private const string TAG_NAME_PROGRESS_LINE_COLOR = "lineColor";
        private const string TAG_NAME_PROGRESS_FILL_COLOR = "fillColor";
        private const string TAG_NAME_PROGRESS_RATE_COLOR = "rateColor";

        private const string TAG_NAME_LINKS = "Links";
        private const string TAG_NAME_LINK = "Link";
        private const string TAG_NAME_LINK_TASK_INDEX = "taskIndex";
        /// <summary>
        /// This is an attribute of each Link element, next to taskIndex.
        /// </summary>
        private const string TAG_NAME_LINK_LINE_COLOR = "linkLineColor";

        // ===================================================
        // - Constructors and Destructor
        // ===================================================
        #region コンストラクタ／デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CnGanttChartDocumentSaver() {
            // インスタンスの初期化
            this.InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CnGanttChartDocumentSaver() {
            // Disposeメソッドを呼ぶ
            base.Dispose(false);
        }

        /// <summary>
        /// リソースを解放
        /// </summary>
        protected override void DisposeCore(bool disposing) {
            if (disposing == true) {
                // インスタンスの終了(明示的なDispose呼出し時)
                TerminateInstance();
            }
            base.DisposeCore(disposing);
        }
        #endregion

        // ===================================================
        // - Properties
        // ===================================================
        protected override string Name {
            // Returns the fixed document name constant.
            get { return DOCUMENT_NAME; }
        }

        protected override string FileDialogText {
            get { return MENU_TEXT_SAVE_AS; }
        }

        /// <summary>
        /// ドキュメント
        /// </summary>
        private InGanttChartDocument Document {
            // Narrows the base document to the Gantt chart document whose Appearance and Current
            // are written below.
            get { return (InGanttChartDocument) base.Document; }
        }

        // ===================================================
        // - Methods
        // ===================================================

        /// <summary>
        /// 拡張子を登録します。
        /// </summary>
        protected override void RegistExtensions() {
            // Items 0 and 1 of the shared filter array are passed as the two arguments that
            // register the saver's file extension.
            base.AddExtension(CcConstUtil.GANTT_CHART_DOCUMENT_FILE_DIALOG_FILTER[0],
                              CcConstUtil.GANTT_CHART_DOCUMENT_FILE_DIALOG_FILTER[1]);
        }

        #region ドキュメントファイル保存処理（Save()）

        /// <summary>
        /// ドキュメントファイル保存処理
        /// </summary>
        protected override IcDocumentHeader SaveDocumentFile() {

            // The writer must be opened before the root is started and closed only after the root
            // is ended. Every write in this class happens between those two calls.
            base.XmlWriter.Open(Formatting.Indented, 2);

            // ＸＭＬ保存（ルート開始）
            base.XmlWriter.WriteStartRoot("Document");

            // ドキュメント共通ヘッダ情報
            IcDocumentHeader header = base.HeaderOperator.WriteHeader(EcDocumentId.GanttChart);

            // ドキュメントファイル情報
            WriteData();

            // ＸＭＬ保存（ルート終了）
            base.XmlWriter.WriteEndRoot();

            // ＸＭＬファイルクローズ
            base.XmlWriter.Close();

            // The header is written before the Data element, so it comes first inside the root.
            // The header object is returned to the base class's save logic.
            return header;
        }
        #endregion

        /// <summary>
        /// インスタンスの初期化
        /// </summary>
        private void InitializeInstance() {
            // no stuffs
        }

        /// <summary>
        /// インスタンスの終了(InitializeInstance()内で初期化したものを終了する)
        /// </summary>
        private void TerminateInstance() {
            // no stuffs
        }

        /// <summary>
        /// データを出力
        /// </summary>
        private void WriteData() {
            string name = null;

            name = TAG_NAME_DATA;
            // Appearance is written first and Current second, so Data always has these two
            // children in that order.
            base.XmlWriter.WriteStartElement(name);

            // 表示に関する情報
            WriteAppearance(Document.Appearance);

            // 現状に関する情報
            WriteCurrent(Document.Current);

            base.XmlWriter.WriteEndElement();
        }

        #region 表示に関する情報

        /// <summary>
        /// 表示に関する情報を出力
        /// </summary>
        private void WriteAppearance(InAppearance appearance) {
            // The eight Appearance settings become child elements in a fixed order: display mode,
            // period, start, end, display start, bar mode, zigzag flag and zigzag date.
            InAppearance i = appearance;
            string name = null;
            string value = null;

            name = TAG_NAME_APPEARANCE;
            base.XmlWriter.WriteStartElement(name);

            // 表示形式
            name = TAG_NAME_APPEARANCE_DISPLAY_MODE;
            // Convert.ToString on an enum value writes the member's name.
            value = Convert.ToString(i.DisplayMode);
            base.XmlWriter.WriteElement(name, value);

            // 表示期間
            name = TAG_NAME_APPEARANCE_DISPLAY_PERIOD;
            value = Convert.ToString(i.DisplayPeriod);
            base.XmlWriter.WriteElement(name, value);

            // 基準開始日
            name = TAG_NAME_APPEARANCE_START_DATE;
            // All dates in this file use the same YYYYMMDD format, both here and in the plan
            // attributes.
            value = CgDateTimeUtil.ToString(i.StartDate, EgDateTimeFormat.YYYYMMDD);
            base.XmlWriter.WriteElement(name, value);

            // 基準終了日
            name = TAG_NAME_APPEARANCE_END_DATE;
            value = CgDateTimeUtil.ToString(i.EndDate, EgDateTimeFormat.YYYYMMDD);
            base.XmlWriter.WriteElement(name, value);

            // 表示開始日
            name = TAG_NAME_APPEARANCE_DISPLAY_START_DATE;
            value = CgDateTimeUtil.ToString(i.DisplayStartDate, EgDateTimeFormat.YYYYMMDD);
            base.XmlWriter.WriteElement(name, value);

            // バー形式
            name = TAG_NAME_APPEARANCE_BAR_MODE;
            value = Convert.ToString(i.BarMode);
            base.XmlWriter.WriteElement(name, value);

            // 波線表示
            name = TAG_NAME_ZIGZAG;
            value = Convert.ToString(i.IsZigzag);
            // A bool is written as True or False.
            base.XmlWriter.WriteElement(name, value);

            // 波線日付
            name = TAG_NAME_ZIGZAG_DATE;
            value = CgDateTimeUtil.ToString(i.ZigzagDate, EgDateTimeFormat.YYYYMMDD);
            base.XmlWriter.WriteElement(name, value);

            base.XmlWriter.WriteEndElement();
        }
        #endregion

        #region 現状に関する情報

        /// <summary>
        /// 現状に関する情報を出力
        /// </summary>
        private void WriteCurrent(InCurrent current) {
            string name = null;

            name = TAG_NAME_CURRENT;
            // Only the task collection is written under Current.
            base.XmlWriter.WriteStartElement(name);

            // 工程表の実データ(工程表の実データ集合)
            WriteTasks(current.Tasks);

            base.XmlWriter.WriteEndElement();
        }

        /// <summary>
        /// 工程表の実データ(工程表の実データ集合)を出力
        /// </summary>
        private void WriteTasks(InTaskCollection tasks) {
            string name = null;

            name = TAG_NAME_TASKS;
            base.XmlWriter.WriteStartElement(name);

            // The count is read once. Each task raises progress with GetProgress(0, count, index +
            // 1). For example, with 4 tasks the calls after each task pass 1, 2, 3 and then 4
            // against 4.
            int count = tasks.Count;

            // An empty collection still writes an empty Tasks element, and progress is not updated
            // at all.
            for (int index = 0; index < count; index++) {

                // 工程表のへの作業情報出力
                WriteTask(tasks[index]);

                // 進捗情報
                base.UpdateProgress(base.GetProgress(0, count, index + 1));
            }

            base.XmlWriter.WriteEndElement();
        }

        /// <summary>
        /// 工程表のへの作業情報を出力
        /// </summary>
        private void WriteTask(InTask task) {
            string name = null;
            string value = null;

            name = TAG_NAME_TASK;
            // The three attributes are written before the Wbs and Bar child elements are started,
            // so they attach to Task.
            base.XmlWriter.WriteStartElement(name);

            // 展開状態
            name = TAG_NAME_TASK_EXPANDED;
            value = Convert.ToString(task.IsExpanded);
            base.XmlWriter.WriteAttribute(name, value);

            // 表示状態
            name = TAG_NAME_TASK_VISIBLED;
            value = Convert.ToString(task.IsVisibled);
            base.XmlWriter.WriteAttribute(name, value);

            // 階層
            name = TAG_NAME_TASK_LEVEL;
            value = Convert.ToString(task.Level);
            // The level is written as a number. It records the task's place in the hierarchy only
            // as this attribute, not through XML nesting, so every Task sits side by side under
            // Tasks.
            base.XmlWriter.WriteAttribute(name, value);

            // WBSグリッド
            WriteWbs(task.Wbs);

            // バーグリッド
            WriteBar(task.Bar);

            base.XmlWriter.WriteEndElement();
        }

        /// <summary>
        /// WBSグリッドを出力
        /// </summary>
        private void WriteWbs(UIs.Gantts.WbsGrids.Wbses.InWbs wbs) {
            string name = null;
            string value = null;

            name = TAG_NAME_WBS;
            base.XmlWriter.WriteStartElement(name);

            // 工事名
            name = TAG_NAME_WBS_NAME;
            // The name and member strings are written as they are, as attributes of Wbs.
            value = wbs.Name;
            base.XmlWriter.WriteAttribute(name, value);

            // 必要人数
            name = TAG_NAME_WBS_MEMBER;
            value = wbs.Member;
            base.XmlWriter.WriteAttribute(name, value);

            base.XmlWriter.WriteEndElement();
        }

        /// <summary>
        /// バーグリッドを出力
        /// </summary>
        private void WriteBar(UIs.Gantts.BarGrids.Bars.InBar bar) {
            string name = null;

            name = TAG_NAME_BAR;
            // Bar holds only the Plan element.
            base.XmlWriter.WriteStartElement(name);

            // 計画
            WritePlan(bar.Plan);

            base.XmlWriter.WriteEndElement();
        }

        /// <summary>
        /// 計画を出力
        /// </summary>
        private void WritePlan(UIs.Gantts.BarGrids.BarShapes.InPlan plan) {
            string name = null;
            string value = null;

            name = TAG_NAME_PLAN;
            // The plan's type, dates and six colours are written as attributes first. Progress and
            // Links are written afterwards as child elements.
            base.XmlWriter.WriteStartElement(name);

            // 計画ﾀｲﾌﾟ
            name = TAG_NAME_PLAN_TYPE;
            value = Convert.ToString(plan.PlanType);
            base.XmlWriter.WriteAttribute(name, value);

            // 計画開始日
            name = TAG_NAME_PLAN_START_DATE;
            value = CgDateTimeUtil.ToString(plan.StartDate, EgDateTimeFormat.YYYYMMDD);
            base.XmlWriter.WriteAttribute(name, value);

            // 計画終了日
            name = TAG_NAME_PLAN_END_DATE;
            value = CgDateTimeUtil.ToString(plan.EndDate, EgDateTimeFormat.YYYYMMDD);
            base.XmlWriter.WriteAttribute(name, value);

            // 線色：通常
            name = TAG_NAME_PLAN_NORMAL_LINE_COLOR;
            // Each of the line and fill colour pairs for the normal, group and milestone styles is
            // formatted the same way with CgColorUtil.ToString.
            value = CgColorUtil.ToString(plan.NormalLineColor);
            base.XmlWriter.WriteAttribute(name, value);

            // 塗色：通常
            name = TAG_NAME_PLAN_NORMAL_FILL_COLOR;
            value = CgColorUtil.ToString(plan.NormalFillColor);
            base.XmlWriter.WriteAttribute(name, value);

            // 線色：グループ化
            name = TAG_NAME_PLAN_GROUP_LINE_COLOR;
            value = CgColorUtil.ToString(plan.GroupLineColor);
            base.XmlWriter.WriteAttribute(name, value);

            // 塗色：グループ化
            name = TAG_NAME_PLAN_GROUP_FILL_COLOR;
            value = CgColorUtil.ToString(plan.GroupFillColor);
            base.XmlWriter.WriteAttribute(name, value);

            // 線色：マイルストーン
            name = TAG_NAME_PLAN_MILESTONE_LINE_COLOR;
            value = CgColorUtil.ToString(plan.MilestoneLineColor);
            base.XmlWriter.WriteAttribute(name, value);

            // 塗色：マイルストーン
            name = TAG_NAME_PLAN_MILESTONE_FILL_COLOR;
            value = CgColorUtil.ToString(plan.MilestoneFillColor);
            base.XmlWriter.WriteAttribute(name, value);

            // 進捗
            WriteProgress(plan.Progress);

            // リンク線
            WriteLinks(plan.Links);

            base.XmlWriter.WriteEndElement();
        }

        /// <summary>
        /// 進捗を出力
        /// </summary>
        private void WriteProgress(UIs.Gantts.BarGrids.BarShapes.InProgress progress) {
            string name = null;
            string value = null;

            name = TAG_NAME_PROGRESS;
            base.XmlWriter.WriteStartElement(name);

            // 進捗率
            name = TAG_NAME_PROGRESS_RATE;
            // The rate is converted with Convert.ToString, and the three colours that follow use
            // CgColorUtil.
            value = Convert.ToString(progress.Rate);
            base.XmlWriter.WriteAttribute(name, value);

            // 線色：通常
            name = TAG_NAME_PROGRESS_LINE_COLOR;
            value = CgColorUtil.ToString(progress.LineColor);
            base.XmlWriter.WriteAttribute(name, value);

            // 塗色：通常
            name = TAG_NAME_PROGRESS_FILL_COLOR;
            value = CgColorUtil.ToString(progress.FillColor);
            base.XmlWriter.WriteAttribute(name, value);

            // 進捗色
            name = TAG_NAME_PROGRESS_RATE_COLOR;
            value = CgColorUtil.ToString(progress.RateColor);
            base.XmlWriter.WriteAttribute(name, value);

            base.XmlWriter.WriteEndElement();
        }

        /// <summary>
        /// リンク線を出力
        /// </summary>
        private void WriteLinks(UIs.Gantts.BarGrids.BarShapes.InLinkCollection links) {
            string name = null;

            name = TAG_NAME_LINKS;
            base.XmlWriter.WriteStartElement(name);

            // A plan with no links still gets an empty Links element.
            int count = links.Count;

            for (int index = 0; index < count; index++) {
                // リンク線情報
                WriteLink(links[index]);
            }

            base.XmlWriter.WriteEndElement();
        }

        /// <summary>
        /// リンク線情報を出力
        /// </summary>
        private void WriteLink(UIs.Gantts.BarGrids.BarShapes.InLink link) {
            string name = null;
            string value = null;

            name = TAG_NAME_LINK;
            base.XmlWriter.WriteStartElement(name);

            // 作業位置
            name = TAG_NAME_LINK_TASK_INDEX;
            // The link's task index is written as a number, with its line colour beside it.
            value = Convert.ToString(link.TaskIndex);
            base.XmlWriter.WriteAttribute(name, value);

            // 線色
            name = TAG_NAME_LINK_LINE_COLOR;
            value = CgColorUtil.ToString(link.LineColor);
            base.XmlWriter.WriteAttribute(name, value);

            base.XmlWriter.WriteEndElement();
        }
        #endregion
    }
}
