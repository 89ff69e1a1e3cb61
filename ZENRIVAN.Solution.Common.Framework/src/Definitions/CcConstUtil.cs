/*
 * Collects the fixed values the solution shares: file extensions, dialog and menu texts, names for
 * the parts of binder, project, gantt chart and folder view documents, MVC command keys, gantt
 * chart display limits, and file paths. The path fields are built once, when the type is first
 * initialised, by joining the user data directory from CgInformationManager with fixed sub-paths.
 * C# runs those static initialisers in textual order, so each path field relies on the fields
 * above it. The configuration keys defined here are the keys that CcConfigurationUtil uses to read
 * entries from the global configuration store.
 */
namespace ZENRIVAN.Solution.Common.Framework.Definitions {

    /// <summary>
    /// const members are copied into every assembly that uses them when that assembly is compiled,
    /// so changing one needs those assemblies rebuilt. The static readonly members are read at run
    /// time. __APP_PATH and __USER_DIR are read from the information provider only once, when the
    /// type is initialised, so later changes to the provider are not seen. They must stay above the
    /// fields that join paths onto them, or those fields would see null.
    /// </summary>
    public static class CcConstUtil {

        /// <summary>
        /// アプリケーションパス
        /// </summary>
        private static readonly string __APP_PATH = ZENRIVAN.General.WinFramework.Applications.Informations.CgInformationManager.Global.Provider.ApplicationPath;

        /// <summary>
        /// ユーザーデータパス
        /// </summary>
        private static readonly string __USER_DIR = ZENRIVAN.General.WinFramework.Applications.Informations.CgInformationManager.Global.Provider.UserDataDirectory;

        // *** log *** Beginning ***

        /// <summary>ログファイルの拡張子</summary>
        public const string LOG_EXTENSION = "log";

        /// <summary>
        /// Extensions here are stored without a leading dot, and the dialog filter arrays add "*."
        /// in front themselves. The configuration file paths near the end spell ".config" out
        /// literally, so changing this value does not change those paths.
        /// </summary>
        public const string CONFIGURATION_EXTENSION = "config";

        /// <summary>
        /// This is a bare extension with no dot, like CONFIGURATION_EXTENSION. Nothing in this
        /// class joins it to a path.
        /// </summary>
        public const string CONFIGURATION_BACK_EXTENSION = "bak";

        /// <summary>
        /// The trailing space is part of the value. Text appended to it ends up separated by one
        /// space, so trimming the space would join the words together.
        /// </summary>
        public const string PROJECT_BINDER_CONFIGURATION_NAME = "Project Binder ";

        /// <summary>
        /// CcConfigurationUtil.ProjectBinder uses this key for its lookup. The value equals the
        /// constant's own name, and it differs from the other two configuration keys, so the three
        /// properties index different entries.
        /// </summary>
        public const string PROJECT_BINDER_CONFIGURATION_KEY = "PROJECT_BINDER_CONFIGURATION_KEY";

        /// <summary>
        /// This also ends in a space, unlike GANTT_CHART_DOCUMENT_NAME, which holds the same word
        /// without one.
        /// </summary>
        public const string GANTT_CHART_CONFIGURATION_NAME = "ガントチャート ";

        /// <summary>
        /// This is the key that CcConfigurationUtil.GanttChart reads with. Changing it changes
        /// which entry that property reads from the global store.
        /// </summary>
        public const string GANTT_CHART_CONFIGURATION_KEY = "GANTT_CHART_CONFIGURATION_KEY";

        /// <summary>
        /// This ends in a space, like the other two configuration names, whereas
        /// FOLDER_VIEW_DOCUMENT_NAME has no space.
        /// </summary>
        public const string FOLDER_VIEW_CONFIGURATION_NAME = "フォルダビュー ";

        /// <summary>
        /// This is the key for CcConfigurationUtil.FolderView. It must stay distinct from the
        /// project binder and gantt chart keys, or two properties would read the same entry.
        /// </summary>
        public const string FOLDER_VIEW_CONFIGURATION_KEY = "FOLDER_VIEW_CONFIGURATION_KEY";

        /// <summary>体験版用ページのURL</summary>
        public const string HOMEPAGE_URL = "http://www.vendor.example/ja/";

        /// <summary>体験版用ページのメールアドレス</summary>
        public const string HOMEPAGE_MAIL = "projectbinder@vendor.example";

        /// <summary>体験版の日数</summary>
        public const int TRIAL_PERIOD_DAY = 30;

        /// <summary>体験版ライセンス未登録テキスト</summary>
        public const string TRIAL_UNREGISTERED_TEXT = "ライセンス未登録";

        /// <summary>体験版ライセンス未登録回数</summary>
        public const int TRIAL_UNREGISTERED_COUNT = 3;

