namespace ZENRIVAN.General.WinFramework.Applications.UndoRedos
{
	/// <summary>
	/// IgUndoRedoManager の抽象クラスを表します。
	/// </summary>
	public abstract class AgUndoRedoManager : IgUndoRedoManager
	{
#region メンバ変数

		/// <summary>既定の最大 Undo の回数</summary>
		const int _DEFAULT_MAX_UNDO_COUNT = int.MaxValue;

		/// <summary>最大 Undo の回数</summary>
		int _maxUndoCount;

		/// <summary>Undo 情報</summary>
		System.Collections.Generic.Dictionary<object, System.Collections.Generic.List<Commands.IgCommand>> _undos;
		/// <summary>Redo 情報</summary>
		System.Collections.Generic.Dictionary<object, System.Collections.Generic.Stack<Commands.IgCommand>> _redos;

#endregion

#region 構築と初期化と破棄

		#region コンストラクタ

		/// <summary>
		/// instance を初期化します。
		/// </summary>
		protected AgUndoRedoManager()
		{
			//instance を初期化します。
			this.InitializeInstance();
		}

		#endregion

		#region デストラクタ

		/// <summary>
		/// instance のリソースを開放します。
		/// </summary>
		~AgUndoRedoManager()
		{
		}

		#endregion

#endregion

#region プロパティ

		/// <summary>
		/// 最大 Undo の回数を取得または設定します。
		/// </summary>
		public int MaxUndoCount
		{
			get { return _maxUndoCount; }
			set { _maxUndoCount = value; }
		}

#endregion

#region メソッド

		#region IgUndoRedoManager メンバ

		/// <summary>
		/// コマンドを追加します。
		/// </summary>
		/// <param name="executant">実行者 (フォーム以外はオーナーのフォーム、それ以外は null)</param>
		/// <param name="command">コマンド</param>
		public void Add(object executant, Commands.IgCommand command)
		{
			//実行者 (フォーム以外はオーナーのフォーム) の取得
			executant = this.GetExecutant(executant);

			//Undo が有効な場合
			if(this.MaxUndoCount > 0)
			{
				//Undo リストを取得
				System.Collections.Generic.List<Commands.IgCommand> undoList = this.GetUndoList(executant);
				//コマンドを追加
				undoList.Add(command);

				// Only one item is removed per add, so lowering MaxUndoCount below the current
				// count shrinks the list one command at a time. The dropped command is not
				// disposed.
				if (undoList.Count > this.MaxUndoCount)
				{
					undoList.RemoveAt(0);
				}

				//Redo スタックを削除
				this.RemoveRedo(executant);
			}
			//実行者のフォームに文書の変更を通知
			this.NotifyExecutant(executant);
		}

		/// <summary>
		/// Undo できるかどうかを取得する。
		/// </summary>
		/// <param name="executant">実行者 (フォーム以外はオーナーのフォーム、それ以外は null)</param>
		/// <returns>Undo できる場合は true。そうでない場合は false</returns>
		public bool CanUndo(object executant)
		{
			// The executant is resolved to its owner form, the same key that Add uses.
			executant = this.GetExecutant(executant);
			if(this.ExistsUndoExecutant(executant))
			{
				//Undo リストを取得
				System.Collections.Generic.List<Commands.IgCommand> undoList = this.GetUndoList(executant);
				return (undoList.Count > 0);
			}
			return false;
		}

		/// <summary>
		/// Undo のテキストを取得します。
		/// </summary>
		/// <param name="executant">実行者 (フォーム以外はオーナーのフォーム、それ以外は null)</param>
		/// <returns>Undo のテキスト</returns>
		public string GetUndoText(object executant)
		{
			System.Collections.Generic.List<string> texts = this.GetUndoTexts(executant);
			if(texts.Count > 0)
			{
				return texts[0];
			}
			return null;
		}

		/// <summary>
		/// Undo のテキストを取得します。
		/// </summary>
		/// <param name="executant">実行者 (フォーム以外はオーナーのフォーム、それ以外は null)</param>
		/// <returns>Undo のテキスト</returns>
		public System.Collections.Generic.List<string> GetUndoTexts(object executant)
		{
			executant = this.GetExecutant(executant);
			System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
			if(this.ExistsUndoExecutant(executant))
			{
				//Undo リストを取得します。
				System.Collections.Generic.List<Commands.IgCommand> undoList = this.GetUndoList(executant);
				// The list is read backwards so index 0 is the most recent command, the one Undo
				// would run next.
				for (int i = undoList.Count - 1; i >= 0; i--)
				{
					texts.Add(undoList[i].UndoRedoText);
				}
			}
			return texts;
		}

