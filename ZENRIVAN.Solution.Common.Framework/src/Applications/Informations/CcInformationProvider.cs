/*
 * Supplies the three per-application data folders, each built the same way: a Windows special
 * folder, then CompanyName, then ApplicationName, joined with backslashes. The paths are
 * recomputed on every read, and no folder is created here.
 */
using System;
using ZENRIVAN.General.WinFramework.Applications.Informations;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Informations
{
    /// <summary>
    /// 情報プロバイダクラス
    /// </summary>
    public class CcInformationProvider : AgInformationProvider
    {
        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public CcInformationProvider()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CcInformationProvider()
        {
        }

        /// <summary>
        /// 共通データディレクトリ名
        /// </summary>
        public override string CommonDataDirectory
        {
            get
            {
                // CommonApplicationData is shared by all users of the machine.
                Environment.SpecialFolder path = Environment.SpecialFolder.CommonApplicationData;
                string folderPath = Environment.GetFolderPath(path);
                string companyName = CompanyName;
                string applicationName = ApplicationName;

                // With special folder F, company C and application A this yields F\C\A. An empty
                // name leaves two backslashes next to each other.
                return string.Format("{0}\\{1}\\{2}", folderPath, companyName, applicationName);
            }
        }

        /// <summary>
        /// ローカルユーザデータディレクトリ名
        /// </summary>
        public override string LocalUserDataDirectory
        {
            get
            {
                // LocalApplicationData is per user and stays on this machine, unlike the roaming
                // folder used by UserDataDirectory.
                Environment.SpecialFolder path = Environment.SpecialFolder.LocalApplicationData;
                string folderPath = Environment.GetFolderPath(path);
                string companyName = CompanyName;
                string applicationName = ApplicationName;

                return string.Format("{0}\\{1}\\{2}", folderPath, companyName, applicationName);
            }
        }

        /// <summary>
        /// ユーザデータディレクトリ名
        /// </summary>
        public override string UserDataDirectory
        {
            get
            {
                // ApplicationData is the roaming per-user folder.
                Environment.SpecialFolder path = Environment.SpecialFolder.ApplicationData;
                string folderPath = Environment.GetFolderPath(path);
                string companyName = CompanyName;
                string applicationName = ApplicationName;

                return string.Format("{0}\\{1}\\{2}", folderPath, companyName, applicationName);
            }
        }
    }
}