        #region GUI表示の定数

        /// <summary>メインウィンドウのキー</summary>
        public const string TAB_KEY_MDI = "TAB_KEY_MDI";

        /// <summary>ストリップ名 ステータスストリップ</summary>
        public const string STRIP_NAME_STATUS = "_ssMain";

        /// <summary>ストリップ名 メニューストリップ</summary>
        public const string STRIP_NAME_MENU = "_msMain";

        /// <summary>ストリップ名 ツールストリップ</summary>
        public const string STRIP_NAME_STANDARD = "_tsStandard";

        /// <summary>
        /// This is plain text with no placeholder and no access-key marker, so it can be shown as
        /// it is, without formatting.
        /// </summary>
        public const string MENU_ITEM_SELECT_TEXT = "選択";

        /// <summary>
        /// {0} is a string.Format placeholder, and the closing quote and the word for "item" follow
        /// it directly. For example, formatting with "プロジェクト" gives "新規 'プロジェクト項目' の追加...".
        /// </summary>
        public const string MENU_ITEM_FILE_ADD_NEW_ITEM_FORMAT = "新規 '{0}項目' の追加...";

        /// <summary>
        /// This follows the same pattern as the "new item" format. Formatting with "ガントチャート" gives
        /// "既存 'ガントチャート項目' の追加...".
        /// </summary>
        public const string MENU_ITEM_FILE_ADD_EXISTING_ITEM_FORMAT = "既存 '{0}項目' の追加...";

        /// <summary>
        /// In Windows Forms menu text, "&amp;" makes the next letter the access key, here A. A
        /// literal ampersand would have to be written as "&amp;&amp;". Because this is a format
        /// string, literal braces would have to be written as "{{" and "}}".
        /// </summary>
        public const string MENU_ITEM_FILE_SAVE_AS_FORMAT = "名前を付けて '{0}' を保存(&A)...";

        /// <summary>
        /// For example, formatting with "バインダ" gives "'バインダ' を閉じる(&amp;C)", with C as the access
        /// key.
        /// </summary>
        public const string MENU_ITEM_FILE_CLOSE_FORMAT = "'{0}' を閉じる(&C)";

        /// <summary>
        /// This uses the same placeholder-and-mnemonic layout as the close item. Formatting with
        /// "プロジェクト" gives "'プロジェクト' の保存(&amp;S)".
        /// </summary>
        public const string MENU_ITEM_FILE_SAVE_FORMAT = "'{0}' の保存(&S)";

        /// <summary>
        /// The tooltip has no access-key marker, and "Ctrl+S" is only display text. Nothing in this
        /// value binds the key combination.
        /// </summary>
        public const string TOOL_ITEM_SAVE_TOOLTIP_FORMAT = "'{0}' の保存 (Ctrl+S)";

        /// <summary>
        /// Despite the TEXT suffix, this holds a {0} placeholder and needs string.Format like the
        /// FORMAT members. The argument is placed directly after the word with no separator, so
        /// formatting with an empty string gives "元に戻す (Ctrl+Z)".
        /// </summary>
        public const string TOOL_ITEM_UNDO_TOOLTIP_TEXT = "元に戻す{0} (Ctrl+Z)";

        /// <summary>
        /// This is laid out the same way as the undo tooltip. Formatting with an empty string gives
        /// "やり直し (Ctrl+Y)".
        /// </summary>
        public const string TOOL_ITEM_REDO_TOOLTIP_TEXT = "やり直し{0} (Ctrl+Y)";

        /// <summary>
        /// This is a fixed status-bar label with no placeholder.
        /// </summary>
        public const string STATUS_ITEM_MESSAGE_TEXT = "コマンド";

        #endregion

        /// <summary>
        /// ドキュメントのルート要素
        /// </summary>
        public const string DOCUMENT_ELEMENT_ROOT = "Document";

        /// <summary>
        /// ドキュメントのヘッダ要素
        /// </summary>
        public const string DOCUMENT_ELEMENT_HEADER = "Header";

        /// <summary>
        /// ドキュメントのデータ要素
        /// </summary>
        public const string DOCUMENT_ELEMENT_DATA = "Data";

        #region バインダ関連

        /// <summary>
        /// バインダドキュメント名
        /// </summary>
        public const string BINDER_DOCUMENT_NAME = "バインダ";

        /// <summary>
        /// バインダドキュメントの拡張子
        /// </summary>
        public const string BINDER_DOCUMENT_EXTENSION = "binder";

        /// <summary>
        /// バインダドキュメントの新規作成ファイルダイアログ項目テキスト
        /// </summary>
        public const string BINDER_DOCUMENT_CREATE_FILE_DIALOG_TEXT = "バインダの新規作成";

