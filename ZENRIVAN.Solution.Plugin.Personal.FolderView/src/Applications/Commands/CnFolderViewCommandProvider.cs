using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.AddMountCommands;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.BeginRenameMountCommands;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.DropMountCommands;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.RemoveMountCommands;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.RenameMountCommands;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.ShowFolderViewFormCommands;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands
{
	/// <summary>
	/// フォルダビューコマンド プロバイダ クラス
	/// </summary>
	public class CnFolderViewCommandProvider : AgCommandProvider
	{
		#region 登録
		/// <summary>
		/// 登録
		/// </summary>
		public new static void Regist()
		{
			// フォルダビュー コマンド プロバイダを登録する
			CgCommandManager.Global.AddProvider(new CnFolderViewCommandProvider());
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CnFolderViewCommandProvider()
		{
		}
		#endregion
		
		#region デストラクタ
		/// <summary>
		/// デストラクタ
		/// </summary>
		~CnFolderViewCommandProvider()
		{
		}
		#endregion

		#region 構築を登録する
		/// <summary>
		/// 構築を登録する
		/// </summary>
		protected override void RegistBuilder()
		{
			// フォルダビュー フォーム表示 コマンド 作成者
			AddBuilder(new CnShowFolderViewFormCommandBuilder());

			// 追加 コマンド 作成者
			AddBuilder(new CnAddMountCommandBuilder());

			// 削除 コマンド 作成者
			AddBuilder(new CnRemoveMountCommandBuilder());

			// ドロップ コマンド 作成者
			AddBuilder(new CnDropMountCommandBuilder());

			// リネーム 開始 コマンド 作成者
			AddBuilder(new CnBeginRenameMountCommandBuilder());

			// リネーム コマンド 作成者
			AddBuilder(new CnRenameMountCommandBuilder());
		}
		#endregion
	}
}
