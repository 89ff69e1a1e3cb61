/*
 * Keeps tabs in a string-keyed dictionary and forwards target operations to the tab stored under a
 * key. AddTab builds a tab from a builder for an owner panel and stores it, while RemoveTab and
 * RemoveAllTab dispose tabs before dropping them from the dictionary. Every key-based operation
 * silently does nothing when the key is not present.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZENRIVAN.General.WinFramework.Tools.TabTools;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools
{
    /// <summary>
    /// タブ管理クラスです。
    /// </summary>
    public abstract class AgTabManager : IgTabManager
    {
        #region フィールドdeclaration

        /// <summary>
        /// タブ辞書を保持します。
        /// </summary>
        private Dictionary<String, IgTab> _tabs;

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        protected AgTabManager()
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~AgTabManager()
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// タブを追加します。
        /// </summary>
        /// <param name="ownerPanel">オーナーパネル</param>
        /// <param name="key">キー</param>
        /// <param name="tabBuilder">タブビルダ</param>
        public void AddTab(Panel ownerPanel, String key, IgTabBuilder tabBuilder)
        {
            String tabKey = key;
            IgTabBuilder tabBuild = tabBuilder;

            // The builder runs before the key check, so a tab is built even for a key that is
            // already present. In that case the dictionary keeps the existing tab and the new one
            // is not stored.
            IgTab tab = tabBuild.Create(ownerPanel);

            if (!_tabs.ContainsKey(tabKey))
            {
                _tabs.Add(tabKey, tab);
            }
        }

        /// <summary>
        /// タブを削除します。
        /// </summary>
        /// <param name="key">キー</param>
        public void RemoveTab(String key)
        {
            String tabKey = key;

            if (_tabs.ContainsKey(tabKey))
            {
                // The tab is disposed while it is still reachable through the dictionary and then
                // removed, so afterwards the manager holds no reference to a disposed tab.
                _tabs[tabKey].Dispose();

                _tabs.Remove(tabKey);
            }
        }

        /// <summary>
        /// タブを全削除します。
        /// </summary>
        public void RemoveAllTab()
        {
            foreach (IgTab tab in _tabs.Values)
            {
                tab.Dispose();
            }

            // Clearing after the loop keeps the dictionary unchanged while its values are being
            // enumerated; removing inside the loop would invalidate the enumerator.
            _tabs.Clear();
        }

        /// <summary>
        /// ターゲットを追加(ページパネルに)します。
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="target">タブ化対象</param>
        public void AddTarget(String key, IgTabable target)
        {
            String tabKey = key;
            IgTabable tabTarget = target;

            // An unknown key leaves the target unattached without any error.
            if (_tabs.ContainsKey(tabKey))
            {
                _tabs[tabKey].AddTarget(tabTarget);
            }
        }

        /// <summary>
        /// ターゲットを削除(ページパネルから)します。
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="target">タブ化対象</param>
        public void RemoveTarget(String key, IgTabable target)
        {
            String tabKey = key;
            IgTabable tabTarget = target;

            if (_tabs.ContainsKey(tabKey))
            {
                _tabs[tabKey].RemoveTarget(tabTarget);
            }
        }

        /// <summary>
        /// ターゲットを全削除(ページパネルから)します。
        /// </summary>
        /// <param name="key">キー</param>
        public void RemoveTargets(String key)
        {
            String tabKey = key;

            if (_tabs.ContainsKey(tabKey))
            {
                _tabs[tabKey].RemoveAllTarget();
            }
        }

        /// <summary>
        /// ターゲットを全削除(ページパネルから)します。
        /// </summary>
        public void RemoveAllTarget()
        {
            // RemoveTargets changes only the tab's own targets and never the dictionary, so
            // enumerating the keys while calling it is allowed.
            foreach (String key in _tabs.Keys)
            {
                RemoveTargets(key);
            }
        }

        /// <summary>
        /// ターゲットをアクティベートします。
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="target">タブ化対象</param>
        public void ActivateTarget(String key, IgTabable target)
        {
            String tabKey = key;
            IgTabable tabTarget = target;

            if (_tabs.ContainsKey(tabKey))
            {
                _tabs[tabKey].ActivateTarget(tabTarget);
            }
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
            // Uses the default string comparer, so keys are case-sensitive, and a null key makes
            // ContainsKey throw ArgumentNullException.
            _tabs = new Dictionary<String, IgTab>();
        }

        #endregion
    }
}