        /// <summary>
        /// バインダドキュメントの読込ファイルダイアログ項目テキスト
        /// </summary>
        public const string BINDER_DOCUMENT_LOAD_FILE_DIALOG_TEXT = "バインダを開く";

        /// <summary>
        /// バインダドキュメントの別名保存ファイルダイアログ項目テキスト
        /// </summary>
        public const string BINDER_DOCUMENT_SAVE_FILE_DIALOG_TEXT = "バインダの別名保存";

        /// <summary>
        /// バインダドキュメントのファイルダイアログフィルタ
        /// </summary>
        public static readonly string[] BINDER_DOCUMENT_FILE_DIALOG_FILTER = new string[] { "バインダファイル(*." 
                                                            + BINDER_DOCUMENT_EXTENSION + ")"
                                                            , BINDER_DOCUMENT_EXTENSION };

        /// <summary>
        /// バインダドキュメントのプロジェクト群要素名
        /// </summary>
        public const string BINDER_DOCUMENT_ELEMENT_PROJECTS = "Projects";

        /// <summary>
        /// バインダドキュメントのプロジェクト要素名
        /// </summary>
        public const string BINDER_DOCUMENT_ELEMENT_PROJECT = "Project";

        /// <summary>
        /// バインダドキュメントのプロジェクトパス属性名
        /// </summary>
        public const string BINDER_DOCUMENT_ATTRIBUTE_PROJECT_PATH = "path";

        #endregion

        #region プロジェクト関連

        /// <summary>
        /// プロジェクトドキュメント名
        /// </summary>
        public const string PROJECT_DOCUMENT_NAME = "プロジェクト";

        /// <summary>
        /// プロジェクトドキュメントの拡張子
        /// </summary>
        public const string PROJECT_DOCUMENT_EXTENSION = "project";

        /// <summary>
        /// プロジェクトの新規作成ファイルダイアログ項目テキスト
        /// </summary>
        public const string PROJECT_DOCUMENT_CREATE_FILE_DIALOG_TEXT = "新規プロジェクトの追加";

        /// <summary>
        /// プロジェクトドキュメントの読込ファイルダイアログ項目テキスト
        /// </summary>
        public const string PROJECT_DOCUMENT_LOAD_FILE_DIALOG_TEXT = "既存プロジェクトの追加";

        /// <summary>
        /// プロジェクトドキュメントの別名保存ファイルダイアログ項目テキスト
        /// </summary>
        public const string PROJECT_DOCUMENT_SAVE_FILE_DIALOG_TEXT = "プロジェクトの別名保存";

        /// <summary>
        /// プロジェクトドキュメントのファイルダイアログフィルタ
        /// </summary>
        public static readonly string[] PROJECT_DOCUMENT_FILE_DIALOG_FILTER = new string[] { "プロジェクトファイル(*." 
                                                            + PROJECT_DOCUMENT_EXTENSION + ")"
                                                            , PROJECT_DOCUMENT_EXTENSION };

        /// <summary>
        /// Unlike the const names around them, these fields are neither const nor readonly. Their
        /// values are read at run time, and any assignment to one changes the name seen by every
        /// later reader in the process.
        /// </summary>
        public static string PROJECT_DOCUMENT_ELEMENT_PROPERTY = "Property";
        /// <summary>
        /// The project document uses PascalCase for element names and lower case for attribute
        /// names, the same split used in the binder, gantt chart and folder view names.
        /// </summary>
        public static string PROJECT_DOCUMENT_ELEMENT_NAME = "Name";
        /// <summary>
        /// This is a plain element name with no attribute variant.
        /// </summary>
        public static string PROJECT_DOCUMENT_ELEMENT_DESCRIPTION = "Description";
        /// <summary>
        /// This holds the same string as GANTT_CHART_ELEMENT_START_DATE, but the two are separate
        /// fields, so renaming one leaves the other unchanged.
        /// </summary>
        public static string PROJECT_DOCUMENT_ELEMENT_START_DATE = "StartDate";
        /// <summary>
        /// This matches GANTT_CHART_ELEMENT_END_DATE in value only. The two names can drift apart
        /// if either one is edited.
        /// </summary>
        public static string PROJECT_DOCUMENT_ELEMENT_END_DATE = "EndDate";
        /// <summary>
        /// The plural name pairs with MEMBER below, following the same container-and-child naming
        /// as Items and Item or Holidays and Holiday.
        /// </summary>
        public static string PROJECT_DOCUMENT_ELEMENT_MEMBERS = "Members";
        /// <summary>
        /// Each member entry carries the name and role attributes defined next.
        /// </summary>
        public static string PROJECT_DOCUMENT_ELEMENT_MEMBER = "Member";
        /// <summary>
        /// The same "name" string is also used for WBS names and folder view mounts. Each one is a
        /// separate constant, so changing one does not rename the others.
        /// </summary>
        public static string PROJECT_DOCUMENT_ATTRIBUTE_MEMBER_NAME = "name";
        /// <summary>
        /// This is a lower-case attribute name, like the other attribute names in this class.
        /// </summary>
        public static string PROJECT_DOCUMENT_ATTRIBUTE_MEMBER_ROLE = "role";
        /// <summary>
        /// This is the container name for the holiday entries and pairs with HOLIDAY below.
        /// </summary>
        public static string PROJECT_DOCUMENT_ELEMENT_HOLIDAYS = "Holidays";
        /// <summary>
        /// Each holiday entry is identified by the date attribute that follows.
        /// </summary>
        public static string PROJECT_DOCUMENT_ELEMENT_HOLIDAY = "Holiday";
        /// <summary>
        /// This field holds only the attribute name "date". Nothing in this class fixes the text
        /// format of the date value.
        /// </summary>
        public static string PROJECT_DOCUMENT_ATTRIBUTE_HOLIDAY_DATE = "date";
        /// <summary>
        /// This is the last of the assignable project element names. The const item names follow
        /// below.
        /// </summary>
        public static string PROJECT_DOCUMENT_ELEMENT_MEMO = "Memo";

