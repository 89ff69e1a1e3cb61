/*
 * Draws a vertical zigzag polyline through a gantt bar panel at the column of a given date.
 * Prepare must run first: it clears the points and the draw position, finds the row-header column
 * for the date, sets DrawX to that column's right edge and adds a top point at y 0.
 * CalculatePoints appends a top point, an optional bend point at the progress edge and a bottom
 * point for the plan it is given. DrawShape adds a last point at the rows' bottom and draws the
 * line; int.MinValue in DrawX means no position, and CanDraw then skips drawing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Drawings.Shapes.Polygons;
using ZENRIVAN.General.WinGridControl;
using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes
{
	/////////////////////////////////////
	/// <summary>
	/// CnZigzag : ガントチャートのジグザグクラス
	/// </summary>
	/////////////////////////////////////
	public class CnZigzag : AgPolygon, InZigzag
	
	{
		#region クラスメンバ変数の宣言

		/// <summary>
		/// The _D widths are used when the owner panel is not printing and the _P widths when it
		/// is; for example Thick gives 3.0 on screen and 0.6 in print.
		/// </summary>
		private const float _DEFAULT_WIDTH_THIN_D    = 1.0f;
		private const float _DEFAULT_WIDTH_THIN_P    = 0.1f;
		private const float _DEFAULT_WIDTH_MIDDLE_D  = 2.0f;
		private const float _DEFAULT_WIDTH_MIDDLE_P  = 0.4f;
		private const float _DEFAULT_WIDTH_THICK_D   = 3.0f;
		private const float _DEFAULT_WIDTH_THICK_P   = 0.6f;

		#endregion

		#region インスタンスメンバ変数の宣言

		// オーナーバー行ボディパネル
		private InBarBodyPanel _ownerBarBodyPanel;

		// ジグザグの描画位置（X）
		private int _drawX;

		#endregion

		#region コンストラクタ／デストラクタ

		//=====================================
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="ownerBarBodyPanel">オーナーバー行ボディパネル</param>
		//=====================================
		public CnZigzag ( InBarBodyPanel ownerBarBodyPanel )
		{
			// Stores the panel and sets _drawX to int.MinValue, so a new zigzag reports CanZigzag
			// false until Prepare finds a column.
			InitializeInstance ( ownerBarBodyPanel );
		}
		
		//=====================================
		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		/// <param name="source">コピー元</param>
		//=====================================
		protected CnZigzag ( CnZigzag source ) : base ( source )
		{
			// The base copy constructor has copied the polygon; CloneInstance then copies the
			// panel reference and draw position, so both instances share one panel.
			CloneInstance ( source );	
		}

		//=====================================
		/// <summary>
		/// デストラクタ
		/// </summary>
		//=====================================
		~CnZigzag ( )
		{
			// The finalizer path leaves the panel reference in place and runs only the base
			// cleanup.
			Dispose ( false );
		}
		
		//=====================================
		/// <summary>
		/// disoseCoreを呼び出し時にdisopseされるべきインスタンスのDisposeを行う
		/// </summary>
		/// <param name="disposing">イベント起因判定</param>
		//=====================================
		protected override void DisposeCore ( bool disposing )
		{
			//--------------------------------
			// managed、unmanagedどちらのリソースもdispose
			//--------------------------------
			if ( disposing ) {
				// The owner panel reference is dropped only on an explicit Dispose.
				TerminateInstance ( );
			}
			//--------------------------------
			// 親クラスのdisposeCoreを呼ぶ
			//--------------------------------
			base.DisposeCore ( disposing );
		}

		#endregion

		#region プロパティの公開

		//=====================================
		/// <summary>
		/// ジグザグが描画位置を保持しているかを返す
		/// </summary>
		//=====================================
		public bool CanZigzag
		{
			// int.MinValue is the no-position marker set by InitializeInstance and ClearDrawX; any
			// other value, even a negative one, counts as a position.
			get { return ! ( DrawX == int.MinValue ); }
		}

		/// <summary>
		/// shapeが描画可能かを調べる（オーバーライド）
		/// </summary>
		protected override bool CanDraw
		{
			// Needs both a non-empty point list and a set DrawX; after Prepare with isZigzag
			// false, the points are empty and DrawX is cleared, so nothing draws.
			get { return IsPointCalculated && CanZigzag; }
		}
		//=====================================
		/// <summary>
		/// オーナーバー行ボディパネルを取得する
		/// </summary>
		//=====================================
		private InBarBodyPanel OwnerBarBodyPanel
		{
			get { return _ownerBarBodyPanel; }
		}

		//=====================================
		/// <summary>
		/// 印刷モード中かを返す
		/// </summary>
		//=====================================
		private bool IsPrint
		{
			get
			{
				// Reads the owner panel on every call, so the panel must still be set when the
				// width is read.
				return _ownerBarBodyPanel.IsPrint;
			}
		}

		//=====================================
		/// <summary>
		/// 頂点を所持しているかを返す
		/// </summary>
		//=====================================
		private bool IsPointCalculated
		{
			// Prepare clears Points, so this is false until Prepare adds its top point.
			get { return 0 < Points.Count; }
		}

		//=====================================
		/// <summary>
		/// ジグザグの描画位置（X）を取得／設定する
		/// </summary>
		//=====================================
		private int DrawX
		{
			get { return _drawX; }
			set 
			{
				int drawX = value;
				// Writes only on change; int.MinValue is also accepted here and means no position.
				if ( ! drawX.Equals ( _drawX ) ) {
					_drawX = drawX;
				}
			}
		}

		//=====================================
		/// <summary>
		/// ジグザグセクションを取得する
		/// </summary>
		//=====================================
		private IcZigzagSection ZigzagSection
		{
			// Read from the global gantt chart configuration on each access, so thickness and
			// colour changes apply on the next draw.
			get { return CcConfigurationUtil.GanttChart.ZigzagSection; }
		}

		//=====================================
		/// <summary>
		/// ジグザグの幅を取得する
		/// </summary>
		//=====================================
		private float ZigzagWidth
		{
			get
			{
				// 初期化
				float lineWidth = _DEFAULT_WIDTH_MIDDLE_D;
				// Middle is the fallback for any thickness other than Thin or Thick.
				float printWidth = _DEFAULT_WIDTH_MIDDLE_P;

				// 細さにより取得
				switch ( ZigzagSection.Thickness )
				{
					case EcZigzagThickness.Thin:
						lineWidth = _DEFAULT_WIDTH_THIN_D;
						printWidth = _DEFAULT_WIDTH_THIN_P;
						break;
					case EcZigzagThickness.Thick:
						lineWidth = _DEFAULT_WIDTH_THICK_D;
						printWidth = _DEFAULT_WIDTH_THICK_P;
						break;
				}
				
				// 印刷モードに返す
				if ( ! IsPrint ) {
					// For example, Thin returns 1.0 on screen and 0.1 when printing.
					return lineWidth;
				}
				return printWidth;
			}
		}

		#endregion

		#region イベントの公開

		#endregion

		#region メソッドの公開

		/// <summary>
		/// Shapeの各種ポイント計算に先立って描画要素を決定する
		/// </summary>
		/// <param name="isZigzag">ジグザグするか</param>
		/// <param name="date">ジグザグ日</param>
		public void Prepare ( bool isZigzag, DateTime date )
		{
			//--------------------------------
			// 頂点の削除
			//--------------------------------
			Points.Clear ( );
			//--------------------------------
			// 描画位置をクリア
			//--------------------------------
			ClearDrawX ( );

			//--------------------------------
			// ジグザグしない場合は処理しない
			//--------------------------------
			if ( isZigzag == false ) {
				// Leaves the points empty and DrawX cleared, so CanDraw stays false.
				return;
			}

			//--------------------------------
			// ガントグリッドの取得
			//--------------------------------
			IgGrid grid = OwnerBarBodyPanel.OwnerGrid;
			// The cast requires the grid's row-header columns to be bar row-header columns; any
			// other collection type throws InvalidCastException.
			InBarRowHeaderColumnCollection rowHeaderColumns = ( InBarRowHeaderColumnCollection ) grid.RowHeaderPanel.Columns;

			//--------------------------------
			// 渡された日付からヘッダ列を取得
			//--------------------------------
			InBarRowHeaderColumn rowHeaderColumn = rowHeaderColumns.FindByDateTime ( date );
			if ( ! CgInstanceUtil.IsAlived ( rowHeaderColumn ) ) {
				// A date with no matching column leaves the points empty and DrawX at
				// int.MinValue, so nothing is drawn.
				return;
			}

			//--------------------------------
			// ジグザグ位置の取得
			//--------------------------------
			DrawX = rowHeaderColumn.Right;

			//--------------------------------
			// 上部描画ポイントの追加
			//--------------------------------
			Points.Add ( new PointF ( DrawX, 0 ) );
		}

		/// <summary>
		/// Shapeの各頂点を計算する
		/// </summary>
		/// <param name="plan">プラン</param>
		public void CalculatePoints ( InPlan plan )
		{
			//--------------------------------
			// プラン領域を取得
			//--------------------------------
			RectangleF planArea = plan.NormalArea;
			//--------------------------------
			// 進捗矩形の取得
			//--------------------------------
			InProgress progress = plan.Progress;

			//--------------------------------
			// 描画位置の取得
			//--------------------------------
			float drawX = DrawX;

			//--------------------------------
			// 上部描画ポイントの追加
			//--------------------------------
			float topX = drawX;
			// Joins Prepare's top point at y 0 to the plan's top edge at the same x, giving a
			// vertical segment down to the plan.
			float topY = planArea.Top;

			Points.Add ( new PointF ( topX, topY ) );

			//--------------------------------
			// 中部描画ポイントの追加
			//--------------------------------
			//--------------------------------
			// 到達前
			//--------------------------------
			bool isMiddlePoint = false;
			//--------------------------------
			// 実数RECT到達前
			//--------------------------------
			if ( ! isMiddlePoint ) {
				// Case one: the progress ends left of the marker and is below 100, for example
				// progress right 80, drawX 120 and rate 50 bend the line back to x 80.
				isMiddlePoint = (progress.Right < drawX) && (progress.Rate < 100);
			}
			//--------------------------------
			// 各RECT到達前
			//--------------------------------
			if ( ! isMiddlePoint ) {
				// Case two: the progress reaches past the marker and is above 0, for example
				// progress right 150, drawX 120 and rate 30 bend it forward to x 150; equal x
				// values never add a bend.
				isMiddlePoint = (drawX < progress.Right) && (progress.Rate > 0);
			}

			if ( isMiddlePoint ) {
				float middleX = progress.Right;
				// The bend sits at the vertical middle of the progress rectangle, for example top
				// 10 and bottom 30 give y 20.
				float middleY = progress.Top + ( progress.Bottom - progress.Top ) / 2;;
				Points.Add ( new PointF ( middleX, middleY ) );
			}

			//--------------------------------
			// 下部描画ポイントの追加
			//--------------------------------
			float bottomX = drawX;
			float bottomY = planArea.Bottom;

			// Returns to drawX at the plan's bottom, so each plan adds its top, optional bend and
			// bottom points in that order.
			Points.Add ( new PointF ( bottomX, bottomY ) );
		}
		
		//=====================================
		/// <summary>
		/// 複製を返す
		/// </summary>
		//=====================================
		public override object Clone ( )
		{
			// The copy goes through the protected copy constructor and keeps the owner panel and
			// DrawX.
			return new CnZigzag ( this );
		}
		
		/// <summary>
		/// shapeを描画する（オーバーライド）
		/// </summary>
		/// <param name="graphics">グラフィックス</param>
		protected override void DrawShape ( Graphics graphics )
		{
			//--------------------------------
			// 描画ポイントの追加
			//--------------------------------
			//--------------------------------
			// 下部描画ポイントの追加
			//--------------------------------
			Points.Add ( new PointF ( DrawX, OwnerBarBodyPanel.Rows.Bottom ) );
			//--------------------------------
			// 幅の設定
			//--------------------------------
			LineWidth = ZigzagWidth;
			// The width depends on print mode and the colour comes from the configuration; both
			// are set on the shape before the pen is built from them.
			LineColor = ZigzagSection.Color;

			//--------------------------------
			// ペンの作成
			//--------------------------------
			using ( Pen pen = new Pen ( LineColor, LineWidth ) ) {
				//--------------------------------
				// ペンの設定
				//--------------------------------
				pen.LineJoin = LineJoin.Bevel;

				//--------------------------------
				// スムージング設定の退避
				//--------------------------------
				SmoothingMode smoothingModeBack = graphics.SmoothingMode;
				//--------------------------------
				// スムージングの設定
				//--------------------------------
				graphics.SmoothingMode = SmoothingMode.AntiAlias;
				
				//--------------------------------
				// ジグザグの斜線を引く
				//--------------------------------
				graphics.DrawLines ( pen, Points.ToArray ( ) );

				//--------------------------------
				// スムージング設定の復旧
				//--------------------------------
				graphics.SmoothingMode = smoothingModeBack;
			}
		}

		#endregion

		#region プロパティのプライベート定義

		#endregion

		#region メソッドのプライベート定義

		//=====================================
		/// <summary>
		/// インスタンスの初期化
		/// </summary>
		/// <param name="ownerBarBodyPanel">オーナーバー行ボディパネル</param>
		//=====================================
		private void InitializeInstance ( InBarBodyPanel ownerBarBodyPanel )
		{
			//--------------------------------
			// インスタンス変数の初期化
			//--------------------------------
			_ownerBarBodyPanel = ownerBarBodyPanel;
			// Marks the zigzag as having no position until Prepare sets one.
			_drawX = int.MinValue;
		}

		//=====================================
		/// <summary>
		/// インスタンスの複製
		/// </summary>
		/// <param name="source">コピー元</param>
		//=====================================
		private void CloneInstance ( CnZigzag source )
		{
			//--------------------------------
			// インスタンス変数の複製
			//--------------------------------
			_ownerBarBodyPanel = source._ownerBarBodyPanel;
			// Copies the draw position as is, including the int.MinValue marker.
			_drawX = source._drawX;
		}

		//=====================================
		/// <summary>
		/// インスタンスの終了
		/// </summary>
		//=====================================
		private void TerminateInstance ( )
		{
			// After this, IsPrint and Prepare can no longer reach the panel.
			_ownerBarBodyPanel = null;
		}

		//=====================================
		/// <summary>
		/// ジグザグの描画位置をクリアする
		/// </summary>
		//=====================================
		private void ClearDrawX ( )
		{
			// Resets to the no-position marker that CanZigzag tests.
			_drawX = int.MinValue;
		}

		#endregion
	}
}
