/*
 * Picks an information provider factory at run time. GetFactory instantiates the given type
 * through CgInstanceUtil.Create and casts it to IgInformationProviderFactory, and the Provider
 * property hands off to the subclass's Create.
 */
using System;

using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Applications.Informations
{
	/// <summary>
	/// <para>AgInformationProviderFactory class는 IgInformationProviderFactory interface를 구현하는 추상클래스 입니다.</para>
	/// </summary>
    public abstract class AgInformationProviderFactory : IgInformationProviderFactory
    {
        #region Factory 객체 생성 메소드.
        public static IgInformationProviderFactory GetFactory(Type factoryType)
        {
            return (IgInformationProviderFactory)CgInstanceUtil.Create(factoryType);
        }
        #endregion

        #region 생성자, 소멸자
		protected AgInformationProviderFactory()
        {
        }
		~AgInformationProviderFactory()
        {
        }
        #endregion

        #region Abstract
        protected abstract IgInformationProvider Create();
        #endregion

        #region Properties
		public IgInformationProvider Provider
		{
			get
			{
				// Nothing is cached, so every read runs Create again; whether two reads yield the
				// same provider is up to the subclass.
				return this.Create();
			}
		}
		#endregion
	}
}