        /// <summary>
        /// プロジェクトドキュメントの項目群要素名
        /// </summary>
        public const string PROJECT_DOCUMENT_ELEMENT_ITEMS = "Items";

        /// <summary>
        /// プロジェクトドキュメントの項目要素名
        /// </summary>
        public const string PROJECT_DOCUMENT_ELEMENT_ITEM = "Item";

        /// <summary>
        /// プロジェクトのドキュメントのインデックス属性名
        /// </summary>
        public const string PROJECT_DOCUMENT_ATTRIBUTE_ITEM_INDEX_PATH = "index";

        /// <summary>
        /// プロジェクトのドキュメントのID属性名
        /// </summary>
        public const string PROJECT_DOCUMENT_ATTRIBUTE_ITEM_DOCUMENT_ID = "id";

        /// <summary>
        /// プロジェクトのドキュメントのパス属性名
        /// </summary>
        public const string PROJECT_DOCUMENT_ATTRIBUTE_ITEM_DOCUMENT_PATH = "path";

        #endregion

        #region ガントチャート関連

        /// <summary>
        /// ガントチャートドキュメント名
        /// </summary>
        public const string GANTT_CHART_DOCUMENT_NAME = "ガントチャート";

        /// <summary>
        /// ガントチャートドキュメントの拡張子
        /// </summary>
        public const string GANTT_CHART_DOCUMENT_EXTENSION = "gantt";

        /// <summary>
        /// ガントチャートの新規作成ファイルダイアログ項目テキスト
        /// </summary>
        public const string GANTT_CHART_DOCUMENT_CREATE_FILE_DIALOG_TEXT = "新規ガントチャートの追加";

        /// <summary>
        /// ガントチャートドキュメントの読込ファイルダイアログ項目テキスト
        /// </summary>
        public const string GANTT_CHART_DOCUMENT_LOAD_FILE_DIALOG_TEXT = "既存ガントチャートの追加";

        /// <summary>
        /// ガントチャートドキュメントの別名保存ファイルダイアログ項目テキスト
        /// </summary>
        public const string GANTT_CHART_DOCUMENT_SAVE_FILE_DIALOG_TEXT = "ガントチャートの別名保存";

        /// <summary>
        /// ガントチャートドキュメントのファイルダイアログフィルタ
        /// </summary>
        public static readonly string[] GANTT_CHART_DOCUMENT_FILE_DIALOG_FILTER = new string[] { "ガントチャートファイル(*." 
                                                            + GANTT_CHART_DOCUMENT_EXTENSION + ")"
                                                            , GANTT_CHART_DOCUMENT_EXTENSION };

        /// <summary>
        /// ガントチャートドキュメントの外観要素名
        /// </summary>
        public const string GANTT_CHART_ELEMENT_APPEARANCE = "Appearance";

        /// <summary>
        /// ガントチャートドキュメントの表示モード要素名
        /// </summary>
        public const string GANTT_CHART_ELEMENT_DISPLAY_MODE = "DisplayMode";

        /// <summary>
        /// ガントチャートドキュメントの表示期間要素名
        /// </summary>
        public const string GANTT_CHART_ELEMENT_DISPLAY_PERIOD = "DisplayPeriod";

        /// <summary>
        /// ガントチャートドキュメントの開始日要素名
        /// </summary>
        public const string GANTT_CHART_ELEMENT_START_DATE = "StartDate";

        /// <summary>
        /// ガントチャートドキュメントの終了日要素名
        /// </summary>
        public const string GANTT_CHART_ELEMENT_END_DATE = "EndDate";

