/*
 * Base for XML settings files stored at a fixed path with the shared encoding. Load treats a
 * missing file as success; otherwise it opens the file and lets the subclass read its sections
 * through LoadSection. Save creates the folder, copies the current file to a .bak beside it,
 * writes a fresh document whose body comes from SaveSection, and copies the backup back if writing
 * fails. Failures are caught, shown to the user with the configuration's display name and path,
 * and reported as false. Load and Save are sealed, so subclasses supply only the section hooks.
 */
using System;
using System.Xml;
using ZENRIVAN.General.ComFramework.Configurations;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Configurations
{
    /// <summary>
    /// XML構成ファイル管理情報クラス(抽象クラス)
    /// </summary>
    public abstract class ApXmlConfiguration : AgXmlConfiguration, IcXmlConfiguration
    {
        /// <summary>
        /// 構成ファイル名
        /// </summary>
        private string _name;

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        /// <param name="name">構成ファイル名</param>
        /// <param name="path">パス</param>
        protected ApXmlConfiguration(string name, string path) : base(path, CcConstUtil.ENCODE)
        {
            // The path and the shared encoding go to the base; the name is used only in error
            // messages.
            InitializeInstance(name);
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        protected ApXmlConfiguration(ApXmlConfiguration source) : base(source)
        {
            CloneInstance(source);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ApXmlConfiguration()
        {
            Dispose(false);
        }

        /// <summary>
        /// オブジェクトの使用を終了する
        /// </summary>
        /// <param name="disposing">破棄指示</param>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        /// <summary>
        /// バックアップパス
        /// </summary>
        private string BackupPath
        {
            get
            {
                // For path P the backup is P.bak. It is kept after a successful save and
                // overwritten by the next one.
                return Path + ".bak";
            }
        }

        /// <summary>
        /// 構成情報を読み込む
        /// </summary>
        /// <returns>読込み可否</returns>
        public sealed override bool Load()
        {
            // 構成ファイルが存在しない場合は読込み成功
            return (!CgFileUtil.IsExists(Path)) || LoadConfiguration();
        }

        /// <summary>
        /// 構成情報を保存する
        /// </summary>
        /// <returns>保存可否</returns>
        public sealed override bool Save()
        {
            // 保存先ディレクトリが無ければ作成
            CgDirectoryUtil.Create(CgFileUtil.GetDirectory(Path));

            // バックアップ作成
            CreateBackup();

            // 保存成功/失敗
            bool success = SaveConfiguration();

            // 保存失敗ならバックアップ復帰
            if (!success)
            {
                // Copying back overwrites the partly written file; when no .bak exists, the failed
                // output is left in place.
                RestoreBackup();
            }

            return success;
        }

        /// <summary>
        /// セクションを読み込む
        /// </summary>
        protected virtual void LoadSection()
        {
        }

        /// <summary>
        /// セクションを保存する
        /// </summary>
        protected virtual void SaveSection()
        {
        }

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="name">構成ファイル名</param>
        private void InitializeInstance(string name)
        {
            _name = name;
        }

        /// <summary>
        /// インスタンスを複製する
        /// </summary>
        /// <param name="source">複製元</param>
        private void CloneInstance(ApXmlConfiguration source)
        {
            _name = source._name;
        }

        /// <summary>
        /// インスタンスを終了する
        /// </summary>
        private void TerminateInstance()
        {
            _name = null;
        }

        /// <summary>
        /// 構成情報を読み込む
        /// </summary>
        /// <returns>読込み可否</returns>
        private bool LoadConfiguration()
        {
            bool success = true;

            try
            {
                // Close in finally runs whether Open or a section read throws.
                XmlOperator.Open();

                LoadSection();
            }
            catch (Exception)
            {
                // ShowError fills the message's {0} with the name and path; the exception itself
                // is neither shown nor rethrown.
                ShowError("以下の構成ファイルが読み込めませんでした。\r\n\r\n{0}");

                success = false;
            }
            finally
            {
                XmlOperator.Close();
            }

            return success;
        }

        /// <summary>
        /// 構成情報を保存する
        /// </summary>
        /// <returns>保存可否</returns>
        private bool SaveConfiguration()
        {
            bool success = true;

            try
            {
                // The root is written here around the sections, so SaveSection writes only section
                // elements.
                XmlWriter.Open(Formatting.Indented, 2);

                WriteStartRoot();

                SaveSection();

                WriteEndRoot();
            }
            catch (Exception)
            {
                ShowError("以下の構成ファイルが保存できませんでした。\r\n\r\n{0}");

                success = false;
            }
            finally
            {
                // Close also runs after a failure, so the writer is closed before Save copies the
                // backup over the file.
                XmlWriter.Close();
            }

            return success;
        }

        /// <summary>
        /// バックアップを作る
        /// </summary>
        private void CreateBackup()
        {
            if (CgFileUtil.IsExists(Path))
            {
                // Any older backup is overwritten; when the configuration file does not exist yet,
                // no backup is made.
                CgFileUtil.Copy(Path, BackupPath, true);
            }
        }

        /// <summary>
        /// バックアップから復元する
        /// </summary>
        private void RestoreBackup()
        {
            if (CgFileUtil.IsExists(BackupPath))
            {
                CgFileUtil.Copy(BackupPath, Path, true);
            }
        }

        /// <summary>
        /// エラーを表示する
        /// </summary>
        /// <param name="message">メッセージ</param>
        private void ShowError(string message)
        {
            string name = _name;
            string path = Path;
            // With name N and path P, the {0} in the message becomes N, a line break and P.
            string replace = string.Format("{0}\r\n{1}", name, path);

            CgMsgBoxUtil.ShowError(string.Format(message, replace));
        }
    }
}
