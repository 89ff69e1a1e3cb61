using System;

using ZENRIVAN.General.WinFramework.Applications.Commands;

namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
	/// <summary>
	/// 機能の依頼を行うインターフェイスです。
	/// </summary>
	public interface IgCommandRequest
	{
		/// <summary>
		/// コマンドの実行者を取得します。
		/// </summary>
		object Executant { get; }

		/// <summary>
		/// コマンドの提供者のタイプを取得します。
		/// </summary>
		Type ProviderType { get; }

		/// <summary>
		/// コマンドのタイプを取得します。
		/// </summary>
		Type CommandType { get; }

		/// <summary>
		/// バックグラウンドで実行するかどうかを取得します。
		/// </summary>
		bool IsBackground { get; }

		/// <summary>
		/// コマンドの情報を取得します。
		/// </summary>
		IgCommandArgs CommandArgs { get; }
	}
}
