/*
 * Base for polygon shapes whose geometry is an ordered list of absolute points, where each point's
 * index doubles as its handle number. Move shifts every point and Resize replaces the point at one
 * handle. Hit testing builds a temporary GraphicsPath from the points, and drawing fills the
 * polygon and then outlines it. The copy constructor gives the clone its own list holding the
 * source's points, so later edits to one don't affect the other. Disposal clears and drops the
 * list, so the shape must not be used afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Drawings.Shapes.Polygons
{
	[Serializable]
	
    public abstract class AgPolygon : AgShape, IgPolygon
    {
		#region Constants

        /// <summary>
        /// Handles are numbered from 0, matching list indexes.
        /// </summary>
        private const int _HANDLE_MIN = 0;


		#endregion

        #region Fields

        //--------//
        // MEMORY //
        //--------//
        private List<PointF> _points;	// (Absolute)

		#endregion

        #region Constructors/Destructors

        //--------//
        // SYSTEM //
        //--------//
        protected AgPolygon()
        {
            InitializeInstance();
        }
		/// <summary>
		/// The base copy runs first; CloneInstance then copies the points. PointF is a struct, so
		/// the values are copied and not shared.
		/// </summary>
		protected AgPolygon(AgPolygon source) : base (source)
		{
			CloneInstance(source);
		}
        ~AgPolygon()
        {
			Dispose(false);
        }

		#endregion

		#region Methods

		//--------//
		// STATIC //
		//--------//
		protected override void DisposeCore(bool disposing)
		{
			if (disposing == true)
			{
				TerminateInstance();
			}

			base.DisposeCore(disposing);
		}

		#endregion

		#region Propertys

		//----------------//
		// IG-GEOMETRY-2D //
		//----------------//
		public List<PointF> Points
		{
			get
			{
				// Returns the live list, so callers that add or remove points change the handle
				// range and what gets drawn.
				return _points;
			}
		}

		//-----------------//
		// AG-GEOMETRY-2D //
		//-----------------//
		public override int MinHandleNo
		{
			get
			{
				return _HANDLE_MIN;
			}
		}
		public override int MaxHandleNo
		{
			get
			{ 
				// An empty list gives -1, below MinHandleNo, meaning there is no handle; one point
				// gives handle 0 only.
				return _points.Count - 1; 
			}
		}
		protected override bool CanDraw
		{
			get
			{
				// Drawing is skipped unless there are at least two points.
				return _points.Count > 1;
			}
		}

		#endregion

        #region Geomety2D-Interface

		//----------------//
		// IG-GEOMETRY-2D //
		//----------------//
        public override void Move(float deltaX, float deltaY)
        {
			float posX = 0f;
			float posY = 0f;

			// PointF is a struct and the list indexer returns a copy, so each element is replaced
			// with a new PointF instead of being edited in place.
			for (int i = 0; i < _points.Count; i++)
			{
				posX = _points[i].X + deltaX;
				posY = _points[i].Y + deltaY;

				_points[i] = new PointF(posX, posY);
			}
        }
        public override void Resize(int handleNo, PointF point)
        {
			// No range check here; a handle number outside 0 to Count-1 makes the list indexer
			// throw ArgumentOutOfRangeException.
			_points[handleNo] = point;
        }
		public override bool ContainsPointInShape(PointF point)
		{
			bool isContains = false;

			// An empty list reports no hit without building a path.
			if (_points.Count > 0)
			{
				using (GraphicsPath graphicsPath = new GraphicsPath())
				{
					graphicsPath.Reset();

					graphicsPath.StartFigure();
					graphicsPath.AddPolygon(_points.ToArray());
					graphicsPath.CloseFigure();

					// IsVisible tests the closed figure's interior using the path's fill mode,
					// which is Alternate unless changed, so a point inside a self-overlapping
					// region can test as outside.
					isContains = graphicsPath.IsVisible(point);
				}
			}

			return isContains;
		}

        #endregion

		#region Drawing2D-Callback(Handlers)

		//-----------------------//
		// DRAWING-2D-CALLBACK-H //
        //-----------------------//
		protected override void DrawShape(Graphics graphics)
		{
            // Both the pen and the brush are disposed when drawing ends, because they are created
            // fresh on every call.
            using (Pen pen = new Pen(LineColor, LineWidth))
            {
                using (Brush brush = new SolidBrush(FillColor))
                {
                    PointF[] points = _points.ToArray();

                    // Filling first and outlining second keeps the outline on top of the fill.
                    graphics.FillPolygon(brush, points);
                    graphics.DrawPolygon(pen, points);
                }
            }
		}

		#endregion

		#region Access-Helpers

		//----------------//
		// ACCESS-HELPERS //
		//----------------//
		protected override PointF GetHandleCenterPoint(int handleNo)
		{
			// A handle sits exactly on its point, so the handle number must be a valid index.
			return _points[handleNo];
		}

        #endregion

        #region Methods

        //--------//
        // CREATE //
        //--------//
        private void InitializeInstance()
        {
			_points = CreatePoints();
        }
		private void CloneInstance(AgPolygon source)
		{
			// A fresh list is made before copying, so the clone never shares the source's list
			// object.
			_points = CreatePoints();

			ClonePoints(source._points);
		}

        //---------//
        // DISPOSE //
        //---------//
        private void TerminateInstance()
        {
			DisposePoints();
        }

		//-------------//
		// POINT-LIST //
		//-------------//
		private List<PointF> CreatePoints()
		{
			return new List<PointF>();
		}
		private void ClonePoints(List<PointF> points)
		{
			for (int i = 0; i < points.Count; i++)
			{
				_points.Add(points[i]);
			}
		}
		private void DisposePoints()
		{
			// The null check makes disposal safe to repeat. Nulling the field means later use
			// fails, instead of silently working on an empty list.
			if (CgInstanceUtil.IsNull(_points) == false)
			{
				_points.Clear();
				_points = null;
			}
		}

		#endregion
	}
}
