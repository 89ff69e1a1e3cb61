/*
 * Static helpers for creating, testing and listing directories. Every method catches any exception
 * and reports failure as a value: false for the Boolean checks, null for the name and listing
 * methods. Callers therefore test for null rather than catch. Listings cover only the immediate
 * children and are sorted by name with ordinal, case-insensitive comparison, so the order depends
 * neither on the file system nor on the current culture. HasSubDirectory is built on
 * GetSubDirectories and takes over its failure handling.
 */
using System;
using System.IO;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.ComFramework.Files
{
    /// <summary>
    ///   ディレクトリ検索及び管理用ユーティリティクラス。
    /// </summary>
    public static class CgDirectoryUtil
    {
        //==================================================
        // Methods...
        //==================================================

        #region Public Directory Manage Methods...

        /// <summary>
        ///   指定したディレクトリを作成します。既に存在する場合は何もしません。
        /// </summary>
        /// <param name="path">ディレクトリパス。</param>
        /// <returns>
        ///   作成成功時（既に存在する場合も含む）は真。失敗時は偽。
        /// </returns>
        public static bool Create(string path)
        {
            // Directory.CreateDirectory returns normally when the directory already exists, so an
            // existing path also yields true. Invalid paths, denied access and similar errors
            // yield false.
            bool result = true;
            try
            {
                // 途中のディレクトリもまとめて作成します。
                Directory.CreateDirectory(path);
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        ///   指定したパスのディレクトリが存在するかを判定します。
        /// </summary>
        /// <param name="path">ディレクトリパス。</param>
        /// <returns>ディレクトリが存在する場合は真。それ以外は偽。</returns>
        public static bool IsExists(string path)
        {
            bool result = false;
            try
            {
                // Directory.Exists returns false for a path that names a file, so a file path
                // never counts as an existing directory.
                result = Directory.Exists(path);
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        ///   指定したパスがディレクトリかを判定します。
        /// </summary>
        /// <param name="path">パス。</param>
        /// <returns>ディレクトリの場合は真。ファイルの場合や存在しない場合は偽。</returns>
        public static bool IsDirectory(string path)
        {
            bool result = false;
            try
            {
                // File.GetAttributes works for files and directories alike and throws when nothing
                // exists at the path; the catch turns that into false.
                FileAttributes attributes = File.GetAttributes(path);
                // The Directory flag is masked out because the attributes can carry other flags,
                // such as ReadOnly or Hidden, alongside it.
                result = ((attributes & FileAttributes.Directory) == FileAttributes.Directory);
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        ///   指定したディレクトリがサブディレクトリを持つかを判定します。
        /// </summary>
        /// <param name="path">ディレクトリパス。</param>
        /// <returns>サブディレクトリを持つ場合は真。それ以外は偽。</returns>
        public static bool HasSubDirectory(string path)
        {
            string[] directories = GetSubDirectories(path);
            // A failed listing returns null and counts as having no subdirectories, the same as an
            // empty directory.
            return (!CgInstanceUtil.IsNull(directories) && directories.Length > 0);
        }

        #endregion

        #region Public Path Methods...

        /// <summary>
        ///   ディレクトリパスからディレクトリ自身の名前を取得します。
        /// </summary>
        /// <param name="path">ディレクトリパス。</param>
        /// <returns>
        ///   ディレクトリ名。失敗時は null。
        /// </returns>
        /// <remarks>
        ///   C:\Test\Folder の場合は Folder が返却されます。
        /// </remarks>
        public static string GetDirectoryName(string path)
        {
            string result = null;
            try
            {
                // Only the path text is read and the directory need not exist, so a path that
                // doesn't exist still yields a name.
                result = new DirectoryInfo(path).Name;
            }
            catch (Exception)
            {
                result = null;
            }
            return result;
        }

        #endregion

        #region Public Search Methods...

        /// <summary>
        ///   指定したディレクトリ直下のファイルのパスを名前順に取得します。
        /// </summary>
        /// <param name="path">ディレクトリパス。</param>
        /// <returns>ファイルパスの配列。失敗時は null。</returns>
        public static string[] GetFiles(string path)
        {
            string[] result = null;
            try
            {
                result = Directory.GetFiles(path);
                // Sorts in place by full path with OrdinalIgnoreCase. All entries share the same
                // parent prefix, so this orders them by file name: B.txt, a.txt, C.txt become
                // a.txt, B.txt, C.txt.
                Array.Sort(result, StringComparer.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        ///   指定したディレクトリ直下でパターンに一致するファイルの情報を名前順に取得します。
        /// </summary>
        /// <param name="path">ディレクトリパス。</param>
        /// <param name="searchPattern">検索パターン（例: log*.log）。</param>
        /// <returns>ファイル情報の配列。失敗時は null。</returns>
        public static FileInfo[] GetFileInfos(string path, string searchPattern)
        {
            FileInfo[] result = null;
            try
            {
                // The pattern follows the wildcard rules of DirectoryInfo.GetFiles (* and ?). A
                // null pattern throws, which gives a null result.
                result = new DirectoryInfo(path).GetFiles(searchPattern);
                // FileInfo has no natural ordering, so the lambda sorts by Name using the same
                // rule that GetFiles applies to path strings.
                Array.Sort(result, (x, y) => StringComparer.OrdinalIgnoreCase.Compare(x.Name, y.Name));
            }
            catch (Exception)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        ///   指定したディレクトリ直下のサブディレクトリのパスを名前順に取得します。
        /// </summary>
        /// <param name="path">ディレクトリパス。</param>
        /// <returns>サブディレクトリパスの配列。失敗時は null。</returns>
        public static string[] GetSubDirectories(string path)
        {
            string[] result = null;
            try
            {
                result = Directory.GetDirectories(path);
                // Ordered the same way as GetFiles: full paths compared ordinally, ignoring case.
                Array.Sort(result, StringComparer.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        ///   指定したディレクトリ直下のサブディレクトリの情報を名前順に取得します。
        /// </summary>
        /// <param name="path">ディレクトリパス。</param>
        /// <returns>サブディレクトリ情報の配列。失敗時は null。</returns>
        public static DirectoryInfo[] GetSubDirectoryInfos(string path)
        {
            DirectoryInfo[] result = null;
            try
            {
                result = new DirectoryInfo(path).GetDirectories();
                // Sorted by the directory's Name rather than its full path, which gives the same
                // order as GetSubDirectories.
                Array.Sort(result, (x, y) => StringComparer.OrdinalIgnoreCase.Compare(x.Name, y.Name));
            }
            catch (Exception)
            {
                result = null;
            }
            return result;
        }

        #endregion
    }
}
