/*
 * Wraps the common file, color and folder dialogs in one pattern: create the dialog in a using
 * block, copy in only the options that were given, show it modally, and return the chosen value
 * only when the result is OK. An owner that is not null makes the dialog modal to that window;
 * otherwise the parameterless ShowDialog is used. A canceled dialog returns null from the path
 * methods and Color.Empty from the color method, so callers test for those values. The short
 * overloads fill in defaults and forward to the full ones.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Utils
{
    /// <summary>
    /// ダイアログユーティリティクラス
    /// </summary>
    public static class CgDialogUtil
    {
        /// <summary>
        /// フィルタ無し
        /// </summary>
        private const string _FILTER_NONE = "すべてのファイル(*.*)|*.*";



        /// <summary>
        /// オープンダイアログの表示
        /// </summary>
        /// <param name="owner">オーナー</param>
        /// <param name="title">タイトル</param>
        /// <param name="initialDirectory">初期フォルダ</param>
        /// <returns>ファイル名</returns>
        /// <remarks>初期ディレクトリ存在チェックは、ダイアログが存在チェックを行う</remarks>
        public static string ShowOpenFileDialog(IWin32Window owner, string title, string initialDirectory)
        {
            // A null extension and a null filter make the full overload keep the dialog's default
            // extension and use the all-files filter.
            string defaultExtension = null;
            string filter = null;

            return ShowOpenFileDialog(owner, title, initialDirectory, defaultExtension, filter);
        }


        /// <summary>
        /// オープンダイアログの表示
        /// </summary>
        /// <param name="owner">オーナー</param>
        /// <param name="title">タイトル</param>
        /// <param name="initialDirectory">初期フォルダ</param>
        /// <param name="defaultExtension">省略時拡張子</param>
        /// <param name="filter">フィルタ</param>
        /// <returns>ファイル名</returns>
        /// <remarks>初期ディレクトリ存在チェックは、ダイアログが存在チェックを行う</remarks>
        public static string ShowOpenFileDialog(IWin32Window owner, string title, string initialDirectory, string defaultExtension, string filter)
        {
            // Stays null unless the dialog is closed with OK.
            string retValue = null;


            // The using block disposes the dialog after FileName has been read, on both OK and
            // cancel.
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // オープンダイアログ設定
                {
                    // 値が設定されているならタイトルを追加
                    // ※設定しないで値が追加されてしまうと、フォームにタイトルを付けるセットアップが必要になるので意味が分からなくなる
                    if (!CgStringUtil.IsNE(title))
                    {
                        dialog.Title = title;
                    }


                    // 初期フォルダ
                    if (CgFileUtil.IsValidPath(initialDirectory) && CgDirectoryUtil.IsDirectory(initialDirectory))
                    {
                        // The initial folder is applied only when the path is valid and names an
                        // existing directory; otherwise the dialog opens in its own default
                        // folder.
                        dialog.InitialDirectory = initialDirectory;
                    }


                    // 値が設定されていることを確認した上で省略時拡張子を設定
                    // ※設定しない場合は、デフォルトから何も設定しない状態となる
                    if (!CgStringUtil.IsNE(defaultExtension))
                    {
                        dialog.DefaultExt = defaultExtension;
                    }


                    // 値が設定されていることを確認した上でフィルタを設定
                    // ※設定しない場合は、デフォルトから何も設定しない状態となる
                    {
                        // An empty or null filter falls back to the all-files filter, so Filter is
                        // set in every case. A caller's filter must follow the description|pattern
                        // pair syntax, for example Text (*.txt)|*.txt, because the setter throws
                        // an ArgumentException for a string that does not.
                        string tmpValue = _FILTER_NONE;

                        if (!CgStringUtil.IsNE(filter))
                        {
                            tmpValue = filter;
                        }
                        dialog.Filter = tmpValue;
                    }
                }


                // オープンダイアログ表示
                DialogResult result = DialogResult.None;

                if (!CgInstanceUtil.IsNull(owner))
                {
                    result = dialog.ShowDialog(owner);
                }
                else
                {
                    result = dialog.ShowDialog();
                }


                // フィールド取得(OKの場合のみ)
                if (result == DialogResult.OK)
                {
                    // FileName is read only on OK, so any other result returns the null set above.
                    retValue = dialog.FileName;
                }
            }


            return retValue;
        }


        /// <summary>
        /// 保存ダイアログの表示
        /// </summary>
        /// <param name="owner">オーナー</param>
        /// <param name="title">タイトル</param>
        /// <param name="initialDirectory">初期フォルダ</param>
        /// <returns>ファイル名</returns>
        /// <remarks>初期ディレクトリ存在チェックは、ダイアログが存在チェックを行う</remarks>
        public static string ShowSaveFileDialog(IWin32Window owner, string title, string initialDirectory)
        {
            // Defaults: no extension, the all-files filter, and a prompt before an existing file
            // is overwritten.
            string defaultExtension = null;
            string filter = null;
            bool isOverwritePrompt = true;

            return ShowSaveFileDialog(owner, title, initialDirectory, defaultExtension, filter, isOverwritePrompt);
        }


        /// <summary>
        /// 保存ダイアログの表示
        /// </summary>
        /// <param name="owner">オーナー</param>
        /// <param name="title">タイトル</param>
        /// <param name="initialDirectory">初期フォルダ</param>
        /// <param name="defaultExtension">省略時拡張子</param>
        /// <param name="filter">フィルタ</param>
        /// <param name="isOverwritePrompt">上書き指示フラグ</param>
        /// <returns>ファイル名</returns>
        /// <remarks>初期ディレクトリ存在チェックは、ダイアログが存在チェックを行う</remarks>
        public static string ShowSaveFileDialog(IWin32Window owner, string title, string initialDirectory, string defaultExtension, string filter, bool isOverwritePrompt)
        {
            string retValue = null;


            // 保存ダイアログ作成(using句を使用すると、Dispose処理をDOT.NETフレームワークが行う)
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // 保存ダイアログ設定
                {
                    // 値が設定されていることを確認した上でタイトルを設定
                    // ※設定しないで値が追加されてしまうと、フォームにタイトルを付けるセットアップが必要になるので意味が分からなくなる
                    if (!CgStringUtil.IsNE(title))
                    {
                        dialog.Title = title;
                    }


                    // 初期フォルダ
                    if (CgFileUtil.IsValidPath(initialDirectory) && CgDirectoryUtil.IsDirectory(initialDirectory))
                    {
                        // Same check as the open dialog: an invalid or nonexistent folder leaves
                        // InitialDirectory unset.
                        dialog.InitialDirectory = initialDirectory;
                    }


                    // 値が設定されていることを確認した上で省略時拡張子を設定
                    // ※設定しない場合は、デフォルトから何も設定しない状態となる
                    if (!CgStringUtil.IsNE(defaultExtension))
                    {
                        dialog.DefaultExt = defaultExtension;
                    }


                    // 値が設定されていることを確認した上でフィルタを設定
                    // ※設定しない場合は、デフォルトから何も設定しない状態となる
                    {
                        string tmpValue = _FILTER_NONE;

                        if (!CgStringUtil.IsNE(filter))
                        {
                            tmpValue = filter;
                        }
                        dialog.Filter = tmpValue;
                    }


                    // 上書き指示フラグ設定
                    dialog.OverwritePrompt = isOverwritePrompt;
                }


                // 保存ダイアログ表示
                DialogResult result = DialogResult.None;

                if (!CgInstanceUtil.IsNull(owner))
                {
                    result = dialog.ShowDialog(owner);
                }
                else
                {
                    result = dialog.ShowDialog();
                }


                // フィールド取得(OKの場合のみ)
                if (result == DialogResult.OK)
                {
                    // Read only on OK; cancel returns null.
                    retValue = dialog.FileName;
                }
            }


            return retValue;
        }


        /// <summary>
        /// 色ダイアログの表示
        /// </summary>
        /// <param name="owner">オーナーForm</param>
        /// <param name="initialColor">初期色</param>
        /// <param name="isShowedCustom">ユーザ色フラグ</param>
        /// <returns>選択色</returns>
        public static Color ShowColorDialog(IWin32Window owner, Color initialColor, bool isShowedCustom)
        {
            // Color.Empty is the cancel result, which callers can test with IsEmpty.
            // isShowedCustom is copied to FullOpen, which opens the dialog with its custom-color
            // section expanded.
            Color retValue = Color.Empty;


            // 色ダイアログ作成(using句を使用すると、Dispose処理をDOT.NETフレームワークが行う)
            using (ColorDialog colorDlg = new ColorDialog())
            {
                // 色ダイアログ設定
                {
                    // 初期色設定
                    if (!initialColor.IsEmpty)
                    {
                        // An empty initial color leaves the dialog's own starting color in place.
                        colorDlg.Color = initialColor;
                    }


                    // ユーザ色フラグ
                    colorDlg.FullOpen = isShowedCustom;
                }


                // 色ダイアログ表示
                DialogResult result = DialogResult.None;

                if (!CgInstanceUtil.IsNull(owner))
                {
                    result = colorDlg.ShowDialog(owner);
                }
                else
                {
                    result = colorDlg.ShowDialog();
                }


                // フィールド取得(OKの場合のみ)
                if (result == DialogResult.OK)
                {
                    // Read only on OK, so a canceled dialog keeps Color.Empty even when an initial
                    // color was given.
                    retValue = colorDlg.Color;
                }
            }

            return retValue;
        }


        /// <summary>
        /// フォルダダイアログの表示
        /// </summary>
        /// <param name="owner">オーナーウィンドウ</param>
        /// <param name="description">ツールチップテキストに準ずる</param>
        /// <returns>選択したフォルダのパス</returns>
        /// <remarks>初期ディレクトリ存在チェックは、ダイアログが存在チェックを行う</remarks>
        public static string ShowFolderDialog(IWin32Window owner, string description)
        {
            // Defaults: the tree is rooted at the desktop, no folder is preselected, and the New
            // Folder button is shown.
            Environment.SpecialFolder root = Environment.SpecialFolder.Desktop;
            string selectedPath = null;
            bool isShowedNew = true;

            return ShowFolderDialog(owner, description, root, selectedPath, isShowedNew);
        }


        /// <summary>
        /// フォルダダイアログの表示
        /// </summary>
        /// <param name="owner">オーナーウィンドウ</param>
        /// <param name="description">ツールチップテキストに準ずる</param>
        /// <param name="root">ルートノードのSpecialFolder列挙子</param>
        /// <param name="selectedPath">選択済みプロパティフルパス</param>
        /// <param name="isShowedNew">新規フォルダ作成フラグ</param>
        /// <returns>選択したフォルダのパス</returns>
        /// <remarks>初期ディレクトリ存在チェックは、ダイアログが存在チェックを行う</remarks>
        public static string ShowFolderDialog(IWin32Window owner, string description, Environment.SpecialFolder root, string selectedPath, bool isShowedNew)
        {
            string retValue = null;


            // フォルダブラウザダイアログ作成(using句を使用すると、Dispose処理をDOT.NETフレームワークが行う)
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // フォルダブラウザダイアログ設定
                {
                    // 値が設定されていることを確認した上でタイトルを設定
                    // ※設定しないで値が追加されてしまうと、フォームにタイトルを付けるセットアップが必要になるので意味が分からなくなる
                    if (!CgStringUtil.IsNE(description))
                    {
                        // Description is shown as text above the folder tree; it is set only when
                        // it is not empty.
                        dialog.Description = description;
                    }


                    // ルートフォルダ設定
                    dialog.RootFolder = root;


                    // 初期表示フォルダ
                    if (CgFileUtil.IsValidPath(selectedPath))
                    {
                        // Unlike the file dialogs, the preselected path is only checked with
                        // IsValidPath and not for being an existing directory.
                        dialog.SelectedPath = selectedPath;
                    }


                    // 新規フォルダ作成可フラグ
                    dialog.ShowNewFolderButton = isShowedNew;
                }


                // フォルダブラウザダイアログ表示
                DialogResult result = DialogResult.None;

                if (!CgInstanceUtil.IsNull(owner))
                {
                    result = dialog.ShowDialog(owner);
                }
                else
                {
                    result = dialog.ShowDialog();
                }


                // フィールド取得(OKの場合のみ)
                if (result == DialogResult.OK)
                {
                    // After OK, SelectedPath holds the folder the user chose; cancel returns null
                    // even if selectedPath was supplied.
                    retValue = dialog.SelectedPath;

                }
            }

            return retValue;
        }

    }
}
