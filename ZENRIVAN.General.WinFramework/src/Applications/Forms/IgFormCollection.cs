using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.General.WinFramework.Applications.Forms
{
	/// <summary>
	/// ウィンドウのコレクションを表すインターフェイスです。
	/// </summary>
	public interface IgFormCollection : IgList<Form>
	{
	}
}
