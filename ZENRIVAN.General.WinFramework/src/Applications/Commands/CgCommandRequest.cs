using System;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
	/// <summary>
	/// コマンド依頼の実装クラスです。
	/// </summary>
	public class CgCommandRequest : AgCommandRequest
	{
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="executant">コマンドの実行者。</param>
		/// <param name="providerType">コマンドの提供者のタイプ。</param>
		/// <param name="isBackground">バックグラウンドで実行するかどうか。</param>
		public CgCommandRequest(object executant, Type providerType, bool isBackground)
			: this(executant, providerType, null, isBackground, null)
		{
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="executant">コマンドの実行者。</param>
		/// <param name="providerType">コマンドの提供者のタイプ。</param>
		/// <param name="isBackground">バックグラウンドで実行するかどうか。</param>
		/// <param name="commandArgs">コマンドの情報。</param>
		public CgCommandRequest(object executant, Type providerType, bool isBackground, IgCommandArgs commandArgs)
			: this(executant, providerType, null, isBackground, commandArgs)
		{
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="executant">コマンドの実行者。</param>
		/// <param name="providerType">コマンドの提供者のタイプ。</param>
		/// <param name="commandType">コマンドのタイプ。</param>
		/// <param name="isBackground">バックグラウンドで実行するかどうか。</param>
		public CgCommandRequest(object executant, Type providerType, Type commandType, bool isBackground)
			: this(executant, providerType, commandType, isBackground, null)
		{
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="executant">コマンドの実行者。</param>
		/// <param name="providerType">コマンドの提供者のタイプ。</param>
		/// <param name="commandType">コマンドのタイプ。</param>
		/// <param name="isBackground">バックグラウンドで実行するかどうか。</param>
		/// <param name="commandArgs">コマンドの情報。</param>
		public CgCommandRequest(object executant, Type providerType, Type commandType, bool isBackground, IgCommandArgs commandArgs)
			: base(executant, providerType, commandType, isBackground, commandArgs)
		{
			// Every overload passes through this constructor. Omitted arguments arrive here as
			// null: commandType when no command type is given, commandArgs when no arguments are
			// given.
			InitializeInstance();
		}

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~CgCommandRequest()
		{
		}

		private void InitializeInstance()
		{
		}
	}
}
