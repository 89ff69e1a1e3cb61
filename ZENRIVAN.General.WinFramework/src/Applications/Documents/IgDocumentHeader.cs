using System;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
	/// <summary>
	/// 文書のヘッダを表すインターフェイスです。
	/// </summary>
	public interface IgDocumentHeader : IgDisposable, ICloneable
	{
	}
}
