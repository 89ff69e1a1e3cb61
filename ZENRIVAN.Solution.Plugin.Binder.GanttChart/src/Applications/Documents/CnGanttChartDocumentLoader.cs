/*
 * Reads a Gantt chart document file into a new CnGanttChartDocument. LoadDocumentFile runs the
 * header, appearance, task-list and validation steps in order, and each step runs only if the one
 * before it succeeded. Every step works through the base XmlOperator, using XPath under
 * /Document/Data. Tasks are loaded depth-first: task, then Wbs, Bar, Plan, Progress and Links. Any
 * missing required node or out-of-range value stops the load with false, and the half-built
 * document is then disposed and null is returned.
 */
#pragma warning disable 1591

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents
{
    using System;
    using System.Drawing;
    using System.Xml;

    using ZENRIVAN.General.WinFramework.Applications;
    using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
    using ZENRIVAN.Solution.Common.Framework.Configurations;
    using ZENRIVAN.Solution.Common.Framework.Definitions;
    using ZENRIVAN.General.ComFramework.Utils;

    /// <summary>
    /// Supplies the dialog name, the dialog title and the file extension to the AcDocumentLoader
    /// base, and turns the XML into the plugin's document model.
    /// </summary>
    public class CnGanttChartDocumentLoader : AcDocumentLoader
    {
        public CnGanttChartDocumentLoader()
        {
            this.InitializeInstance();
        }

        ~CnGanttChartDocumentLoader()
        {
            this.Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        protected override string Name
        {
            get
            {
                return "ガントチャート";
            }
        }

        protected override string FileDialogText
        {
            get
            {
                return "既存ガントチャートの追加";
            }
        }

        protected override void RegistExtensions ()
        {
            base.AddExtension(
                CcConstUtil.GANTT_CHART_DOCUMENT_FILE_DIALOG_FILTER[0],
                CcConstUtil.GANTT_CHART_DOCUMENT_FILE_DIALOG_FILTER[1]);
        }

        /// <summary>
        /// Returns the loaded document or null. Appearance and Current are taken from the new
        /// document before loading begins, so each step fills the document's own objects in place
        /// rather than building separate copies.
        /// </summary>
        protected override ZENRIVAN.Solution.Common.Framework.Applications.Documents.IcDocument LoadDocumentFile ()
        {
            InGanttChartDocument document = new CnGanttChartDocument();
            InAppearance appearance = document.Appearance;
            InCurrent current = document.Current;

            bool success = base.LoadHeader(document);
            if (success)
            {
                success = this.LoadAppearance(appearance);
            }
            if (success)
            {
                success = this.LoadCurrent(current);
            }
            if (success)
            {
                // Validation runs only after every task is loaded, because a link's TaskIndex can
                // only be checked against the final task count. The plan dates are checked against
                // the StartDate and EndDate that LoadAppearance has just set.
                success = this.ValidateCurrent(appearance.StartDate, appearance.EndDate, current);
            }

            // On any failure the partly filled document is disposed, and callers get null instead
            // of a half-loaded document.
            if (!success)
            {
                document.Dispose();
                document = null;
            }
        
            return document;
        }

        private void InitializeInstance ()
        {
        }

        private void TerminateInstance ()
        {
        }

        #region Private Methods / Load

        private bool LoadAppearance(InAppearance appearance)
        {
            InAppearance target = appearance;
            string element = null;
            string xpath = null;
            string value = null;

            // 表示方式
            element = "DisplayMode";
            xpath = this.GetAppearanceElementTextXPath(element);
            value = base.XmlOperator.GetValue(xpath);
            // A missing or unparsable mode becomes EnDisplayMode.Day rather than failing the load.
            target.DisplayMode = CgConvertUtil.ToEnum<ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents.EnDisplayMode>(
                value, ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents.EnDisplayMode.Day);

            // 表示日数
            element = "DisplayPeriod";
            xpath = this.GetAppearanceElementTextXPath(element);
            value = base.XmlOperator.GetValue(xpath);
            int displayPeriod = CgConvertUtil.ToInt(value, 0);
            // Zero and negative periods are rejected. An unparsable value also fails here, because
            // it converts to the fallback 0.
            if (displayPeriod <= 0)
            {
                return false;
            }
            target.DisplayPeriod = displayPeriod;

            // 開始日
            element = "StartDate";
            xpath = this.GetAppearanceElementTextXPath(element);
            value = base.XmlOperator.GetValue(xpath);
            DateTime startDate = CgConvertUtil.ToDateTime(value, DateTime.MinValue);
            // DateTime.MinValue is the fallback, so it marks a missing or bad date. A file that
            // actually stores MinValue is rejected as well.
            if (startDate == DateTime.MinValue)
            {
                return false;
            }
            target.StartDate = startDate;

            // 終了日
            element = "EndDate";
            xpath = this.GetAppearanceElementTextXPath(element);
            value = base.XmlOperator.GetValue(xpath);
            DateTime endDate = CgConvertUtil.ToDateTime(value, DateTime.MinValue);
            if (endDate == DateTime.MinValue)
            {
                return false;
            }
            target.EndDate = endDate;
            // TimeSpan.Days is truncated toward zero. An EndDate less than one whole day before
            // StartDate gives Days 0 and passes; only a gap of a full day or more gives a negative
            // value.
            TimeSpan timeSpan = target.EndDate.Subtract(target.StartDate);
            if (timeSpan.Days < 0)
            {
                return false;
            }

            // 表示開始日
            element = "DisplayStartDate";
            xpath = this.GetAppearanceElementTextXPath(element);
            value = base.XmlOperator.GetValue(xpath);
            DateTime displayStartDate = CgConvertUtil.ToDateTime(value, DateTime.MinValue);
            // DisplayStartDate must lie within StartDate..EndDate, both ends included. A missing
            // value falls back to MinValue, which is below the StartDate already accepted, so it
            // fails this range check.
            if (displayStartDate < target.StartDate || displayStartDate > target.EndDate)
            {
                return false;
            }
            target.DisplayStartDate = displayStartDate;

            // BarMode
            element = "BarMode";
            xpath = this.GetAppearanceElementTextXPath(element);
            value = base.XmlOperator.GetValue(xpath);
            target.BarMode = CgConvertUtil.ToEnum<ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents.EnBarMode>(value, ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents.EnBarMode.Plan);

            // Zigzag
            element = "Zigzag";
            xpath = this.GetAppearanceElementTextXPath(element);
            value = base.XmlOperator.GetValue(xpath);
            target.IsZigzag = CgConvertUtil.ToBool(value, false);

            // ZigzagDate
            element = "ZigzagDate";
            xpath = this.GetAppearanceElementTextXPath(element);
            value = base.XmlOperator.GetValue(xpath);
            // A missing ZigzagDate falls back to today's date at load time, not to a date from the
            // file.
            target.ZigzagDate = CgConvertUtil.ToDateTime(value, DateTime.Today);

            return true;
        }

        /// <summary>
        /// For example, element "StartDate" gives "/Document/Data/Appearance/StartDate/text()",
        /// which selects the element's text rather than the element.
        /// </summary>
        private string GetAppearanceElementTextXPath(string element)
        {
            string xpath = string.Format(
                @"/{0}/{1}/{2}/{3}/text()", "Document", "Data", "Appearance", element);

            return xpath;
        }

        /// <summary>
        /// Adds one task to current for each /Document/Data/Current/Tasks/Task node, in file order,
        /// so a task's position here is the index that links refer to. With no task nodes,
        /// taskCount is 0 and the method returns true with no tasks added.
        /// </summary>
        private bool LoadCurrent(InCurrent current)
        {
            string xpath = string.Format(
                @"/{0}/{1}/{2}/{3}/{4}", "Document", "Data", "Current", "Tasks", "Task");

            XmlNodeList taskNodes = base.XmlOperator.GetNodes(xpath);

            int taskCount = CgInstanceUtil.IsNull(taskNodes) ? 0 : taskNodes.Count;
            for (int taskIndex = 0; taskIndex < taskCount; taskIndex++)
            {
                // The task is added before it is filled, so when LoadTask fails, a partly loaded
                // task is left in current; the caller then disposes the whole document.
                InTask task = current.AddTask();

                if (!this.LoadTask(taskNodes.Item(taskIndex), task))
                {
                    return false;
                }

                // Progress is reported after each task, with a 1-based count out of taskCount; for
                // 4 tasks the calls pass 1, 2, 3 and 4.
                this.UpdateProgress(base.GetProgress(1, taskCount, taskIndex + 1));
            }

            return true;
        }


        /// <summary>
        /// Checks that every plan's start and end dates fall inside startDate..endDate, ends
        /// included. It also checks that every link points at an existing task index. For example,
        /// with 3 tasks a TaskIndex of 3 fails here, while LoadLink accepted it because it only
        /// rejects negatives.
        /// </summary>
        private bool ValidateCurrent(DateTime startDate, DateTime endDate, InCurrent current)
        {
            int taskCount = current.Tasks.Count;
            for (int taskIndex = 0; taskIndex < taskCount; taskIndex++)
            {
                ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes.InPlan plan = current.Tasks[taskIndex].Bar.Plan;

                if (plan.StartDate < startDate || plan.StartDate > endDate)
                {
                    return false;
                }
                if (plan.EndDate < startDate || plan.EndDate > endDate)
                {
                    return false;
                }

                for (int linkIndex = 0; linkIndex < plan.Links.Count; linkIndex++)
                {
                    ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes.InLink link = plan.Links[linkIndex];
                    if (link.TaskIndex < 0 || link.TaskIndex >= taskCount)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the task's attributes and then its required Wbs and Bar children. The expanded and
        /// visibled attributes default to true when absent, while level has no usable default.
        /// </summary>
        private bool LoadTask(XmlNode taskNode, InTask task)
        {
            string xpath = null;
            string value = null;
            XmlNode taskChildNode = null;

            xpath = "@expanded";
            value = base.XmlOperator.GetValue(taskNode, xpath);
            task.IsExpanded = CgConvertUtil.ToBool(value, true);

            xpath = "@visibled";
            value = base.XmlOperator.GetValue(taskNode, xpath);
            task.IsVisibled = CgConvertUtil.ToBool(value, true);

            xpath = "@level";
            value = base.XmlOperator.GetValue(taskNode, xpath);
            // -1 is the fallback, so a missing or unparsable level fails along with any negative
            // one; 0 is the lowest accepted level.
            int level = CgConvertUtil.ToInt(value, -1);
            if (level < 0)
            {
                return false;
            }
            task.Level = level;

            // WBS

            xpath = "Wbs";
            taskChildNode = base.XmlOperator.GetNode(taskNode, xpath);
            // A missing Wbs node and a failed LoadWbs are treated alike, and both abort the task.
            if (CgInstanceUtil.IsNull(taskChildNode) || !this.LoadWbs(taskChildNode, task.Wbs))
            {
                return false;
            }

            // Bar

            xpath = "Bar";
            taskChildNode = base.XmlOperator.GetNode(taskNode, xpath);
            if (CgInstanceUtil.IsNull(taskChildNode) || !this.LoadBar(taskChildNode, task.Bar))
            {
                return false;
            }

            return true;
        }

        private bool LoadWbs(XmlNode wbsNode, ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.Wbses.InWbs wbs)
        {
            string xpath = null;

            xpath = "@name";
            // Name and member default to empty strings when absent, so LoadWbs has no failing case
            // and always returns true.
            wbs.Name = base.XmlOperator.GetValue(wbsNode, xpath, "");

            xpath = "@member";
            wbs.Member = base.XmlOperator.GetValue(wbsNode, xpath, "");

            return true;
        }

        private bool LoadBar(XmlNode barNode, ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.Bars.InBar bar)
        {
            string xpath = "Plan";
            XmlNode childNode = base.XmlOperator.GetNode(barNode, xpath);
            // Bar holds only a Plan child here, and that Plan is required.
            if (CgInstanceUtil.IsNull(childNode) || !LoadPlan(childNode, bar.Plan))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the plan's type, dates and six colours, then its required Progress and Links
        /// children. Every colour falls back to the matching default in the configured
        /// NewPlanColorSection, so only the dates and the child nodes can fail the plan.
        /// </summary>
        private bool LoadPlan(XmlNode planNode, ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes.InPlan plan)
        {
            ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts.IcNewPlanColorSection section = CcConfigurationUtil.GanttChart.NewPlanColorSection;
            string xpath = null;
            string value = null;
            XmlNode childNode = null;

            xpath = "@type";
            value = base.XmlOperator.GetValue(planNode, xpath);
            // A missing or unknown type becomes EnPlanType.Normal.
            plan.PlanType = CgConvertUtil.ToEnum<ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes.EnPlanType>(value, ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes.EnPlanType.Normal);

            // 開始日
            xpath = "@startDate";
            value = base.XmlOperator.GetValue(planNode, xpath);
            // The plan dates use the same MinValue marker as the appearance dates. Nothing here
            // compares start with end; ValidateCurrent later checks only that each date falls
            // within the chart's range.
            DateTime startDate = CgConvertUtil.ToDateTime(value, DateTime.MinValue);
            if (startDate == DateTime.MinValue)
            {
                return false;
            }
            plan.StartDate = startDate;

            // 終了日
            xpath = "@endDate";
            value = base.XmlOperator.GetValue(planNode, xpath);
            DateTime endDate = CgConvertUtil.ToDateTime(value, DateTime.MinValue);
            if (endDate == DateTime.MinValue)
            {
                return false;
            }
            plan.EndDate = endDate;

            // 通常線
            xpath = "@normalLineColor";
            value = base.XmlOperator.GetValue(planNode, xpath);
            Color defaultNormalLineColor = section.DefaultNormalLineColor;
            plan.NormalLineColor = CgConvertUtil.ToColor(value, defaultNormalLineColor);

            // 通常塗り
            xpath = "@normalFillColor";
            value = base.XmlOperator.GetValue(planNode, xpath);
            Color defaultNormalFillColor = section.DefaultNormalFillColor;
            plan.NormalFillColor = CgConvertUtil.ToColor(value, defaultNormalFillColor);

            // グループ線
            xpath = "@groupLineColor";
            value = base.XmlOperator.GetValue(planNode, xpath);
            Color defaultGroupLineColor = section.DefaultGroupLineColor;
            plan.GroupLineColor = CgConvertUtil.ToColor(value, defaultGroupLineColor);

            // グループ塗り
            xpath = "@groupFillColor";
            value = base.XmlOperator.GetValue(planNode, xpath);
            Color defaultGroupFillColor = section.DefaultGroupFillColor;
            plan.GroupFillColor = CgConvertUtil.ToColor(value, defaultGroupFillColor);

            // マイルストーン線
            xpath = "@milestoneLineColor";
            value = base.XmlOperator.GetValue(planNode, xpath);
            Color defaultMilestoneLineColor = section.DefaultMilestoneLineColor;
            plan.MilestoneLineColor = CgConvertUtil.ToColor(value, defaultMilestoneLineColor);

            // マイルストーン塗り
            xpath = "@milestoneFillColor";
            value = base.XmlOperator.GetValue(planNode, xpath);
            Color defaultMilestoneFillColor = section.DefaultMilestoneFillColor;
            plan.MilestoneFillColor = CgConvertUtil.ToColor(value, defaultMilestoneFillColor);

            // Progress and Links are both required. A plan with no links still needs an empty
            // Links element, or the load fails.
            xpath = "Progress";
            childNode = base.XmlOperator.GetNode(planNode, xpath);
            if (CgInstanceUtil.IsNull(childNode) || !LoadProgress(childNode, plan.Progress))
            {
                return false;
            }

            xpath = "Links";
            childNode = base.XmlOperator.GetNode(planNode, xpath);
            if (CgInstanceUtil.IsNull(childNode) || !LoadLinks(childNode, plan))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rate must be an integer from 0 to 100, ends included. A missing value becomes -1 and is
        /// rejected. The three colours fall back to the configured progress defaults.
        /// </summary>
        private bool LoadProgress(XmlNode progressNode, ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes.InProgress progress)
        {
            ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts.IcNewPlanColorSection section = CcConfigurationUtil.GanttChart.NewPlanColorSection;
            string xpath = null;
            string value = null;

            xpath = "@rate";
            value = base.XmlOperator.GetValue(progressNode, xpath);
            int rate = CgConvertUtil.ToInt(value, -1);
            if (rate < 0 || rate > 100)
            {
                return false;
            }
            progress.Rate = rate;

            xpath = "@lineColor";
            value = base.XmlOperator.GetValue(progressNode, xpath);
            Color defaultProgressLineColor = section.DefaultProgressLineColor;
            progress.LineColor = CgConvertUtil.ToColor(value, defaultProgressLineColor);

            xpath = "@fillColor";
            value = base.XmlOperator.GetValue(progressNode, xpath);
            Color defaultProgressFillColor = section.DefaultProgressFillColor;
            progress.FillColor = CgConvertUtil.ToColor(value, defaultProgressFillColor);

            xpath = "@rateColor";
            value = base.XmlOperator.GetValue(progressNode, xpath);
            Color defaultProgressRateColor = section.DefaultProgressRateColor;
            progress.RateColor = CgConvertUtil.ToColor(value, defaultProgressRateColor);

            return true;
        }

        /// <summary>
        /// Adds one link to the plan for each Link child, in order. Each link is added before it is
        /// read, and the first link that fails stops the loop.
        /// </summary>
        private bool LoadLinks(XmlNode linksNode, ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes.InPlan plan)
        {
            string xpath = "Link";
            XmlNodeList childNodes = base.XmlOperator.GetNodes(linksNode, xpath);
            for (int i = 0; i < childNodes.Count; i++)
            {
                ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes.InLink link = plan.AddLink();
                if (!LoadLink(childNodes.Item(i), link))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Only a negative or missing taskIndex is rejected here; the upper bound is checked later
        /// by ValidateCurrent, once all tasks exist.
        /// </summary>
        private bool LoadLink(XmlNode linkNode, ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes.InLink link)
        {
            ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts.IcNewPlanColorSection section = CcConfigurationUtil.GanttChart.NewPlanColorSection;
            string xpath = null;
            string value = null;

            xpath = "@taskIndex";
            value = base.XmlOperator.GetValue(linkNode, xpath);
            int taskIndex = CgConvertUtil.ToInt(value, -1);
            if (taskIndex < 0)
            {
                return false;
            }
            link.TaskIndex = taskIndex;

            xpath = "@linkLineColor";
            value = base.XmlOperator.GetValue(linkNode, xpath);
            Color defaultLinkLineColor = section.DefaultLinkLineColor;
            link.LineColor = CgConvertUtil.ToColor(value, defaultLinkLineColor);

            return true;
        }

        #endregion Private Methods / Load
    }
}
