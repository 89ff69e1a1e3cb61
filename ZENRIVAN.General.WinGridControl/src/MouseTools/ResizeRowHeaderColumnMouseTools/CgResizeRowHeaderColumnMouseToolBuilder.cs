namespace ZENRIVAN.General.WinGridControl.MouseTools.ResizeRowHeaderColumnMouseTools
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using ZENRIVAN.General.WinFramework.Tools.MouseTools;
	using ZENRIVAN.General.WinGridControl.Panels;
	using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
	using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
	using ZENRIVAN.General.ComFramework.Utils;
	/// <summary>
	/// MouseToolBuilder For CgResizeRowHeaderColumnMouseTool
	/// </summary>
	/// <remarks>
	/// <para>Guid : 9e5dc076-99ab-43a7-b85d-3b70c1e9fc52</para>
	/// <para>Date : 2005/Nov/25 Fri</para>
	/// </remarks>
	public class CgResizeRowHeaderColumnMouseToolBuilder : ZENRIVAN.General.WinFramework.Tools.MouseTools.AgMouseToolBuilder
	{
		#region -- Member Variable Part --

		#region ++ Class Member Variables ++

		/// <summary>
		/// Class Type
		/// </summary>
		private static readonly Type __TYPE = typeof(CgResizeRowHeaderColumnMouseTool);
		#endregion

		#endregion

		#region -- Constructors & Destructor & Instance Attaching --

		#region ++ Constructors & Destructor ++

		/////////////////////////////////////////////////////////////////////////
		// Constructors & Destructor                                           //
		/////////////////////////////////////////////////////////////////////////

		#region + CgResizeRowHeaderColumnMouseToolBuilder() +

		/// <overloads>
		/// Constructors
		/// </overloads>
		/// <summary>
		/// Constructor
		/// </summary>
		public CgResizeRowHeaderColumnMouseToolBuilder() : base(__TYPE)
		{
			// Instance Initialize
			this.InitializeInstance();
		}

		#endregion

		#region + ~CgResizeRowHeaderColumnMouseToolBuilder() +

		/// <summary>
		/// Destructor
		/// </summary>
		~CgResizeRowHeaderColumnMouseToolBuilder()
		{
		}

		#endregion

		#endregion

		#endregion

		#region -- Methods --

		#region ++ Methods ++

		/////////////////////////////////////////////////////////////////////////
		// Methods                                                             //
		/////////////////////////////////////////////////////////////////////////
		#region + void InitializeInstance() +

		/// <summary>
		/// Instance(without External Resource) Default Initialize
		/// </summary>
		private void InitializeInstance()
		{
		}

		#endregion

		#region + bool CanHandle(IgMouseToolRequest mouseToolRequest) +

		/// <summary>
		/// Determines whether or not can handle the MouseToolRequest.
		/// </summary>
		/// <param name="mouseToolRequest">
		/// IgMouseToolRequest Source for generating of MouseTools
		/// </param>
		/// <returns>
		/// return value is given MouseToolRequest can be handled is true, 
		/// else false.
		/// </returns>
		public override bool CanHandle(IgMouseToolRequest mouseToolRequest)
		{
			// IgMouseToolRequest of Local Temp-Variable
			IgMouseToolRequest request = mouseToolRequest;

			// MouseEventArgs of Local Temp-Variable
			System.Windows.Forms.MouseEventArgs mouseArgs = request.MouseArgs;

			// IgMouseToolArgs of Local Temp-Variable
			IgMouseToolArgs mouseToolArgs = request.MouseToolArgs;

			// As Panel
			IgRowHeaderPanel panel = request.Executant as IgRowHeaderPanel;

			// null or Dead Check
			if(CgInstanceUtil.IsAlived(panel) == false)
			{
				// Only a live row-header panel can convert the pointer into grid coordinates, so
				// any other executant is refused.
				return false;
			}

			// MouseEventArgs is null(invalid argument)
			if(CgInstanceUtil.IsNull(mouseArgs) == true)
			{
				// The hit test needs the pointer location, so a request without mouse arguments
				// cannot match.
				return false;
			}

			// IgGridMouseToolArgs
			IgGridMouseToolArgs gridArgs = mouseToolArgs as IgGridMouseToolArgs;

			// Not IgGridMouseToolArgs
			if(CgInstanceUtil.IsNull(gridArgs) == true)
			{
				// Only grid tool arguments carry the cell under the pointer; other argument types
				// are refused.
				return false;
			}

			// null or Dead Check
			if(CgInstanceUtil.IsAlived(gridArgs.Cell) == false)
			{
				// The owning row and column are read from this cell, so a missing or disposed cell
				// ends the test here.
				return false;
			}

			// IgRow
			IgRow row = gridArgs.Cell.OwnerRow;

			// IgColumn
			IgColumn column = gridArgs.Cell.OwnerColumn;

			// IsResizeable
			if(column.CanResize == true)
			{
				// Cell Hit-Rectangle Calculate
				Rectangle hitRectangle = new Rectangle(column.Right - 3, row.Top, 3, row.Height);

				// Mouse Coordinate To GridPanel Coordinate
				Point gridCoord = panel.ConvertPointToGrid(mouseArgs.Location);

				// The hit strip is the last 3 pixels of the column, spanning the full row height.
				// With column.Right at 100 it covers X 97 to 99. Rectangle.Contains excludes the
				// right edge, so X 100 itself does not hit. The pointer is converted first because
				// the column and row bounds are in grid coordinates, not panel coordinates.
				return hitRectangle.Contains(gridCoord);
			}

			// false
			return false;
		}

		#endregion

		#endregion

		#endregion
	}
}
