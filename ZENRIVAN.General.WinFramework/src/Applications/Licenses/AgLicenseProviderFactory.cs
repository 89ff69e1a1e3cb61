using System;

using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Applications.Licenses
{
	/// <summary>
	/// <para>AgLicenseProviderFactory class는 IgLicenseProviderFactory interface를 구현하는 추상클래스 입니다.</para>
	/// </summary>
    public abstract class AgLicenseProviderFactory : IgLicenseProviderFactory
    {
        #region Factory 객체 생성 메소드.
        /// <summary>
        /// The created instance is cast, so a type that does not implement
        /// IgLicenseProviderFactory throws InvalidCastException.
        /// </summary>
        public static IgLicenseProviderFactory GetFactory(Type factoryType)
        {
            return (IgLicenseProviderFactory)CgInstanceUtil.Create(factoryType);
        }
        #endregion

        #region 생성자, 소멸자
		protected AgLicenseProviderFactory()
        {
        }
		~AgLicenseProviderFactory()
        {
        }
        #endregion

        #region Abstract
        protected abstract IgLicenseProvider Create();
        #endregion

        #region Properties
		/// <summary>
		/// Each read calls Create again; the license manager reads it once and keeps the provider.
		/// </summary>
		public IgLicenseProvider Provider
		{
			get
			{
				return this.Create();
			}
		}
		#endregion
	}
}
