/*
 * Gives typed access to the three configuration objects held in the shared
 * CgConfigurationManager.Global store. Each property looks up its entry under a key from
 * CcConstUtil and casts it on every read, so this class keeps no state and returns whatever entry
 * is stored under that key when it is read.
 */
using ZENRIVAN.General.ComFramework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews;
using ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts;
using ZENRIVAN.Solution.Common.Framework.Configurations.ProjectBinders;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Configurations {

    /// <summary>
    /// 設定関連ユーティリティ
    /// </summary>
    public static class CcConfigurationUtil {

        /// <summary>
        /// プロジェクトバインダ設定情報
        /// </summary>
        public static IcProjectBinderConfiguration ProjectBinder {
            get {
                // The `as` cast returns null instead of throwing when the stored entry is null or
                // is of another type, so callers must check the result before using it.
                return CgConfigurationManager.Global[CcConstUtil.PROJECT_BINDER_CONFIGURATION_KEY] as IcProjectBinderConfiguration;
            }
        }

        /// <summary>
        /// ガントチャート設定情報
        /// </summary>
        public static IcGanttChartConfiguration GanttChart {
            get {
                // This is null when the entry under the gantt chart key is null or is not an
                // IcGanttChartConfiguration.
                return CgConfigurationManager.Global[CcConstUtil.GANTT_CHART_CONFIGURATION_KEY] as IcGanttChartConfiguration;
            }
        }

        /// <summary>
        /// フォルダビュー設定情報
        /// </summary>
        public static IcFolderViewConfiguration FolderView {
            get {
                // This is null when the entry under the folder view key is null or is not an
                // IcFolderViewConfiguration.
                return CgConfigurationManager.Global[CcConstUtil.FOLDER_VIEW_CONFIGURATION_KEY] as IcFolderViewConfiguration;
            }
        }
    }
}
