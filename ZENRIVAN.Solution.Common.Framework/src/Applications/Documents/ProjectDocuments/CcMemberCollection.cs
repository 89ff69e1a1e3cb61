using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments
{
    /// <summary>
    /// メンバー一覧クラスです。
    /// </summary>
    public class CcMemberCollection : AgList<IcMember>, IcMemberCollection
    {
		/// <summary>
		/// メンバー一覧クラスの新しいインスタンスを初期化します。
		/// </summary>
		public CcMemberCollection()
		{
			InitializeInstance();
		}

		/// <summary>
		/// メンバー一覧クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="source">複製元</param>
		protected CcMemberCollection( CcMemberCollection source )
		{
			CloneInstance( source );
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcMemberCollection()
		{
		}
		/// <summary>
		/// インスタンスの複製を返します。
		/// </summary>
		/// <returns>インスタンスの複製</returns>
		public object Clone()
		{
			return new CcMemberCollection( this );
		}

		/// <summary>
		/// インスタンスの初期化を行います。
		/// </summary>
		private void InitializeInstance()
		{
		}

		/// <summary>
		/// インスタンスの複製を行います。
		/// </summary>
		/// <param name="source">複製元</param>
		private void CloneInstance( CcMemberCollection source )
		{
			// Each member is cloned into the new list, so the copy and the source share no member
			// instances.
			foreach ( IcMember member in source.InnerList )
			{
				InnerList.Add( ( IcMember )member.Clone() );
			}
		}
	}
}
