using System;
using System.Collections.Generic;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Events;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
	/// <summary>
	/// 文書を表すインターフェイスです。
	/// </summary>
	public interface IgDocument : IgDisposable , ICloneable
	{
		/// <summary>
		/// 変更通知が行われた時に発生するイベントです。
		/// </summary>
		event GeneralHandler<IgEventArgs> ModifiedEvent;

		/// <summary>
		/// 文書の名前を取得または設定します。
		/// </summary>
		string Key { get; set; }

		/// <summary>
		/// 文書の保存先のパスを取得または設定します。
		/// </summary>
		string Path { get; set; }

		/// <summary>
		/// 文書の保存先のディレクトリを取得します。
		/// </summary>
		string Directory { get; }

		/// <summary>
		/// 文書の所有者を取得します。
		/// </summary>
		List<Object> Owners { get; }

		/// <summary>
		/// 変更が行われているかどうかの情報を取得または設定します。
		/// </summary>
		bool IsModified { get; set; }

		/// <summary>
		/// 文書が持つヘッダが存在しているかどうかを取得します。
		/// </summary>
		bool IsHeaderAlived { get; }

		/// <summary>
		/// 文書が持つヘッダを取得または設定します。
		/// </summary>
		IgDocumentHeader Header { get; set; }

		/// <summary>
		/// 文書の所有者を追加する。
		/// </summary>
		/// <param name="owner">文書の所有者。</param>
		void AddOwner(Object owner);

		/// <summary>
		/// 文書の所有者を削除する。
		/// </summary>
		/// <param name="owner">文書の所有者。</param>
		void RemoveOwner(Object owner);
	}
}
