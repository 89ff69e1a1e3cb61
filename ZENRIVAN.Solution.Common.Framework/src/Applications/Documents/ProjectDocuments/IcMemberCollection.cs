using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments
{
    /// <summary>
    /// メンバー一覧インターフェースです。
    /// </summary>
    public interface IcMemberCollection : IgList<IcMember>, System.ICloneable
	{
	}
}
