/*
 * Links one task to the bar-row body panel that shows it, and owns the plan drawn for that task.
 * The constructor creates a CnPlan and passes this bar to it. Clone builds a bar for a given task
 * that shares the source's panel but gets its own plan cloned against the new bar. Disposal
 * releases the plan and clears both owner references; only the plan field is serialized, because
 * the task and panel fields are NonSerialized.
 */
using System;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.Bars
{
	/////////////////////////////////////
	/// <summary>
	/// CnBar : ガントチャートのバークラス
	/// </summary>
	/////////////////////////////////////
	[Serializable]
	public class CnBar : AgDisposable, InBar
	{
		#region インスタンスメンバ変数の宣言

		/// <summary>
		/// Not serialized, so a deserialized bar has a null owner task and IsValidOwnerTask reports
		/// false.
		/// </summary>
		[ NonSerialized ]
		private InTask _ownerTask;
		/// <summary>
		/// Not serialized either; after deserialization it stays null until OwnerBarBodyPanel is
		/// assigned.
		/// </summary>
		[ NonSerialized ]
		private InBarBodyPanel _ownerBarBodyPanel;

		/// <summary>
		/// Owned by this bar: created in the constructor, cloned for each copy and disposed with
		/// the bar.
		/// </summary>
		private InPlan _plan;

		#endregion

		#region コンストラクタ／デストラクタ

		//=====================================
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="ownerTask">所持オーナータスク</param>
		//=====================================
		public CnBar ( InTask ownerTask )
		{
			// Sets the owner task, leaves the panel unset and creates the plan.
			InitializeInstance ( ownerTask );
		}

		//=====================================
		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		/// <param name="source">コピー元</param>
		/// <param name="ownerTask">所持オーナータスク</param>
		//=====================================
		protected CnBar ( CnBar source, InTask ownerTask )
		{
			// No base copy constructor is called; all state comes from CloneInstance.
			CloneInstance ( source, ownerTask );
		}

		//=====================================
		/// <summary>
		/// デストラクタ
		/// </summary>
		//=====================================
		~CnBar ( )
		{
			// The finalizer passes false, so the plan is not disposed and the references are not
			// cleared on this path.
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
				// Only an explicit Dispose releases the plan and the owner references.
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
		/// バーがタスクを所持しているかを返す
		/// </summary>
		//=====================================
		public bool IsValidOwnerTask
		{
			get
			{
				return CgInstanceUtil.IsAlived ( _ownerTask );
			}
		}

		//=====================================
		/// <summary>
		/// バーを表示するタスクを所持するオーナーを取得する
		/// </summary>
		//=====================================
		public InTask OwnerTask
		{
			get { return _ownerTask; }
		}

		//=====================================
		/// <summary>
		/// バーがバーボディ行パネルを所持しているかを返す
		/// </summary>
		//=====================================
		public bool IsValidOwnerBarBodyPanel
		{
			get
			{
				return CgInstanceUtil.IsAlived ( _ownerBarBodyPanel );
			}
		}

		//=====================================
		/// <summary>
		/// バーを表示するバーボディ行パネルを所持するオーナーを取得／設定する
		/// </summary>
		//=====================================
		public InBarBodyPanel OwnerBarBodyPanel
		{
			get
			{
				return _ownerBarBodyPanel;
			} 
            set
            {
                // Assigned without a check; null is accepted and makes IsValidOwnerBarBodyPanel
                // false.
                InBarBodyPanel ownerBarBodyPanel = value; 
                _ownerBarBodyPanel = ownerBarBodyPanel;
            }
		}

		//=====================================
		/// <summary>
		/// バーを表示するバーボディ行パネルを所持するバー行ヘッダパネルを取得／設定する
		/// </summary>
		//=====================================
		public InBarRowHeaderPanel OwnerBarRowHeaderPanel
		{
			get
			{
				// Goes from body panel to grid to row header, so the body panel must be set; the
				// row header is cast to InBarRowHeaderPanel.
				return ( InBarRowHeaderPanel ) OwnerBarBodyPanel.OwnerGrid.RowHeaderPanel;
			}
		}

		//=====================================
		/// <summary>
		/// プランを取得する
		/// </summary>
		//=====================================
		public InPlan Plan
		{
			get { return _plan; }
		}

		#endregion

		#region イベントの公開

		#endregion

		#region メソッドの公開

		//=====================================
		/// <summary>
		/// バーの複製を返す
		/// </summary>
		/// <param name="ownerTask">所持オーナータスク</param>
		//=====================================
		public InBar Clone ( InTask ownerTask )
		{
			// The owner task comes from the argument, not from this bar, so the copy can belong to
			// a different task.
			return new CnBar ( this, ownerTask );
		}

		#endregion

		#region メソッドのプライベート定義

		//=====================================
		/// <summary>
		/// インスタンスの初期化
		/// </summary>
		/// <param name="ownerTask">バーを持つオーナータスク</param>
		//=====================================
		private void InitializeInstance ( InTask ownerTask )
		{
			//--------------------------------
			// インスタンス変数の初期化
			//--------------------------------
			_ownerTask = ownerTask;
			// A new bar has no panel until OwnerBarBodyPanel is set.
			_ownerBarBodyPanel = null;
            // The plan is built after _ownerTask is set and receives this bar as its owner.
            _plan = CreatePlan();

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
		/// <param name="ownerTask">バーを持つオーナータスク</param>
		//=====================================
		private void CloneInstance ( CnBar source, InTask ownerTask )
		{
			//--------------------------------
			// インスタンス変数の複製
			//--------------------------------
			_ownerTask = ownerTask;
			// The panel reference is shared, not copied.
			_ownerBarBodyPanel = source._ownerBarBodyPanel;
            // The source plan is cloned against this new bar, so each bar owns a separate plan.
            _plan = ClonePlan(source._plan);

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
            // The plan is disposed before the owner references are cleared.
            DisposePlan();
			_ownerTask = null;
			_ownerBarBodyPanel = null;
		}

        private InPlan CreatePlan()
        {
            return new CnPlan(this);
        }

        private InPlan ClonePlan(InPlan plan)
        {
            // The copy is bound to this bar, not to the source bar.
            return plan.Clone(this);
        }

        private void DisposePlan()
        {
            // A second dispose finds _plan null and skips the call.
            if (CgInstanceUtil.IsAlived(_plan)) {
                _plan.Dispose();
            }

            // Cleared so the Plan property returns null after disposal.
            _plan = null;
        }

		#endregion
	}
}
