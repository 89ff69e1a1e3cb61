/*
 * Builds and draws one Gantt chart plan bar as a polygon whose vertices come from the body-grid
 * cells matching its start and end dates. PlanType picks the layout: Normal is a four-corner bar,
 * Group is a six-point bar with downward end tabs, and Milestone is a diamond centred in the start
 * cell. CalculatePoints must run before drawing or hit-testing, since CanDraw and
 * GetHandleRectangle stay inert while Points is empty. For Normal plans, CalculatePoints, Move and
 * Resize also refit the owned progress shape inside the bar. Progress and links are created or
 * cloned per instance and released on Dispose(true).
 */
using System;
using System.Drawing;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Drawings.Shapes;
using ZENRIVAN.General.WinFramework.Drawings.Shapes.Polygons;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.Bars;
using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes {
  [Serializable]
  public class CnPlan : AgPolygon, InPlan {
    #region 상수

    /// <summary>
    /// Vertex order written by CalculatePointsByNormal, clockwise from top-left; NormalArea,
    /// ResizeByNormal and GetHandleRectangleByNormal index Points with these values, and handle
    /// numbers reuse them.
    /// </summary>
    private enum EnNormalPoint {
      TopLeft,
      TopRight,
      BottomRight,
      BottomLeft,
    }

    /// <summary>
    /// Vertex order written by CalculatePointsByGroup: the two top corners, the outer bottom-right
    /// corner, the two inner tab points, then the outer bottom-left corner.
    /// </summary>
    private enum EnGroupPoint {
      TopLeft,
      TopRight,
      BottomRight,
      BottomRight2,
      BottomLeft2,
      BottomLeft,
    }

    /// <summary>
    /// Diamond vertex order written by CalculatePointsByMilestone, clockwise from the top vertex.
    /// </summary>
    private enum EnMilestonePoint {
      Top,
      Right,
      Bottom,
      Left,
    }

    /// <summary>
    /// Outline widths: the P value is used when IsPrint is true, otherwise the D value; both also
    /// set the progress inset in ProgressArea.
    /// </summary>
    private const float _DEFAULT_WIDTH_LINE_D = 1F;
    private const float _DEFAULT_WIDTH_LINE_P = 0.1F;

    #endregion

    #region 멤버변수

    /// <summary>
    /// Every grid lookup (task row, body panel, row-header columns, print flag) goes through this
    /// bar; being non-serialized, it is not restored by deserialization and must be supplied again.
    /// </summary>
    [NonSerialized]
    private InBar _ownerBar;

    private EnPlanType _planType;
    private DateTime _startDate;
    private DateTime _endDate;
    private InProgress _progress;
    private Boolean _isDrawProgress;
    private InLinkCollection _links;

    private Color _normalLineColor;
    private Color _normalFillColor;
    private Color _groupLineColor;
    private Color _groupFillColor;
    private Color _milestoneLineColor;
    private Color _milestoneFillColor;

    #endregion

    #region 생성자/소멸자

    public CnPlan(InBar ownerBar) {
      InitializeInstance(ownerBar);
    }

    protected CnPlan(CnPlan source, InBar ownerBar)
      : base(source) {
      CloneInstance(source, ownerBar);
    }

    ~CnPlan() {
      Dispose(false);
    }

    protected override void DisposeCore(Boolean disposing) {
      if (disposing) {
        TerminateInstance();
      }

      base.DisposeCore(disposing);
    }

    #endregion

    #region 속성

    public bool IsValidOwnerBar {
      get { return CgInstanceUtil.IsAlived(_ownerBar); }
    }

    public InBar OwnerBar {
      get { return _ownerBar; }
    }

    /// <summary>
    /// Setters only store the value; nothing is recalculated or redrawn, so callers must call
    /// CalculatePoints after changing type or dates.
    /// </summary>
    public EnPlanType PlanType {
      get { return _planType; }
      set {
        EnPlanType planType = value;

        if (planType != _planType) {
          _planType = planType;
        }
      }
    }

    public bool IsGroup {
      get { return _planType == EnPlanType.Group; }
    }

    public bool IsNormal {
      get { return _planType == EnPlanType.Normal; }
    }

    public bool IsMilestone {
      get { return _planType == EnPlanType.Milestone; }
    }

    /// <summary>
    /// As with PlanType, the stored date changes the shape only after CalculatePoints runs.
    /// </summary>
    public DateTime StartDate {
      get { return _startDate; }
      set {
        DateTime startDate = value;

        if (startDate != _startDate) {
          _startDate = startDate;
        }
      }
    }

    /// <summary>
    /// The row is the owner task's index and the column comes from the row-header date lookup; a
    /// date with no matching column gives Int32.MinValue as the index, so this is only meaningful
    /// when IsExistsStartDateCell is true.
    /// </summary>
    public InBarBodyCell StartDateCell {
      get {
        int bodyRow = OwnerBar.OwnerTask.Index;
        return (InBarBodyCell)OwnerBar.OwnerBarBodyPanel.Rows[bodyRow].Cells[StartDateColumnIndex];
      }
    }

    public DateTime EndDate {
      get { return _endDate; }
      set {
        DateTime endDate = value;

        if (endDate != _endDate) {
          _endDate = endDate;
        }
      }
    }

    public InBarBodyCell EndDateCell {
      get {
        int bodyRow = OwnerBar.OwnerTask.Index;
        return (InBarBodyCell)OwnerBar.OwnerBarBodyPanel.Rows[bodyRow].Cells[EndDateColumnIndex];
      }
    }

    /// <summary>
    /// Points is empty until a CalculatePoints layout method fills it; this flag gates CanDraw and
    /// GetHandleRectangle.
    /// </summary>
    public bool IsPointsCalculated {
      get { return Points.Count > 0; }
    }

    public InProgress Progress {
      get { return _progress; }
    }

    public bool IsDrawProgress {
      get { return _isDrawProgress; }
      set {
        bool isDrawProgress = value;

        if (isDrawProgress != _isDrawProgress) {
          _isDrawProgress = isDrawProgress;
        }
      }
    }

    public InLinkCollection Links {
      get { return _links; }
    }

    /// <summary>
    /// Assumes the Normal layout: x and y from TopLeft, width to TopRight, height to BottomLeft.
    /// For points (10,4),(50,4),(50,16),(10,16) this gives (10,4,40,12).
    /// </summary>
    public RectangleF NormalArea {
      get {
        float x;
        float y;
        float width;
        float height;

        x = Points[(Int32)EnNormalPoint.TopLeft].X;
        y = Points[(Int32)EnNormalPoint.TopLeft].Y;

        width = Points[(Int32)EnNormalPoint.TopRight].X - x;
        height = Points[(Int32)EnNormalPoint.BottomLeft].Y - y;

        return new RectangleF(x, y, width, height);
      }
    }

    /// <summary>
    /// A zero-width vertical segment from the diamond's top vertex down to its bottom vertex, at
    /// the diamond's centre x.
    /// </summary>
    public RectangleF MilestoneArea {
      get {
        float x;
        float y;
        float width;
        float height;

        x = Points[(Int32)EnMilestonePoint.Top].X;
        y = Points[(Int32)EnMilestonePoint.Top].Y;

        width = 0F;
        height = Points[(Int32)EnMilestonePoint.Bottom].Y - y;

        return new RectangleF(x, y, width, height);
      }
    }

    public Color NormalLineColor {
      get { return _normalLineColor; }
      set {
        Color normalLineColor = value;

        if (normalLineColor != _normalLineColor) {
          _normalLineColor = normalLineColor;
        }
      }
    }

    public Color NormalFillColor {
      get { return _normalFillColor; }
      set {
        Color normalFillColor = value;

        if (normalFillColor != _normalFillColor) {
          _normalFillColor = normalFillColor;
        }
      }
    }

    public Color GroupLineColor {
      get { return _groupLineColor; }
      set {
        Color groupLineColor = value;

        if (groupLineColor != _groupLineColor) {
          _groupLineColor = groupLineColor;
        }
      }
    }

    public Color GroupFillColor {
      get { return _groupFillColor; }
      set {
        Color groupFillColor = value;

        if (groupFillColor != _groupFillColor) {
          _groupFillColor = groupFillColor;
        }
      }
    }

    public Color MilestoneLineColor {
      get { return _milestoneLineColor; }
      set {
        Color milestoneLineColor = value;

        if (milestoneLineColor != _milestoneLineColor) {
          _milestoneLineColor = milestoneLineColor;
        }
      }
    }

    public Color MilestoneFillColor {
      get { return _milestoneFillColor; }
      set {
        Color milestoneFillColor = value;
        
        if (milestoneFillColor != _milestoneFillColor) {
          _milestoneFillColor = milestoneFillColor;
        }
      }
    }

    /// <summary>
    /// Handles exist only for Normal plans, giving the range 0 to 3; other plan types throw the
    /// exception that ThrowUnsupported returns.
    /// </summary>
    public override int MinHandleNo {
      get {
        int minHandleNo = Int32.MinValue;

        switch (PlanType) {
          case EnPlanType.Normal:
            minHandleNo = (Int32)EnNormalPoint.TopLeft;
            break;
          default:
            String propertyName = "MinHandleNo";
            throw CgDebugUtil.ThrowUnsupported(this, propertyName);
        }

        return minHandleNo;
      }
    }

    public override int MaxHandleNo {
      get {
        int maxHandleNo = Int32.MaxValue;

        switch (PlanType) {
          case EnPlanType.Normal:
            maxHandleNo = (Int32)EnNormalPoint.BottomLeft;
            break;
          default:
            String propertyName = "MaxHandleNo";
            throw CgDebugUtil.ThrowUnsupported(this, propertyName);
        }

        return maxHandleNo;
      }
    }

    /// <summary>
    /// Drawing is skipped until CalculatePoints has produced vertices.
    /// </summary>
    protected override bool CanDraw {
      get { return IsPointsCalculated; }
    }

    private Boolean IsPrint {
      get { return OwnerBar.OwnerBarBodyPanel.IsPrint; }
    }

    private Boolean IsExistsStartDateCell {
      get { return (StartDateColumnIndex >= 0); }
    }

    private Boolean IsExistsEndDateCell {
      get { return (EndDateColumnIndex >= 0); }
    }

    /// <summary>
    /// Recomputed on every access by searching the row-header columns, so a date change is seen at
    /// once.
    /// </summary>
    private Int32 StartDateColumnIndex {
      get { return GetDateColumnIndex(_startDate); }
    }

    private Int32 EndDateColumnIndex {
      get { return GetDateColumnIndex(_endDate); }
    }

    /// <summary>
    /// Insets the Normal bar by one outline width on every side, so the progress fill sits inside
    /// the outline; negative sizes clamp to 0. A 40x12 area on screen (width 1) gives a 38x10 area
    /// offset by (1,1); in print (0.1) it gives 39.8x11.8.
    /// </summary>
    private RectangleF ProgressArea {
      get {
        RectangleF normalArea = NormalArea;
        float lineWidth = IsPrint ? _DEFAULT_WIDTH_LINE_P : _DEFAULT_WIDTH_LINE_D;
        float totalLineWidth = 2F * lineWidth;

        float x = normalArea.X + lineWidth;
        float y = normalArea.Y + lineWidth;
        float width = normalArea.Width - totalLineWidth;
        width = (width > 0F) ? width : 0F;
        float height = normalArea.Height - totalLineWidth;
        height = (height > 0F) ? height : 0F;

        return new RectangleF(x, y, width, height);
      }
    }

    #endregion

    #region 공개함수

    /// <summary>
    /// Copy constructor: the base constructor copies the polygon data, then CloneInstance clones
    /// progress and links with the new plan as their owner and attaches the given bar.
    /// </summary>
    public InPlan Clone(InBar ownerBar) {
      return new CnPlan(this, ownerBar);
    }

    /// <summary>
    /// The link is constructed with this plan and appended to Links, and it is returned so the
    /// caller can configure it.
    /// </summary>
    public InLink AddLink() {
      InLink newLink = new CnLink(this);
      _links.Add(newLink);

      return newLink;
    }

    /// <summary>
    /// Walks backwards so removing an entry does not shift entries still to be visited. Every link
    /// whose destination equals plan is removed and disposed, duplicates included; returns true if
    /// at least one was removed.
    /// </summary>
    public Boolean RemoveLink(InPlan plan) {
      Boolean isRemove = false;

      for (int linkIndex = Links.Count - 1; linkIndex >= 0; linkIndex--) {
        InLink link = Links[linkIndex];

        if (link.DestinationPlan.Equals(plan)) {
          Links.Remove(link);
          link.Dispose();

          isRemove = true;
        }
      }

      return isRemove;
    }

    /// <summary>
    /// Disposes every link, then empties the collection; returns false when there were no links.
    /// </summary>
    public Boolean RemoveLinks() {
      Boolean isRemove = false;

      foreach (InLink link in Links) {
        link.Dispose();

        isRemove = true;
      }

      Links.Clear();

      return isRemove;
    }

    /// <summary>
    /// The Normal bar's points are computed before the progress, because ProgressArea reads them.
    /// Group and Milestone have no progress. A type outside these three leaves Points as it was.
    /// </summary>
    public void CalculatePoints() {
      switch ( PlanType ) {
        case EnPlanType.Normal:
          CalculatePointsByNormal();
          Progress.CalculatePoints(ProgressArea);
          break;
        case EnPlanType.Group:
          CalculatePointsByGroup();
          break;
        case EnPlanType.Milestone:
          CalculatePointsByMilestone();
          break;
      }
    }

    /// <summary>
    /// Cloning needs a new owner bar, so callers must use Clone(InBar).
    /// </summary>
    public override Object Clone() {
      String methodName = "Clone()";
      throw CgDebugUtil.ThrowUnsupported(this, methodName);
    }

    /// <summary>
    /// The base moves the vertices; a Normal plan then refits its progress to the moved bar. Group
    /// plans throw.
    /// </summary>
    public override void Move(float deltaX, float deltaY) {
      switch (PlanType) {
        case EnPlanType.Normal:
          base.Move(deltaX, deltaY);
          Progress.CalculatePoints(ProgressArea);
          break;
        case EnPlanType.Milestone:
          base.Move(deltaX, deltaY);
          break;
        default:
          String methodName = "Move()";
          throw CgDebugUtil.ThrowUnsupported(this, methodName);
      }
    }

    /// <summary>
    /// Only Normal plans can be resized, and the progress is refitted afterwards; other types
    /// throw.
    /// </summary>
    public override void Resize(Int32 handleNo, PointF point) {
      switch (PlanType) {
        case EnPlanType.Normal:
          ResizeByNormal(handleNo, point);
          Progress.CalculatePoints(ProgressArea);
          return;
        default:
          String methodName = "Resize()";
          throw CgDebugUtil.ThrowUnsupported(this, methodName);
      }
    }

    #endregion

    #region 보호함수

    /// <summary>
    /// The progress is drawn after the bar so it paints over the bar's fill. An unknown type is
    /// logged, not thrown.
    /// </summary>
    protected override void DrawShape(Graphics graphics) {
      switch ( PlanType ) {
        case EnPlanType.Normal:
          DrawNormal(graphics);

          if (IsDrawProgress) {
            Progress.Draw(graphics);
          }
          break;
        case EnPlanType.Group:
          DrawGroup(graphics);
          break;
        case EnPlanType.Milestone:
          DrawMilestone(graphics);
          break;
        default:
          String methodName = "DrawShape()";
          CgDebugUtil.WriteUnhandledCase(this, methodName, PlanType);
          break;
      }
    }

    /// <summary>
    /// The Points check comes before the type check, so a plan of any type with no points returns
    /// an empty rectangle instead of throwing.
    /// </summary>
    protected override RectangleF GetHandleRectangle(Int32 handleNo) {
      RectangleF handleRectangle = Rectangle.Empty;
      
      if ( IsPointsCalculated ) {
        switch (PlanType) {
          case EnPlanType.Normal:
            handleRectangle = GetHandleRectangleByNormal(handleNo);
            break;
          default:
            String methodName = "GetHandleRectangle()";
            throw CgDebugUtil.ThrowUnsupported(this, methodName);
        }
      }

      return handleRectangle;
    }

    /// <summary>
    /// Not supported for any plan type.
    /// </summary>
    protected override PointF GetHandleCenterPoint(Int32 handleNo) {
      String methodName = "GetHandleCenterPoint()";
      throw CgDebugUtil.ThrowUnsupported(this, methodName);
    }

    #endregion

    #region 비공개함수

    /// <summary>
    /// Colours come from the configuration section once, at construction. A new plan starts as
    /// Normal with both dates at DateTime.MinValue and progress drawing on.
    /// </summary>
    private void InitializeInstance(InBar ownerBar) {
      IcNewPlanColorSection configSection = CcConfigurationUtil.GanttChart.NewPlanColorSection;

      _progress = CreateProgress();
      _links = CreateLinks();

      _ownerBar = ownerBar;
      _planType = EnPlanType.Normal;
      _startDate = DateTime.MinValue;
      _endDate = DateTime.MinValue;
      _isDrawProgress = true;

      _normalLineColor = configSection.NormalLineColor;
      _normalFillColor = configSection.NormalFillColor;
      _groupLineColor = configSection.GroupLineColor;
      _groupFillColor = configSection.GroupFillColor;
      _milestoneLineColor = configSection.MilestoneLineColor;
      _milestoneFillColor = configSection.MilestoneFillColor;
    }

    /// <summary>
    /// Runs after base(source) has copied the geometry; progress and links are cloned so the copy
    /// shares neither with the source.
    /// </summary>
    private void CloneInstance(CnPlan source, InBar ownerBar) {
      _ownerBar = ownerBar;
      _planType = source._planType;
      _startDate = source._startDate;
      _endDate = source._endDate;
      _progress = CloneProgress(source._progress);
      _isDrawProgress = source._isDrawProgress;
      _links = CloneLinks(source._links);

      _normalLineColor = source._normalLineColor;
      _normalFillColor = source._normalFillColor;
      _groupLineColor = source._groupLineColor;
      _groupFillColor = source._groupFillColor;
      _milestoneLineColor = source._milestoneLineColor;
      _milestoneFillColor = source._milestoneFillColor;
    }

    /// <summary>
    /// Reached only from DisposeCore(true); the finalizer path skips it.
    /// </summary>
    private void TerminateInstance() {
      DisposeProgress();
      DisposeLinks();

      _ownerBar = null;
    }

    private InProgress CreateProgress() {
      return new CnProgress(this);
    }

    private InLinkCollection CreateLinks() {
      return new CnLinkCollection();
    }

    private InProgress CloneProgress(InProgress progress) {
      return progress.Clone(this);
    }

    private InLinkCollection CloneLinks(InLinkCollection links) {
      return links.Clone(this);
    }

    /// <summary>
    /// Nulls the field even when the progress was not alive.
    /// </summary>
    private void DisposeProgress() {
      if (CgInstanceUtil.IsAlived(_progress)) {
        _progress.Dispose();
      }

      _progress = null;
    }

    /// <summary>
    /// Each link is disposed before the collection is cleared and dropped; a null collection is
    /// skipped.
    /// </summary>
    private void DisposeLinks() {
      if (!CgInstanceUtil.IsNull(_links)) {
        foreach (InLink link in _links) {
          link.Dispose();
        }

        _links.Clear();
        _links = null;
      }
    }

    /// <summary>
    /// The TopLeft handle moves the left edge (TopLeft and BottomLeft take point.X and keep their
    /// Y); the BottomRight handle moves the right edge. Dragging BottomRight of a 10..50 bar to
    /// x=70 gives TopRight (70,4) and BottomRight (70,16). Other handles are logged and leave the
    /// shape unchanged.
    /// </summary>
    private void ResizeByNormal(Int32 handleNo, PointF point) {
      float x = 0F;
      float y = 0F;

      switch (handleNo) {
        case (Int32)EnNormalPoint.TopLeft:
          x = point.X;
          y = Points[(Int32)EnNormalPoint.TopLeft].Y;
          
          Points[(Int32)EnNormalPoint.TopLeft] = new PointF(x, y);
          y = Points[(Int32)EnNormalPoint.BottomLeft].Y;
          Points[(Int32)EnNormalPoint.BottomLeft] = new PointF(x, y);
          break;
        case (Int32)EnNormalPoint.BottomRight:
          x = point.X;
          y = Points[(Int32)EnNormalPoint.TopRight].Y;
          
          Points[(Int32)EnNormalPoint.TopRight] = new PointF(x, y);
          y = Points[(Int32)EnNormalPoint.BottomRight].Y;
          Points[(Int32)EnNormalPoint.BottomRight] = new PointF(x, y);
          break;
        default:
          String methodName = "ResizeByNormal()";
          CgDebugUtil.WriteUnhandledCase(this, methodName, handleNo);
          break;
      }
    }

    /// <summary>
    /// LineWidth is set on the shape before the pen is made from it. The polygon is filled first
    /// and then outlined, so the outline stays visible.
    /// </summary>
    private void DrawNormal(Graphics graphics) {
      LineWidth = IsPrint ? _DEFAULT_WIDTH_LINE_P : _DEFAULT_WIDTH_LINE_D;

      using (Pen pen = new Pen(NormalLineColor, LineWidth)) {
        using (Brush brush = new SolidBrush(NormalFillColor)) {
          PointF[] points = Points.ToArray();

          graphics.FillPolygon(brush, points);
          graphics.DrawPolygon(pen, points);
        }
      }
    }

    /// <summary>
    /// Same fill-then-outline order as DrawNormal, using the group colours.
    /// </summary>
    private void DrawGroup(Graphics graphics) {
      LineWidth = IsPrint ? _DEFAULT_WIDTH_LINE_P : _DEFAULT_WIDTH_LINE_D;

      using (Pen pen = new Pen(GroupLineColor, LineWidth)) {
        using (Brush brush = new SolidBrush(GroupFillColor)) {
          PointF[] points = Points.ToArray();

          graphics.FillPolygon(brush, points);
          graphics.DrawPolygon(pen, points);
        }
      }
    }

    /// <summary>
    /// Same fill-then-outline order, using the milestone colours on the diamond vertices.
    /// </summary>
    private void DrawMilestone(Graphics graphics) {
      LineWidth = IsPrint ? _DEFAULT_WIDTH_LINE_P : _DEFAULT_WIDTH_LINE_D;

      using (Pen pen = new Pen(MilestoneLineColor, LineWidth)) {
        using (Brush brush = new SolidBrush(MilestoneFillColor)) {
          PointF[] points = Points.ToArray();

          graphics.FillPolygon(brush, points);
          graphics.DrawPolygon(pen, points);
        }
      }
    }

    /// <summary>
    /// The row height is cut into tenths and the bar spans from 2/10 to 8/10; x is inset by the
    /// panel line width. For row top 100, height 20, start column left 30, end column right 90 and
    /// line width 1: y 104 to 116, x 31 to 89. Both y values use the start cell's row.
    /// </summary>
    private void CalculatePointsByNormal() {
      InBarBodyCell startCell = StartDateCell;
      InBarBodyCell endCell = EndDateCell;

      float cellGap = startCell.OwnerRow.Height / 10F;
      float lineWidth = OwnerBar.OwnerBarBodyPanel.LineWidth;

      float x1 = startCell.OwnerColumn.Left + lineWidth;
      float y1 = startCell.OwnerRow.Top + 2F * cellGap;

      float x2 = endCell.OwnerColumn.Right - lineWidth;
      float y2 = startCell.OwnerRow.Top + 8F * cellGap;

      Points.Clear();
      Points.Add(new PointF(x1, y1));
      Points.Add(new PointF(x2, y1));
      Points.Add(new PointF(x2, y2));
      Points.Add(new PointF(x1, y2));
    }

    /// <summary>
    /// The bar body spans 3/10 to 5/10 of the row, with tabs reaching down to 8/10 at each end; tab
    /// width is 4 on screen and 1 in print. For row top 100, height 20, x 31 to 89 on screen: y1
    /// 106, y3 110, y2 116, x3 85, x4 35.
    /// </summary>
    private void CalculatePointsByGroup() {
      InBarBodyCell startCell = StartDateCell;
      InBarBodyCell endCell = EndDateCell;

      float triangleWidth = IsPrint ? 1F : 4F;

      float cellSize = StartDateCell.OwnerRow.Height / 10F;
      float lineWidth = OwnerBar.OwnerBarBodyPanel.LineWidth;

      float x1 = startCell.OwnerColumn.Left + lineWidth;
      float y1 = startCell.OwnerRow.Top + 3F * cellSize;

      float x2 = endCell.OwnerColumn.Right - lineWidth;
      float y2 = endCell.OwnerRow.Top + 8F * cellSize;

      float x3 = x2 - triangleWidth;
      float x4 = x1 + triangleWidth;
      float y3 = y2 - 3F * cellSize;

      Points.Clear();
      Points.Add(new PointF(x1, y1));
      Points.Add(new PointF(x2, y1));
      Points.Add(new PointF(x2, y2));
      Points.Add(new PointF(x3, y3));
      Points.Add(new PointF(x4, y3));
      Points.Add(new PointF(x1, y2));
    }

    /// <summary>
    /// The diamond is centred in the start cell, with half-diagonal 0.35 of the smaller cell side
    /// less the line width. For height 20, width 30, line width 1 and row top 100: min 19, distance
    /// 6.65, centre y 110, so y runs from 103.35 to 116.65.
    /// </summary>
    private void CalculatePointsByMilestone() {
      InBarBodyCell startCell = StartDateCell;
      InBarBodyRow bodyRow = (InBarBodyRow)startCell.OwnerRow;
      InBarBodyColumn bodyColumn = (InBarBodyColumn)startCell.OwnerColumn;

      float lineWidth = OwnerBar.OwnerBarBodyPanel.LineWidth;
      float rowColumnSize = Math.Min(bodyRow.Height - lineWidth, bodyColumn.Width - lineWidth);
      float borderSize = rowColumnSize / 10F;
      float distance = 3.5F * borderSize;

      float y = bodyRow.Top + (bodyRow.Bottom - bodyRow.Top) / 2F;
      float y1 = y - distance;
      float y2 = y + distance;

      float x = bodyColumn.Left + (bodyColumn.Right - bodyColumn.Left) / 2F;
      float x1 = x - distance;
      float x2 = x + distance;

      Points.Clear();
      Points.Add(new PointF(x, y1));
      Points.Add(new PointF(x2, y));
      Points.Add(new PointF(x, y2));
      Points.Add(new PointF(x1, y));
    }

    /// <summary>
    /// Each handle is a strip along one edge: TopLeft is the left edge, TopRight the top edge,
    /// BottomRight the right edge and BottomLeft the bottom edge, each HandleSize thick. An unknown
    /// number gives a rectangle of float.MinValue values.
    /// </summary>
    private RectangleF GetHandleRectangleByNormal(Int32 handleNo) {
      float x1 = Points[(Int32)EnNormalPoint.TopLeft].X;
      float x2 = Points[(Int32)EnNormalPoint.TopRight].X;
      float y1 = Points[(Int32)EnNormalPoint.TopLeft].Y;
      float y2 = Points[(Int32)EnNormalPoint.BottomLeft].Y;

      float x = float.MinValue;
      float y = float.MinValue;
      float width = float.MinValue;
      float height = float.MinValue;

      switch (handleNo) {
        case (Int32)EnNormalPoint.TopLeft:
          x = x1;
          y = y1;
          width = HandleSize.Width;
          height = y2 - y1;
          break;
        case (Int32)EnNormalPoint.TopRight:
          x = x1;
          y = y1;
          width = x2 - x1;
          height = HandleSize.Height;
          break;
        case (Int32)EnNormalPoint.BottomRight:
          x = x2 - HandleSize.Width;
          y = y1;
          width = HandleSize.Width;
          height = y2 - y1;
          break;
        case (Int32)EnNormalPoint.BottomLeft:
          x = x1;
          y = y2 - HandleSize.Height;
          width = x2 - x1;
          height = HandleSize.Height;
          break;
      }

      return new RectangleF(x, y, width, height);
    }

    /// <summary>
    /// Returns the index of the row-header column found for the date, or Int32.MinValue when none
    /// is found, which makes the IsExists checks false.
    /// </summary>
    private Int32 GetDateColumnIndex(DateTime dateTime) {
      InBarRowHeaderColumnCollection rowHeaderColumns = (InBarRowHeaderColumnCollection)OwnerBar.OwnerBarRowHeaderPanel.Columns;
      InBarRowHeaderColumn rowHeaderColumn = rowHeaderColumns.FindByDateTime(dateTime);
      int columnIndex = Int32.MinValue;

      if (CgInstanceUtil.IsAlived(rowHeaderColumn)) {
        columnIndex = rowHeaderColumn.Index;
      }

      return columnIndex;
    }

    #endregion
  }
}
