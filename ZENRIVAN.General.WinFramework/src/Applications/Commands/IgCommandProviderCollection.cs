using System;

using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
	/// <summary>
	/// コマンドの提供者を提供者のタイプごとに保持するコレクションを表すインターフェイスです。
	/// </summary>
	public interface IgCommandProviderCollection : IgDictionary<Type, IgCommandProvider>
	{
	}
}
