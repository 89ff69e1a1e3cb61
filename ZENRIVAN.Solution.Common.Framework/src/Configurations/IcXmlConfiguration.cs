using ZENRIVAN.General.ComFramework.Configurations;

namespace ZENRIVAN.Solution.Common.Framework.Configurations
{
	/// <summary>
	/// XML構成ファイル管理情報インタフェースです。
	/// </summary>
	public interface IcXmlConfiguration : IgXmlConfiguration
	{
	}
}
