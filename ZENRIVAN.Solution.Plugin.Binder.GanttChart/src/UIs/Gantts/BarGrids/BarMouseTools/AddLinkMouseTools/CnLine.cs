/*
 * A line shape that adds no state of its own to AgLine. Clone goes through the protected copy
 * constructor, which lets AgLine copy its state and then calls CloneInstance, whose body is empty.
 * Construction, finalization and DisposeCore likewise only forward to empty helpers and the base
 * class.
 */
using ZENRIVAN.General.WinFramework.Drawings.Shapes.Lines;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.AddLinkMouseTools
{
	/////////////////////////////////////
	/// <summary>
	/// CnLine : ガントチャートのラインクラス
	/// </summary>
	/////////////////////////////////////
	public class CnLine : AgLine
	{
		#region インスタンスメンバ変数の宣言


		#endregion

		#region コンストラクタ／デストラクタ

		//=====================================
		/// <summary>
		/// コンストラクタ
		/// </summary>
		//=====================================
		public CnLine ( )
		{
			// InitializeInstance has an empty body; all line state lives in AgLine.
			InitializeInstance ( );
		}

		//=====================================
		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		/// <param name="source">コピー元</param>
		//=====================================
		protected CnLine ( CnLine source ) : base ( source )
		{
			// The base copy constructor has already run, so AgLine's state is copied;
			// CloneInstance adds nothing, since CnLine has no fields.
			CloneInstance ( source );	
		}

		//=====================================
		/// <summary>
		/// デストラクタ
		/// </summary>
		//=====================================
		~CnLine ( )
		{
			// Passing false skips TerminateInstance and leaves only the base DisposeCore work.
			Dispose ( false );
		}
		
		//=====================================
		/// <summary>
		/// dispose呼び出し時にdisopseされるべきインスタンスのDisposeを行う
		/// </summary>
		/// <param name="disposing">イベント起因判定</param>
		//=====================================
		protected override void DisposeCore ( bool disposing )
		{
			//--------------------------------
			// managed、unmanagedどちらのリソースもdispose
			//--------------------------------
			if ( disposing ) {
				// Reached only on an explicit Dispose; the base call after this block runs in both
				// cases.
				TerminateInstance ( );
			}
			//--------------------------------
			// 親クラスのdisposeCoreを呼ぶ
			//--------------------------------
			base.DisposeCore ( disposing );
		}

		#endregion

		#region プロパティの公開

		#endregion

		#region イベントの公開

		#endregion

		#region メソッドの公開

		//=====================================
		/// <summary>
		/// 複製を返す
		/// </summary>
		//=====================================
		public override object Clone ( )
		{
			// Constructs a CnLine rather than an AgLine, so the copy keeps this runtime type; a
			// subclass that does not override Clone would get a plain CnLine back.
			return new CnLine ( this );
		}

		#endregion

		#region メソッドのプライベート定義

		//=====================================
		/// <summary>
		/// インスタンスの初期化
		/// </summary>
		//=====================================
		private void InitializeInstance ( )
		{
			//--------------------------------
			// インスタンス変数の初期化
			//--------------------------------
			//--------------------------------
			// コントロールの初期化
			//--------------------------------
			//--------------------------------
			// データベースなど不確定要素による初期化
			//--------------------------------
			//--------------------------------
			// ビューの初期化
			//--------------------------------
		}

		//=====================================
		/// <summary>
		/// インスタンスの複製
		/// </summary>
		/// <param name="source">コピー元</param>
		//=====================================
		private void CloneInstance ( AgLine source )
		{
			//--------------------------------
			// インスタンス変数の複製
			//--------------------------------
			//--------------------------------
			// コントロールの複製
			//--------------------------------
			//--------------------------------
			// データベースなど不確定要素による複製
			//--------------------------------
			//--------------------------------
			// ビューの複製
			//--------------------------------
		}

		//=====================================
		/// <summary>
		/// インスタンスの終了
		/// </summary>
		//=====================================
		private void TerminateInstance ( )
		{
		}

		#endregion
	}
}
