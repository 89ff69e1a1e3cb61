using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZENRIVAN.General.WinFramework.Drawings.Shapes.Expanders;
using SD = System.Drawing;

namespace ZENRIVAN.General.WinGridControl.Cells
{
	/// <summary>
	/// AgCellExpander : Abstract Class Of Cell Expander
	/// </summary>
	/// <remarks>
	/// <para>Guid : b70fb3e6-c1ba-4598-8364-52f8e4709b35</para>
	/// <para>Date : 2006/Jan/17 Mon</para>
	/// </remarks>
	/// <seealso cref="IgCellExpander"/>
	/// <seealso cref="ZENRIVAN.General.WinFramework.Drawings.Shapes.Expanders.IgExpander"/>
	/// <seealso cref="ZENRIVAN.General.WinFramework.Drawings.Shapes.Rectangles.IgRectangle"/>
	/// <seealso cref="ZENRIVAN.General.WinFramework.Drawings.Shapes.IgShape"/>
	/// <seealso cref="ZENRIVAN.General.ComFramework.SubClasses.Systems.IgDisposable"/>
	/// <seealso cref="Cell"/>
	[Serializable]
	public abstract class AgCellExpander : ZENRIVAN.General.WinFramework.Drawings.Shapes.Expanders.AgExpander, IgCellExpander
	{
		#region -- Abstract Class Part In Constructors & Destructor --

		#region ++ Constructors & Destructor ++

		/////////////////////////////////////////////////////////////////////////
		// Constructors & Destructor                                           //
		/////////////////////////////////////////////////////////////////////////

		#region + AgCellExpander() +

		/// <overloads>
		/// Constructors
		/// </overloads>
		/// <summary>
		/// Constructor
		/// </summary>
		protected AgCellExpander() : base()
		{
			// Instance Initialize
			this.InitializeInstance();
		}

		#endregion

		#region + AgCellExpander(AgCellExpander source) +

		/// <overloads>
		/// Constructors
		/// </overloads>
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="source">
		/// AgCellExpander Source
		/// </param>
		protected AgCellExpander(AgCellExpander source) : base(source)
		{
			// Instance Cloning
			this.CloneInstance(source);
		}

		#endregion

		#region + ~AgCellExpander() +

		/// <summary>
		/// Destructor
		/// </summary>
		~AgCellExpander()
		{
			// DisposeCore Call, Immediately!!!
			this.Dispose(false);
		}

		#endregion

		#region + void DisposeCore(bool disposing) +

		/// <summary>
		/// Called by base class ZENRIVAN.General.ComFramework.SubClasses.Systems.AgDisposable's
		/// Dispose or Finalize method.
		/// Haven't to direct call.
		/// </summary>
		/// <param name="disposing">
		/// <para>If true, base class ZENRIVAN.General.ComFramework.SubClasses.Systems.AgDisposable's</para>
		/// <para>DisposeCore method callded by base class</para>
		/// <para>ZENRIVAN.General.ComFramework.SubClasses.Systems.AgDisposable's Dispose method</para>
		/// <para>or false, DisposeCore methodcalled by DestructorCore method. </para>
		/// </param>
		protected override void DisposeCore(bool disposing)
		{
			// disposing equals false, when called from finalizer
			// else equals true.

			// Check disposing flag
			if(disposing)
			{
				// Instance Terminate
				this.TerminateInstance();
			}

			// Call Base Class's DisposeCore
			base.DisposeCore(disposing);
		}

		#endregion

		#endregion

		#endregion

		#region -- Abstract Class Part In Methods --

		#region ++ Methods ++

		/////////////////////////////////////////////////////////////////////////
		// Methods                                                             //
		/////////////////////////////////////////////////////////////////////////

		#region + void CalculatePoints(SD.Rectangle cellArea) +

		/// <summary>
		/// CalculatePoints of Expander
		/// </summary>
		/// <param name="cellArea">Cell draw area</param>
		public virtual void CalculatePoints(SD.Rectangle cellArea)
		{
			// Calculate Create Area
			this.Left = cellArea.X;
			// Centres the 8-pixel box on the cell's vertical midpoint. For a cell at Y 20 with
			// Height 16, Top is 20 + 8 - 4 = 24, so the box spans 24 to 32. The float division
			// keeps the half pixel for odd heights: Height 15 gives a midpoint of 27.5 and a Top
			// of 23.5.
			this.Top = (cellArea.Y + (cellArea.Height / 2.0f)) - 4.0f;
			// The size is fixed at 8 by 8 whatever the cell size, so a row shorter than 8 lets the
			// box spill past the cell's top and bottom.
			this.Width = 8;
			// Left takes the cell area's X unchanged. The caller shifts that X before passing it
			// in, so any inset belongs to the caller.
			this.Height = 8;

			// Canculate Symbol(Cross) PointF Array
			this.CalculateSymbolPoints();
		}