		/// <summary>
		/// Undo を実行する。
		/// </summary>
		/// <param name="executant">実行者 (フォーム以外はオーナーのフォーム、それ以外は null)</param>
		/// <returns>実行結果</returns>
		public Commands.EgCommandResult Undo(object executant)
		{
			Commands.EgCommandResult result = Commands.EgCommandResult.Failed;
			executant = this.GetExecutant(executant);
			if(this.CanUndo(executant))
			{
				//Undo リストを取得
				System.Collections.Generic.List<Commands.IgCommand> undoList = this.GetUndoList(executant);

				//最後の要素を取得
				Commands.IgCommand lastCommand = undoList[undoList.Count -1];
				//最後の要素を削除
				undoList.Remove(lastCommand);
				
				//Redo スタックを取得
				System.Collections.Generic.Stack<Commands.IgCommand> redoStack = this.GetRedoStack(executant);
				//コマンドを追加
				redoStack.Push(lastCommand);

				//Undo を実行して結果を取得
				result = lastCommand.Undo();
				//成功した場合は実行者のフォームに文書の変更を通知
				if (result == Commands.EgCommandResult.Succeeded)
				{
					this.NotifyExecutant(executant);
				}
			}
			return result;
		}

		/// <summary>
		/// Redo できるかどうかを取得する。
		/// </summary>
		/// <param name="executant">実行者 (フォーム以外はオーナーのフォーム、それ以外は null)</param>
		/// <returns>Redo できる場合は true。そうでない場合は false</returns>
		public bool CanRedo(object executant)
		{
			executant = this.GetExecutant(executant);
			if(this.ExistsRedoExecutant(executant))
			{
				//Redo スタックを取得
				System.Collections.Generic.Stack<Commands.IgCommand> redoStack = this.GetRedoStack(executant);
				return (redoStack.Count > 0);
			}
			return false;
		}

		/// <summary>
		/// Redo のテキストを取得します。
		/// </summary>
		/// <param name="executant">実行者 (フォーム以外はオーナーのフォーム、それ以外は null)</param>
		/// <returns>Redo のテキスト</returns>
		public string GetRedoText(object executant)
		{
			System.Collections.Generic.List<string> texts = this.GetRedoTexts(executant);
			if(texts.Count > 0)
			{
				return texts[0];
			}
			return null;
		}

		/// <summary>
		/// Redo のテキストを取得します。
		/// </summary>
		/// <param name="executant">実行者 (フォーム以外はオーナーのフォーム、それ以外は null)</param>
		/// <returns>Redo のテキスト</returns>
		public System.Collections.Generic.List<string> GetRedoTexts(object executant)
		{
			executant = this.GetExecutant(executant);
			System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
			if(this.ExistsRedoExecutant(executant))
			{
				//Redo スタックを取得します。
				System.Collections.Generic.Stack<Commands.IgCommand> redoStack = this.GetRedoStack(executant);
				// Stack enumeration goes from the top down, so texts[0] is the command Redo would
				// run next.
				foreach (Commands.IgCommand command in redoStack)
				{
					texts.Add(command.UndoRedoText);
				}
			}
			return texts;
		}

		/// <summary>
		/// Redo を実行する。
		/// </summary>
		/// <param name="executant">実行者 (フォーム以外はオーナーのフォーム、それ以外は null)</param>
		/// <returns>実行結果</returns>
		public Commands.EgCommandResult Redo(object executant)
		{
			Commands.EgCommandResult result = Commands.EgCommandResult.Failed;
			executant = this.GetExecutant(executant);
			if (this.CanRedo(executant))
			{
				//Redo スタックを取得
				System.Collections.Generic.Stack<Commands.IgCommand> redoStack = this.GetRedoStack(executant);

				//最後の要素を取得
				Commands.IgCommand lastCommand = redoStack.Pop();

				//Undo リストを取得
				System.Collections.Generic.List<Commands.IgCommand> undoList = this.GetUndoList(executant);
				// Redo does not apply the MaxUndoCount trim, so the undo list can exceed the limit
				// by one here.
				undoList.Add(lastCommand);
				
				//Redo を実行して結果を取得
				result = lastCommand.Redo();
				//成功した場合は実行者のフォームに文書の変更を通知
				if (result == Commands.EgCommandResult.Succeeded)
				{
					this.NotifyExecutant(executant);
				}
			}
			return result;
		}

		/// <summary>
		/// Undo 情報を削除します。
		/// </summary>
		/// <param name="executant">実行者 (フォーム以外はオーナーのフォーム、それ以外は null)</param>
		public void RemoveUndo(object executant)
		{
			executant = this.GetExecutant(executant);
			//取得
			if(this.ExistsUndoExecutant(executant))
			{
				foreach (Commands.IgCommand command in _undos[executant])
				{
					command.Dispose();
				}
				// Commands are disposed before the list is cleared, but the executant entry stays
				// in the dictionary with an empty list.
				_undos[executant].Clear();
			}
		}

		/// <summary>
		/// Redo 情報を削除します。
		/// </summary>
		/// <param name="executant">実行者 (フォーム以外はオーナーのフォーム、それ以外は null)</param>
		public void RemoveRedo(object executant)
		{
			executant = this.GetExecutant(executant);
			//取得
			if(this.ExistsRedoExecutant(executant))
			{
				foreach (Commands.IgCommand command in _redos[executant])
				{
					command.Dispose();
				}
				_redos[executant].Clear();
			}
		}

