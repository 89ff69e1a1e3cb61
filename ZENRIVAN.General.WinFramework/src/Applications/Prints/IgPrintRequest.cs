using System;

using ZENRIVAN.General.WinFramework.Applications.Prints;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
	/// <summary>
	/// 印刷依頼を行うインターフェイスです。
	/// </summary>
	public interface IgPrintRequest
	{
		/// <summary>
		/// 印刷依頼の依頼者を取得します。
		/// </summary>
		object Executant { get; }

		/// <summary>
		/// 印刷依頼が持っている印刷のタイプを取得します。
		/// </summary>
		Type PrintType { get; }

		/// <summary>
		/// 印刷依頼が持っている印刷ドキュメントを取得します。
		/// </summary>
		System.Drawing.Printing.PrintDocument PrintDocument { get; }

		/// <summary>
		/// 印刷依頼が持っている印刷の情報を取得します。
		/// </summary>
		IgPrintArgs PrintArgs { get; }
	}
}