        /// <summary>
        /// ガントチャートドキュメントの表示開始日要素名
        /// </summary>
        public const string GANTT_CHART_ELEMENT_DISPLAY_START_DATE = "DisplayStartDate";

        /// <summary>
        /// ガントチャートドキュメントのバーモード要素名
        /// </summary>
        public const string GANTT_CHART_ELEMENT_BAR_MODE = "BarMode";

        /// <summary>
        /// ガントチャートドキュメントのジグザグ要素名
        /// </summary>
        public const string GANTT_CHART_ELEMENT_ZIGZAG = "Zigzag";

        /// <summary>
        /// ガントチャートドキュメントのジグザグ日要素名
        /// </summary>
        public const string GANTT_CHART_ELEMENT_ZIGZAG_DATE = "ZigzagDate";

        /// <summary>
        /// ガントチャートドキュメントのカレント要素名
        /// </summary>
        public const string GANTT_CHART_ELEMENT_CURRENT = "Current";

        /// <summary>
        /// ガントチャートドキュメントのタスク群要素名
        /// </summary>
        public const string GANTT_CHART_ELEMENT_TASKS = "Tasks";

        /// <summary>
        /// ガントチャートドキュメントのタスク要素名
        /// </summary>
        public const string GANTT_CHART_ELEMENT_TASK = "Task";

        /// <summary>
        /// ガントチャートドキュメントのタスクの展開状態属性名
        /// </summary>
        public const string GANTT_CHART_ATTRIBUTE_TASK_EXPANDED = "expanded";

        /// <summary>
        /// ガントチャートドキュメントのタスクの表示状態属性名
        /// </summary>
        public const string GANTT_CHART_ATTRIBUTE_TASK_VISIBLED = "visibled";

        /// <summary>
        /// ガントチャートドキュメントのタスクの階層レベル属性名
        /// </summary>
        public const string GANTT_CHART_ATTRIBUTE_TASK_LEVEL = "level";

        /// <summary>
        /// ガントチャートドキュメントのWBS要素名
        /// </summary>
        public const string GANTT_CHART_ELEMENT_WBS = "Wbs";

        /// <summary>
        /// ガントチャートドキュメントのバー要素名
        /// </summary>
        public const string GANTT_CHART_ELEMENT_BAR = "Bar";

        /// <summary>
        /// ガントチャートドキュメントのWBS名称属性名
        /// </summary>
        public const string GANTT_CHART_ATTRIBUTE_WBS_NAME = "name";

        /// <summary>
        /// ガントチャートドキュメントのWBS担当者属性名
        /// </summary>
        public const string GANTT_CHART_ATTRIBUTE_WBS_MEMBER = "member";

        /// <summary>
        /// ガントチャートドキュメントの計画要素名
        /// </summary>
        public const string GANTT_CHART_ELEMENT_PLAN = "Plan";

        /// <summary>
        /// ガントチャートドキュメントの計画タイプ属性名
        /// </summary>
        public const string GANTT_CHART_ATTRIBUTE_PLAN_TYPE = "type";

        /// <summary>
        /// ガントチャートドキュメントの計画開始日属性名
        /// </summary>
        public const string GANTT_CHART_ATTRIBUTE_PLAN_STARTDATE = "startDate";

        /// <summary>
        /// ガントチャートドキュメントの計画終了日属性名
        /// </summary>
        public const string GANTT_CHART_ATTRIBUTE_PLAN_ENDDATE = "endDate";

        /// <summary>
        /// ガントチャートドキュメントの計画線色属性名
        /// </summary>
        public const string GANTT_CHART_ATTRIBUTE_PLAN_NORMAL_LINE_COLOR = "normalLineColor";

        /// <summary>
        /// ガントチャートドキュメントの計画塗色属性名
        /// </summary>
        public const string GANTT_CHART_ATTRIBUTE_PLAN_NORMAL_FILL_COLOR = "normalFillColor";

        /// <summary>
        /// ガントチャートドキュメントの計画線色属性名
        /// </summary>
        public const string GANTT_CHART_ATTRIBUTE_PLAN_GROUP_LINE_COLOR = "groupLineColor";

        /// <summary>
        /// ガントチャートドキュメントの計画塗色属性名
        /// </summary>
        public const string GANTT_CHART_ATTRIBUTE_PLAN_GROUP_FILL_COLOR = "groupFillColor";

        /// <summary>
        /// ガントチャートドキュメントの計画線色属性名
        /// </summary>
        public const string GANTT_CHART_ATTRIBUTE_PLAN_MILESTONE_LINE_COLOR = "milestoneLineColor";

        /// <summary>
        /// ガントチャートドキュメントの計画塗色属性名
        /// </summary>
        public const string GANTT_CHART_ATTRIBUTE_PLAN_MILESTONE_FILL_COLOR = "milestoneFillColor";

