using System;

using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments
{
	/// <summary>
	/// 休日一覧インタフェースです。
	/// </summary>
	public interface IcHolidayCollection : IgSortedList<DateTime, DateTime>, ICloneable
	{
	}
}
