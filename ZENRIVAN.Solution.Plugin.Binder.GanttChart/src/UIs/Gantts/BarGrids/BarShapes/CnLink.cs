/*
 * Draws a link between two tasks on the bar grid: an angled line from the owning plan's bar to
 * another task's plan, ending in a filled triangular arrowhead. The owning plan is passed in,
 * while the destination is looked up on every read through the owner chain and the document's
 * current task list, using TaskIndex. CalculatePoints must run before drawing, since CanDraw stays
 * false until both the line points and the arrow points are filled. Copies are made through
 * Clone(InPlan), which keeps the task index and arrow points but binds the copy to a new owner
 * plan; the parameterless Clone throws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Drawings.Shapes.Polygons;
using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes
{
    /// <summary>
    /// NN
    /// </summary>
    [Serializable]
    public class CnLink : AgPolygon, InLink
    {
        // -------------------------------------------------------------------
        // \z[֐
        // -------------------------------------------------------------------
        #region \z[֐

        private const float _DEFAULT_WIDTH_LINE_D = 1;
        /// <summary>
        /// Line widths: 1 when drawing on screen and 0.1 when the bar body panel is printing;
        /// DrawShape chooses between them.
        /// </summary>
        private const float _DEFAULT_WIDTH_LINE_P = 0.1f;

        /// <summary>
        /// The owner plan is excluded from serialization, so it is not restored with the link.
        /// </summary>
        [NonSerialized]
        private InPlan _ownerPlan;

        /// <summary>
        /// Index of the destination task in the document's current task list; a new link starts at
        /// int.MinValue until it is assigned.
        /// </summary>
        private int _taskIndex;
        /// <summary>
        /// Points of the arrowhead triangle, kept apart from the base Points list that holds the
        /// line.
        /// </summary>
        private List<PointF> _arrowPoints;

        /// <summary>
        /// RXgN^B
        /// </summary>
        public CnLink(InPlan ownerPlan)
        {
            this.InitializeInstance(ownerPlan);
        }

        /// <summary>
        /// B
        /// </summary>
        protected CnLink(CnLink source, InPlan ownerPlan) : base(source)
        {
            // The base copy constructor runs first; CloneInstance then sets the new owner and
            // copies the index and the arrow points.
            this.CloneInstance(source, ownerPlan);
        }

        /// <summary>
        /// fXgN^
        /// </summary>
        ~CnLink()
        {
            base.Dispose(false);
        }

        /// <summary>
        /// fŊ֐iŪj
        /// </summary>
        /// <param name="disposing">éfobONςł邩</param>
        protected override void DisposeCore(bool disposing)
        {
            // fwb_L[gpbYŁAOLĂB
            if (disposing)
            {
                // Clears the arrow points and drops the owner plan reference, only on explicit
                // dispose.
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion ///////////////////////////////////////////

        /// <summary>
        /// CfbxǂݏB
        /// </summary>
        public int TaskIndex
        {
            get
            {
                return _taskIndex;
            }
            set
            {
                int newValue = value;
                if (newValue != _taskIndex)
                {
                    _taskIndex = newValue;
                }
            }
        }

        /// <summary>
        /// بv𓾂B
        /// </summary>
        public InPlan DestinationPlan
        {
            get
            {
                // Resolved on every read from the owner plan's bar, task and entry, so it follows
                // the document's Current even after that object has been replaced.
                InEntry entry = this.OwnerPlan.OwnerBar.OwnerTask.OwnerEntry;
                InTaskCollection tasks = entry.OwnerGanttChartDocument.Current.Tasks;

                InPlan destinationPlan = tasks[this.TaskIndex].Bar.Plan;

                return destinationPlan;
            }
        }

        // -------------------------------------------------------------------
        // \֐
        // -------------------------------------------------------------------
        #region \֐

        /// <summary>
        /// 悢u`〖A]悢܂B
        /// </summary>
        protected override bool CanDraw
        {
            get
            {
                // Drawing is suppressed until CalculatePoints has filled both point lists.
                return this.IsPointCalculated;
            }
        }

        /// <summary>
        /// Ă邩𓾂B
        /// </summary>
        private InPlan OwnerPlan
        {
            get
            {
                return _ownerPlan;
            }
        }

        /// <summary>
        /// LȃIi[v𓾂B
        /// </summary>
        private bool IsValidOwnerPlan
        {
            get
            {
                return CgInstanceUtil.IsAlived(_ownerPlan);
            }
        }

        /// <summary>
        /// v𓾂B
        /// </summary>
        private bool IsPrint
        {
            get
            {
                // Read from the owning bar's body panel; it switches the line width, and the arrow
                // size in CalculatePoints, between print and screen.
                return this.OwnerPlan.OwnerBar.OwnerBarBodyPanel.IsPrint;
            }
        }

        /// <summary>
        /// \_QbgB
        /// </summary>
        private List<PointF> ArrowPoints
        {
            get
            {
                return _arrowPoints;
            }
        }

        /// <summary>
        /// _vZς݂ǂB
        /// </summary>
        private bool IsPointCalculated
        {
            get
            {
                // Both the line and the arrow need points; a newly created link has neither.
                return this.Points.Count > 0 && this.ArrowPoints.Count > 0;
            }
        }

        #endregion ///////////////////////////////////////////

        #region \֐

        /// <summary>
        /// NɎ†QƂ낢ÁAfBbvRs[܂B
        /// </summary>
        /// <param name="ownerPlan">LQƂQƂȂ<see cref="InPlan"/>IuWFNgƂ邩</param>
        public InLink Clone(InPlan ownerPlan)
        {
            // Builds a new link through the protected copy constructor, bound to the given owner
            // plan.
            return new CnLink(this, ownerPlan);
        }

        /// <summary>
        /// _v_Asikil_fordlmB
        /// </summary>
        public void CalculatePoints()
        {
            InPlan ownerPlan = this.OwnerPlan;
            InPlan destinationPlan = this.DestinationPlan;

            // The owner always uses its normal bar area; the destination uses its milestone area
            // when its plan is not normal.
            RectangleF ownerArea = ownerPlan.NormalArea;
            RectangleF destinationArea = RectangleF.Empty;

            if (destinationPlan.IsNormal)
            {
                destinationArea = destinationPlan.NormalArea;
            }
            else
            {
                destinationArea = destinationPlan.MilestoneArea;
            }


            // xN[W𓾂B
            bool isOwnerTop = ownerArea.Top < destinationArea.Top;

            // OՂƂ̐񂰕
            float nusumeWidth = this.IsPrint ? 1 : 4;

            // Screen y grows downwards, so isOwnerTop means the owner bar lies above the
            // destination; the line starts at the owner's right edge on the side facing the
            // destination, turns at the destination's left x on the owner's y, and ends on the
            // destination's facing edge.
            float x1 = 0;
            float y1 = 0;
            float x2 = 0;
            float y2 = 0;
            float x3 = 0;
            float y3 = 0;
            float x12 = 0;
            float y12 = 0;
            float x13 = 0;
            float y13 = 0;
            float x11 = 0;
            float y11 = 0;

            // _iiSj
            if (isOwnerTop)
            {
                // P
                x1 = ownerArea.Right;
                y1 = ownerArea.Bottom;

                // Q
                x3 = destinationArea.Left;
                y3 = destinationArea.Top;

                // P
                x2 = x3;
                y2 = y1;

                // Worked example with owner Right 100 and Bottom 20, destination Left 150 and Top
                // 40, and width 4: line (100,20), (150,20), (150,40); arrow (146,36), (154,36),
                // (150,40), a triangle pointing down onto the destination.
                x12 = x3 - nusumeWidth;
                y12 = y3 - nusumeWidth;
                x13 = x3 + nusumeWidth;
                y13 = y3 - nusumeWidth;
                x11 = x3;
                y11 = y3;
            }
            else
            {
                // P
                x1 = ownerArea.Right;
                y1 = ownerArea.Top;

                // Q
                x3 = destinationArea.Left;
                y3 = destinationArea.Bottom;

                // P
                x2 = x3;
                y2 = y1;

                // Mirror case: the base of the arrow lies below its tip, so the triangle points up
                // onto the destination's bottom edge.
                x12 = x3 - nusumeWidth;
                y12 = y3 + nusumeWidth;
                x13 = x3 + nusumeWidth;
                y13 = y3 + nusumeWidth;
                x11 = x3;
                y11 = y3;
            }

            // _ݒ
            this.Points.Clear();
            this.Points.Add(new PointF(x1, y1));
            this.Points.Add(new PointF(x2, y2));
            this.Points.Add(new PointF(x3, y3));

            // \_Xg
            this.ArrowPoints.Clear();
            this.ArrowPoints.Add(new PointF(x12, y12));
            this.ArrowPoints.Add(new PointF(x13, y13));
            this.ArrowPoints.Add(new PointF(x11, y11));
        }

        /// <summary>
        /// 𕡐Bygpł܂Iz
        /// </summary>
        public override object Clone()
        {
            string message = "Clone()";
            // The plain Clone has no owner plan to bind, so it throws; callers must use
            // Clone(InPlan).
            throw CgDebugUtil.ThrowUnsupported(this, message);
        }

        /// <summary>
        /// `悢s𓧉ߐF`悵܂B
        /// </summary>
        /// <param name="graphics"><see cref="Graphics"/>I[uWFNg</param>
        protected override void DrawShape(Graphics graphics)
        {
            // LineWidth is set on every draw, so a switch between print and screen takes effect
            // without recalculating the points.
            this.LineWidth = this.IsPrint ? _DEFAULT_WIDTH_LINE_P : _DEFAULT_WIDTH_LINE_D;

            // Pen
            using (Pen pen = new Pen(this.LineColor, this.LineWidth))
            {
                // C
                graphics.DrawLines(pen, this.Points.ToArray());

                // The arrowhead is filled in the line color; pen and brush are disposed after each
                // draw.
                using (Brush brush = new SolidBrush(this.LineColor))
                {
                    // 
                    graphics.FillPolygon(brush, this.ArrowPoints.ToArray());
                }
            }
        }

        #endregion ///////////////////////////////////////////

        #region nh

        /// <summary>
        /// X^X̏ڂpR[hB
        /// </summary>
        private void InitializeInstance(InPlan ownerPlan)
        {
            // Cݒ
            IcNewPlanColorSection planSection = CcConfigurationUtil.GanttChart.NewPlanColorSection;

            // CF
            this.LineColor = planSection.LinkLineColor;

            // L̃v
            _ownerPlan = ownerPlan;

            // _Cfbxl
            _taskIndex = int.MinValue;

            // _Xg
            _arrowPoints = this.CreateArrowPoints();
        }

        /// <summary>
        /// B
        /// </summary>
        private void CloneInstance(CnLink source, InPlan ownerPlan)
        {
            // x
            _arrowPoints = this.CreateArrowPoints();

            // L̃v
            _ownerPlan = ownerPlan;

            // _Cfbxl
            _taskIndex = source._taskIndex;

            // x
            this.CloneArrowPoints(source._arrowPoints);
        }

        /// <summary>
        /// X^X̔jpR[hB
        /// </summary>
        private void TerminateInstance()
        {
            //  xiڍׂ̔jj
            this.DisposeArrowPoints();

            // NX̏𐮗
            _ownerPlan = null;
        }

        /// <summary>
        /// _vZp_Xg1B
        /// </summary>
        /// <returns><see cref="List{T}"/>IuWFNg</returns>
        private List<PointF> CreateArrowPoints()
        {
            List<PointF> arrowPoints = new List<PointF>();

            return arrowPoints;
        }

        /// <summary>
        /// x^B
        /// </summary>
        /// <param name="arrowPoints"><see cref="List{T}"/>IuWFNg</param>
        private void CloneArrowPoints(List<PointF> arrowPoints)
        {
            // PointF is a struct, so each Add stores its own value and the copy's arrow does not
            // share points with the source list.
            for (int i = 0; i < arrowPoints.Count; i++)
            {
                _arrowPoints.Add(arrowPoints[i]);
            }
        }

        /// <summary>
        /// XiڍׁjpB
        /// </summary>
        private void DisposeArrowPoints()
        {
            // After the first call the field is null, so a repeated call skips the Clear.
            if (!CgInstanceUtil.IsNull(_arrowPoints))
            {
                _arrowPoints.Clear();
                _arrowPoints = null;
            }
        }

        #endregion ///////////////////////////////////////////

        /// <summary>
        /// _Xg̊eʒu̒lƈӖ`B
        /// </summary>
        private enum EnArrowPoint
        {
            /// <summary>
            /// _P
            /// </summary>
            Point1 = 0,

            /// <summary>
            /// _Q
            /// </summary>
            Point2 = 1,

            /// <summary>
            /// _R
            /// </summary>
            Point3 = 2
        }

        /// <summary>
        /// `Cx[XTbvPX|C|Xgl`߂ʒu̒lƈӖ`B
        /// </summary>
        private enum EnLinePoint
        {
            /// <summary>
            /// _J
            /// </summary>
            Start = 0,

            /// <summary>
            /// OՂpx_
            /// </summary>
            Corner = 1,

            /// <summary>
            /// _I
            /// </summary>
            End = 2
        }
    }
}