		/// <summary>
		/// コマンド情報を削除します。
		/// </summary>
		/// <param name="executant">実行者 (フォーム以外はオーナーのフォーム、それ以外は null)</param>
		public void Remove(object executant)
		{
			this.RemoveUndo(executant);
			this.RemoveRedo(executant);
		}

		/// <summary>
		/// 全Undo 情報を削除します。
		/// </summary>
		public void RemoveAllUndo()
		{
			// RemoveUndo only clears each list and never changes the dictionary keys, so
			// enumerating Keys while it runs is allowed.
			foreach (object executant in _undos.Keys)
			{
				this.RemoveUndo(executant);
			}
		}

		/// <summary>
		/// 全Redo 情報を削除します。
		/// </summary>
		public void RemoveAllRedo()
		{
			foreach (object executant in _redos.Keys)
			{
				this.RemoveRedo(executant);
			}
		}

		/// <summary>
		/// 全削除を行います。
		/// </summary>
		public void RemoveAll()
		{
			this.RemoveAllUndo();
			this.RemoveAllRedo();
		}

		#endregion

		#region 取得

		/// <summary>
		/// 実行者 (フォーム以外はオーナーのフォーム) を取得します。
		/// </summary>
		/// <param name="executant">実行者 (フォーム以外はオーナーのフォーム、それ以外は null)</param>
		protected object GetExecutant(object executant)
		{
			// A form is resolved to itself and any other control to its owner form; anything else
			// has no form (null in the parameter description) and is kept under this manager, as a
			// dictionary holds no null key.
			return (object)Utils.CgControlUtil.GetOwnerForm(executant) ?? this;
		}

		/// <summary>
		/// 実行者のフォームに、文書が変更されたこととストリップの更新を通知します。
		/// </summary>
		/// <param name="executant">実行者 (フォーム以外はオーナーのフォーム、それ以外は null)</param>
		protected void NotifyExecutant(object executant)
		{
			// An executed, undone or redone command has changed the form's documents: the form
			// marks them modified and refreshes its strips (Undo/Redo). A form that does not
			// execute commands, or no form at all, is left alone.
			SubClasses.Systems.Windows.Forms.IgCommandExecutable executable =
				this.GetExecutant(executant) as SubClasses.Systems.Windows.Forms.IgCommandExecutable;
			if (!ComFramework.Utils.CgInstanceUtil.IsNull(executable))
			{
				executable.ExecuteAction(SubClasses.Systems.Windows.Forms.EgActions.MD_USI);
			}
		}
		/// <summary>
		/// Undo の実行者が存在する場合は true。存在しない場合は false。
		/// </summary>
		/// <param name="executant">実行者</param>
		/// <returns>実行者検索結果</returns>
		protected bool ExistsUndoExecutant(object executant)
		{
			return _undos.ContainsKey(executant);
		}

		/// <summary>
		/// Redo の実行者が存在する場合は true。存在しない場合は false。
		/// </summary>
		/// <param name="executant">実行者</param>
		/// <returns>実行者検索結果</returns>
		protected bool ExistsRedoExecutant(object executant)
		{
			return _redos.ContainsKey(executant);
		}

		/// <summary>
		/// 実行者情報リストを取得する。
		/// </summary>
		/// <param name="executant">実行者</param>
		/// <returns>情報リスト</returns>
		protected System.Collections.Generic.List<Commands.IgCommand> GetUndoList(object executant)
		{
			//ステートが存在しない場合
			if(!this.ExistsUndoExecutant(executant))
			{
				//リストを作成し、実行者と設定
				System.Collections.Generic.List<Commands.IgCommand> list = new System.Collections.Generic.List<Commands.IgCommand>();
				// A list is created on first access, so a read through GetUndoList also creates an
				// entry.
				_undos.Add(executant, list);
			}
			return _undos[executant];
		}

		/// <summary>
		/// 実行者情報リストを取得する。
		/// </summary>
		/// <param name="executant">実行者</param>
		/// <returns>情報リスト</returns>
		protected System.Collections.Generic.Stack<Commands.IgCommand> GetRedoStack(object executant)
		{
			//ステートが存在しない場合
			if(!this.ExistsRedoExecutant(executant))
			{
				//リストを作成し、実行者と設定
				System.Collections.Generic.Stack<Commands.IgCommand> list = new System.Collections.Generic.Stack<Commands.IgCommand>();
				_redos.Add(executant, list);
			}
			return _redos[executant];
		}

		#endregion
		#endregion

#region 初期化

		/// <summary>
		/// instance を初期化します。
		/// </summary>
		private void InitializeInstance()
		{
			//メンバ変数を初期化します。
			_maxUndoCount = _DEFAULT_MAX_UNDO_COUNT;
			_undos = new System.Collections.Generic.Dictionary<object, System.Collections.Generic.List<Commands.IgCommand>>();
			_redos = new System.Collections.Generic.Dictionary<object, System.Collections.Generic.Stack<Commands.IgCommand>>();
		}

#endregion
	}
}
