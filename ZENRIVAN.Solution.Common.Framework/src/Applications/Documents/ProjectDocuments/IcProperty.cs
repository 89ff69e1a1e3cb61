using System;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments
{
    /// <summary>
    /// プロジェクトプロパティインターフェースです。
    /// </summary>
    public interface IcProperty : IgDisposable, ICloneable
	{
		/// <summary>
		/// プロジェクト名を取得／設定する
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// プロジェクト概要を取得／設定する
		/// </summary>
		string Description { get; set; }

		/// <summary>
		/// プロジェクト開始予定日を取得／設定する
		/// </summary>
		DateTime StartDate { get; set; }

		/// <summary>
		/// プロジェクト終了予定日を取得／設定する
		/// </summary>
		DateTime EndDate { get; set; }

		/// <summary>
		/// プロジェクトメンバーを取得／設定する
		/// </summary>
		IcMemberCollection Members { get; set; }

		/// <summary>
		/// プロジェクト休日を取得／設定する
		/// </summary>
		IcHolidayCollection Holidays { get; set; }

		/// <summary>
		/// プロジェクトメモを取得／設定する
		/// </summary>
		string Memo { get; set; }
	}
}
