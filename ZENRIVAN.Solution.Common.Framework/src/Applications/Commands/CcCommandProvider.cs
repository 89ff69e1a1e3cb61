/*
 * Gathers the command builders for project properties, options, license and version into one
 * provider, and adds that provider to the global command manager. Regist must be called before any
 * of these builders can be reached through the manager. RegistBuilder is the override that
 * supplies the four builders.
 */
using ZENRIVAN.General.WinFramework.Applications.Commands;

using ZENRIVAN.Solution.Common.Framework.Applications.Commands.ProjectPropertyCommands;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands.OptionCommands;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands.LicenseCommands;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands.VersionCommands;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Commands
{
    /// <summary>
    /// コマンドプロバイダクラスです。
    /// </summary>
    public class CcCommandProvider : AgCommandProvider
    {
		/// <summary>
		/// コマンドプロバイダを既定のインスタンスに登録します。
		/// </summary>
		public static void Regist()
		{
			// A new provider is created on each call. In the shown code this call comes from
			// CcRegister.RegistCommand during startup registration.
			CgCommandManager.Global.AddProvider( new CcCommandProvider() );
		}

		/// <summary>
		/// コマンドプロバイダクラスの新しいインスタンスを初期化します。
		/// </summary>
		public CcCommandProvider()
		{
		}

		/// <summary>
		/// コマンドプロバイダクラスのデストラクタです。
		/// </summary>
		~CcCommandProvider()
		{
		}

		/// <summary>
		/// コマンドビルダを登録します。
		/// </summary>
		protected override void RegistBuilder()
		{
			// Builders are added in a fixed order: project property, option, license, then
			// version.
			AddBuilder( new CcProjectPropertyCommandBuilder() );
			AddBuilder( new CcOptionCommandBuilder() );
			AddBuilder( new CcLicenseCommandBuilder() );
			AddBuilder( new CcVersionCommandBuilder() );
		}
    }
}