		#endregion

		#region + void InitializeInstance() +

		/// <summary>
		/// All Property Default Initialize
		/// </summary>
		private void InitializeInstance()
		{
		}

		#endregion

		#region + void CloneInstance(AgCellExpander source) +

		/// <summary>
		/// All Property Cloning
		/// </summary>
		/// <param name="source">
		/// AgCellExpander Source
		/// </param>
		private void CloneInstance(AgCellExpander source)
		{
		}

		#endregion

		#region + void TerminateInstance() +

		/// <summary>
		/// Instance Finalize
		/// </summary>
		private void TerminateInstance()
		{
		}

		#endregion

		#endregion

		#endregion
	}

	/// <summary>
	/// CgCellExpander : Class Of Cell Expander
	/// </summary>
	/// <remarks>
	/// <para>Guid : b70fb3e6-c1ba-4598-8364-52f8e4709b35</para>
	/// <para>Date : 2006/Jan/17 Mon</para>
	/// </remarks>
	/// <seealso cref="AgCellExpander"/>
	[Serializable]
	public class CgCellExpander : AgCellExpander
	{
		#region -- Constructors & Destructor & Instance Attaching --

		#region ++ Constructors & Destructor ++

		/////////////////////////////////////////////////////////////////////////
		// Constructors & Destructor                                           //
		/////////////////////////////////////////////////////////////////////////

		#region + CgCellExpander() +

		/// <overloads>
		/// Constructors
		/// </overloads>
		/// <summary>
		/// Constructor
		/// </summary>
		public CgCellExpander() : base()
		{
			// Instance Initialize
			this.InitializeInstance();
		}

		#endregion

		#region + CgCellExpander(CgCellExpander source) +

		/// <overloads>
		/// Constructors
		/// </overloads>
		/// <summary>
		/// Constructors
		/// </summary>
		/// <param name="source">
		/// CgCellExpander Source
		/// </param>
		public CgCellExpander(CgCellExpander source) : base(source)
		{
			// Instance Cloning
			this.CloneInstance(source);
		}

		#endregion

		#region + ~CgCellExpander() +

		/// <summary>
		/// Destructor
		/// </summary>
		~CgCellExpander()
		{
			// DisposeCore Call, Immediately!!!
			this.Dispose(false);
		}

		#endregion

		#region + void DisposeCore(bool disposing) +

		/// <summary>
		/// Called by base class ZENRIVAN.General.ComFramework.SubClasses.Systems.AgDisposable's
		/// Dispose or Finalize method.
		/// Haven't to direct call.
		/// </summary>
		/// <param name="disposing">
		/// <para>If true, base class ZENRIVAN.General.ComFramework.SubClasses.Systems.AgDisposable's</para>
		/// <para>DisposeCore method callded by base class</para>
		/// <para>ZENRIVAN.General.ComFramework.SubClasses.Systems.AgDisposable's Dispose method</para>
		/// <para>or false, DisposeCore methodcalled by DestructorCore method. </para>
		/// </param>
		protected override void DisposeCore(bool disposing)
		{
			// disposing equals false, when called from finalizer
			// else equals true.

			// Check disposing flag
			if(disposing)
			{
				// Instance Terminate
				this.TerminateInstance();
			}

			// Call Base Class's DisposeCore
			base.DisposeCore(disposing);
		}

		#endregion

		#endregion

		#endregion 

		#region -- Methods --

		#region ++ Methods ++

		/////////////////////////////////////////////////////////////////////////
		// Methods                                                             //
		/////////////////////////////////////////////////////////////////////////

		#region + object Clone() +

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		/// <remarks>
		/// To copy an object, it must have a constructor 
		/// with a signature like the following:
		/// public constructor_name(constructor_name source).
		/// The constructor should explicitly copy inheritable members,
		/// because they will not be implicitly copied. 
		/// The source object is passed back to the copy constructor in the source parameter.
		/// </remarks>
		public override object Clone()
		{
			// CgCellExpander Cloning
			return new CgCellExpander(this);
		}

		#endregion

		#region + void InitializeInstance() +

		/// <summary>
		/// All Property Default Initialize
		/// </summary>
		private void InitializeInstance()
		{
		}

		#endregion

		#region + void CloneInstance(AgCellExpander source) +

		/// <summary>
		/// All Property Cloning
		/// </summary>
		/// <param name="source">
		/// AgCellExpander Source
		/// </param>
		private void CloneInstance(AgCellExpander source)
		{
		}

		#endregion

		#region + void TerminateInstance() +

		/// <summary>
		/// Instance Finalize
		/// </summary>
		private void TerminateInstance()
		{
		}

		#endregion

		#endregion

		#endregion
	}
}