        /// <summary>
        /// ガントチャートドキュメントの計画タイプ標準
        /// </summary>
        public static readonly string GANTT_CHART_PLAN_TYPE_NORMAL = "標準計画";

        /// <summary>
        /// ガントチャートドキュメントの計画タイプグループ
        /// </summary>
        public static readonly string GANTT_CHART_PLAN_TYPE_GROUP = "グループ";

        /// <summary>
        /// ガントチャートドキュメントの計画タイプマイルストーン
        /// </summary>
        public static readonly string GANTT_CHART_PLAN_TYPE_MILESTONE = "マイルストーン";

        /// <summary>
        /// ガントチャートドキュメントの進捗要素名
        /// </summary>
        public const string GANTT_CHART_ELEMENT_PROGRESS = "Progress";

        /// <summary>
        /// ガントチャートドキュメントの進捗率属性名
        /// </summary>
        public const string GANTT_CHART_ATTRIBUTE_PROGRESS_RATE = "rate";

        /// <summary>
        /// ガントチャートドキュメントの進捗線色属性名
        /// </summary>
        public const string GANTT_CHART_ATTRIBUTE_PROGRESS_LINE_COLOR = "lineColor";

        /// <summary>
        /// ガントチャートドキュメントの進捗塗色属性名
        /// </summary>
        public const string GANTT_CHART_ATTRIBUTE_PROGRESS_FILL_COLOR = "fillColor";

        /// <summary>
        /// ガントチャートドキュメントの進捗率色属性名
        /// </summary>
        public const string GANTT_CHART_ATTRIBUTE_PROGRESS_RATE_COLOR = "rateColor";

        /// <summary>
        /// ガントチャートドキュメントのリンク群要素名
        /// </summary>
        public const string GANTT_CHART_ELEMENT_LINKS = "Links";

        /// <summary>
        /// ガントチャートドキュメントのリンク要素名
        /// </summary>
        public const string GANTT_CHART_ELEMENT_LINK = "Link";

        /// <summary>
        /// ガントチャートドキュメントのリンクのタスクインデックス属性名
        /// </summary>
        public const string GANTT_CHART_ATTRIBUTE_LINK_TASKINDEX = "taskIndex";

        /// <summary>
        /// ガントチャートドキュメントの線色属性名
        /// </summary>
        public const string GANTT_CHART_ATTRIBUTE_LINK_LINE_COLOR = "linkLineColor";

        #endregion

        #region フォルダビュー関連

        /// <summary>
        /// フォルダビュードキュメント名
        /// </summary>
        public const string FOLDER_VIEW_DOCUMENT_NAME = "フォルダビュー";

        /// <summary>
        /// フォルダビュードキュメントの拡張子
        /// </summary>
        public const string FOLDER_VIEW_DOCUMENT_EXTENSION = "folder";

        /// <summary>
        /// フォルダビュードキュメントのデフォルトパス
        /// </summary>
        public static readonly string FOLDER_VIEW_DOCUMENT_DEFAULT_PATH = ZENRIVAN.General.ComFramework.Files.CgFileUtil.JoinPath(__USER_DIR, @"data\FolderView.folder");

        /// <summary>
        /// フォルダビュードキュメントの新規作成ファイルダイアログ項目テキスト
        /// </summary>
        public const string FOLDER_VIEW_DOCUMENT_CREATE_FILE_DIALOG_TEXT = "フォルダビューの新規作成";

        /// <summary>
        /// フォルダビュードキュメントの読込ファイルダイアログ項目テキスト
        /// </summary>
        public const string FOLDER_VIEW_DOCUMENT_LOAD_FILE_DIALOG_TEXT = "フォルダビューを開く";

        /// <summary>
        /// フォルダビュードキュメントの別名保存ファイルダイアログ項目テキスト
        /// </summary>
        public const string FOLDER_VIEW_DOCUMENT_SAVE_FILE_DIALOG_TEXT = "フォルダビューの別名保存";

        /// <summary>
        /// フォルダビュードキュメントのファイルダイアログフィルタ
        /// </summary>
        public static readonly string[] FOLDER_VIEW_DOCUMENT_FILE_DIALOG_FILTER = new string[] { "フォルダビューファイル(*." 
                                                            + FOLDER_VIEW_DOCUMENT_EXTENSION + ")"
                                                            , FOLDER_VIEW_DOCUMENT_EXTENSION };

        /// <summary>
        /// フォルダビュードキュメントのマウント群要素名
        /// </summary>
        public const string FOLDER_VIEW_DOCUMENT_ELEMENT_MOUNTS = "Mounts";

        /// <summary>
        /// フォルダビュードキュメントのマウント要素名
        /// </summary>
        public const string FOLDER_VIEW_DOCUMENT_ELEMENT_MOUNT = "Mount";

