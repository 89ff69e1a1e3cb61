using System;

using Forms = System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Applications.Informations;

namespace ZENRIVAN.General.WinFramework.Applications.Informations
{
	/// <summary>
	/// アプリケーションの情報管理のインターフェイスです。
	/// </summary>
	public interface IgInformationManager
	{
		/// <summary>
		/// 情報提供者のファクトリのタイプを設定します。
		/// </summary>
		Type FactoryType { set; }

		/// <summary>
		/// アプリケーションの情報提供者を取得します。
		/// </summary>
		IgInformationProvider Provider { get; }
	}
}