        /// <summary>
        /// フォルダビュードキュメントのマウント名称属性名
        /// </summary>
        public const string FOLDER_VIEW_DOCUMENT_ATTRIBUTE_MOUNT_NAME = "name";

        /// <summary>
        /// フォルダビュードキュメントのマウントパス属性名
        /// </summary>
        public const string FOLDER_VIEW_DOCUMENT_ATTRIBUTE_MOUNT_PATH = "path";

        #endregion

        #region MVCコマンド系

        #region MDIメインフォームコマンドキー

        /// <summary>
        /// フォームクローズのコマンドキー
        /// </summary>
        public const string MDI_MAIN_COMMAND_FORM_CLOSING = "MDI_MAIN_COMMAND_FORM_CLOSING";

        #endregion

        #region パレット系コマンドキー

        /// <summary>
        /// ノード選択変更のコマンドキー
        /// </summary>
        public const string PALETTE_COMMAND_KEY_SELECTED_NODE_CHANGE = "PALETTE_COMMAND_KEY_SELECTED_NODE_CHANGE";

        /// <summary>
        /// ファイル項目フォーム表示のコマンドキー
        /// </summary>
        public const string PALETTE_COMMAND_KEY_SHOW_FILE_ITEM_FORM = "PALETTE_COMMAND_KEY_SHOW_FILE_ITEM_FORM";

        /// <summary>
        /// 編集終了のコマンドキー
        /// </summary>
        public const string PALETTE_COMMAND_KEY_END_RENAME = "PALETTE_COMMAND_KEY_END_RENAME";

        #endregion

        #region ガントチャートコマンドキー

        /// <summary>
        /// WBSのセル値変更のコマンドキー
        /// </summary>
        public const string GANTT_CHART_COMMAND_KEY_CHANGE_WBS_CELL_VALUE = "GANTT_CHART_COMMAND_KEY_CHANGE_CELL_VALUE";

        /// <summary>
        /// 計画移動のコマンドキー
        /// </summary>
        public const string GANTT_CHART_COMMAND_KEY_MOVE_PLAN = "GANTT_CHART_COMMAND_KEY_MOVE_PLAN";

        /// <summary>
        /// 計画リサイズのコマンドキー
        /// </summary>
        public const string GANTT_CHART_COMMAND_KEY_RESIZE_PLAN_LEFT = "GANTT_CHART_COMMAND_KEY_RESIZE_PLAN_LEFT";

        /// <summary>
        /// 計画リサイズのコマンドキー
        /// </summary>
        public const string GANTT_CHART_COMMAND_KEY_RESIZE_PLAN_RIGHT = "GANTT_CHART_COMMAND_KEY_RESIZE_PLAN_RIGHT";

        /// <summary>
        /// 進捗リサイズのコマンドキー
        /// </summary>
        public const string GANTT_CHART_COMMAND_KEY_RESIZE_PROGRESS = "GANTT_CHART_COMMAND_KEY_RESIZE_PROGRESS";

        /// <summary>
        /// リンク追加のコマンドキー
        /// </summary>
        public const string GANTT_CHART_COMMAND_KEY_ADD_LINK = "GANTT_CHART_COMMAND_KEY_ADD_LINK";

        /// <summary>
        /// タスク展開のコマンドキー
        /// </summary>
        public const string GANTT_CHART_COMMAND_KEY_EXPAND_TASK = "GANTT_CHART_COMMAND_KEY_EXPAND_TASK";

        #endregion

        #region フォルダビューコマンドキー

        /// <summary>
        /// マウントドロップのコマンドキー
        /// </summary>
        public const string FOLDER_VIEW_COMMAND_KEY_DROP_MOUNT = "FOLDER_VIEW_COMMAND_KEY_DROP_MOUNT";

        /// <summary>
        /// マウントリネームのコマンドキー
        /// </summary>
        public const string FOLDER_VIEW_COMMAND_KEY_RENAME_MOUNT = "FOLDER_VIEW_COMMAND_KEY_RENAME_MOUNT";

        #endregion

        #endregion

        #region ガントチャート関連定数

        /// <summary>
        /// ガントチャートの現在日以前の月
        /// </summary>
        public const int GANTT_CHART_DEFAULT_NEW_GRID_BEFORE_MONTH = 1;

        /// <summary>
        /// ガントチャートのグリッド規定月数
        /// </summary>
        public const int GANTT_CHART_DEFAULT_NEW_GRID_PERIOD_MONTH = 13;

        /// <summary>
        /// ガントチャートのグリッド最大月数
        /// </summary>
        public const int GANTT_CHART_MAX_GRID_PERIOD_MONTH = 36;

        /// <summary>
        /// ガントチャートのグリッド最大年数
        /// </summary>
        public const int GANTT_CHART_MAX_GRID_PERIOD_YEAR = 3;

        /// <summary>
        /// ガントチャートの初期一覧画面の最小表示期間
        /// </summary>
        public const int GANTT_CHART_MIN_DISPLAY_PERIOD = 1;

        /// <summary>
        /// ガントチャートの初期一覧画面の最大表示期間
        /// </summary>
        public const int GANTT_CHART_MAX_DISPLAY_PERIOD = 70;

        /// <summary>
        /// ガントチャートの初期一覧画面の表示期間のデフォルト値
        /// </summary>
        public const int GANTT_CHART_DEFAULT_DISPLAY_PERIOD = GANTT_CHART_MAX_DISPLAY_PERIOD / 2;

        /// <summary>
        /// ガントチャートの1画面あたり表示できる最小の日数
        /// </summary>
        public const int GANTT_CHART_MIN_DAY_PER_PAGE = 1;

        /// <summary>
        /// ガントチャートの1画面あたり表示できる最大の日数
        /// </summary>
        public const int GANTT_CHART_MAX_DAY_PER_PAGE = 70;

        /// <summary>
        /// ガントチャートの1画面あたり表示できる日数
        /// </summary>
        public const int GANTT_CHART_DEFAULT_DAY_PER_PAGE = 7 * 6;

        /// <summary>
        /// ガントチャートの1画面あたり表示できる最小のタスク数
        /// </summary>
        public const int GANTT_CHART_MIN_TASK_PER_PAGE = 1;

        /// <summary>
        /// ガントチャートの1画面あたり表示できる最大のタスク数
        /// </summary>
        public const int GANTT_CHART_MAX_TASK_PER_PAGE = 60;

        /// <summary>
        /// ガントチャートの1画面あたり表示できるタスク数
        /// </summary>
        public const int GANTT_CHART_DEFAULT_TASK_PER_PAGE = 35;

        /// <summary>
        /// ガントチャートの初期画面開始日（時刻は常に0時0分0秒0ミリ秒）
        /// </summary>
        public static readonly System.DateTime GANTT_CHART_MIN_START_DATE = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);

        /// <summary>
        /// ガントチャートの終了日（時刻は0時0分0秒0ミリ秒）
        /// </summary>
        public static readonly System.DateTime GANTT_CHART_MAX_END_DATE = new System.DateTime(2999, 12, 31, 0, 0, 0, 0);

        #endregion


        #region 共有データ定数

        /// <summary>エンコーディング</summary>
        public static readonly System.Text.Encoding ENCODE = System.Text.Encoding.UTF8;

        // *** log ***

        /// <summary>ログファイル出力ディレクトリ</summary>
        public static readonly string LOG_DIR = ZENRIVAN.General.ComFramework.Files.CgFileUtil.JoinPath(__USER_DIR, "logs");

        /// <summary>ログファイルパス</summary>
        public static readonly string LOG_PATH = ZENRIVAN.General.ComFramework.Files.CgFileUtil.JoinPath(LOG_DIR, "log.log");

        /// <summary>ログ出力レベル</summary>
        public static readonly ZENRIVAN.General.ComFramework.Loggers.EgLogLevel LOG_LEVEL = ZENRIVAN.General.ComFramework.Loggers.EgLogLevel.Error;

        /// <summary>ログ登録キー</summary>
        public static readonly string LOG_KEY = __APP_PATH;

        /// <summary>設定規定ディレクトリ</summary>
        public static readonly string CONFIGURATION_DIR = ZENRIVAN.General.ComFramework.Files.CgFileUtil.JoinPath(__USER_DIR, "configs");

        /// <summary>プロジェクトバインダ設定ファイル</summary>
        public static readonly string PROJECT_BINDER_CONFIGURATION_PATH = ZENRIVAN.General.ComFramework.Files.CgFileUtil.JoinPath(CONFIGURATION_DIR, "ProjectBinder.config");

        /// <summary>ガントチャート設定ファイル</summary>
        public static readonly string GANTT_CHART_CONFIGURATION_PATH = ZENRIVAN.General.ComFramework.Files.CgFileUtil.JoinPath(CONFIGURATION_DIR, "GanttChart.config");

        /// <summary>フォルダビュー設定ファイル</summary>
        public static readonly string FOLDER_VIEW_CONFIGURATION_PATH = ZENRIVAN.General.ComFramework.Files.CgFileUtil.JoinPath(CONFIGURATION_DIR, "FolderView.config");

        /// <summary>体験版の色をグレーに</summary>
        public static readonly System.Drawing.Color TRIAL_UNREGISTERED_COLOR = System.Drawing.Color.FromArgb(180, 180, 180);

        #endregion
    }
}
