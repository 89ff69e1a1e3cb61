/*
 * Holds the application's XML configuration file, located by
 * CcConstUtil.PROJECT_BINDER_CONFIGURATION_PATH, with two sections: the main form location and the
 * palette location. The base class's Load and Save call LoadSection and SaveSection, which hand
 * this configuration to each section in turn. Both sections are created at construction. Clone
 * copies them by calling each section's own Clone, so a copy and its source never share section
 * objects.
 */
using System;

using System.Diagnostics;
using ZENRIVAN.General.ComFramework.Configurations;
using ZENRIVAN.General.ComFramework.Files;

using ZENRIVAN.Solution.Common.Framework.Applications.Documents.BinderDocuments;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Configurations.ProjectBinders
{
    /// <summary>
    /// このクラスは、プロジェクトバインダ構成クラスです。
    /// </summary>
    public class CcProjectBinderConfiguration : ApXmlConfiguration, IcProjectBinderConfiguration
    {
        /// <summary>
        /// このフィールドは、フォーム位置セクションを指定します。
        /// </summary>
        private IcFormLocationSection _formLocationSection;

        /// <summary>
        /// このフィールドは、パレット位置セクションを指定します。
        /// </summary>
        private IcPaletteLocationSection _paletteLocationSection;

        /// <summary>
        /// このコンストラクタでは、新しいインスタンスを初期化します。
        /// </summary>
        public CcProjectBinderConfiguration() : base("Project Binder ", CcConstUtil.PROJECT_BINDER_CONFIGURATION_PATH)
        {
            InitializeInstance();
        }

        /// <summary>
        /// このコンストラクタでは、新しいインスタンスをコピーします。
        /// </summary>
        /// <param name="source">
        /// コピーされる値を含んでいるソースを指定します。
        /// </param>
        protected CcProjectBinderConfiguration(CcProjectBinderConfiguration source) : base(source)
        {
            // The base copy runs first, then each section is cloned, so the copy does not share
            // section objects with the source.
            CloneInstance(source);
        }

        /// <summary>
        /// デストラクタでは、終了処理が行われることを保証します。
        /// </summary>
        ~CcProjectBinderConfiguration()
        {
            Dispose(false);
        }

        /// <summary>
        /// このメソッドでは、マネージリソースとアンマネージドリソースが破棄できます。
        /// </summary>
        /// <param name="disposing">
        /// マネージリソースとアンマネージドリソースが破棄するかどうかに関する
        /// 論理値（ true は破棄、それ以外は false ）
        /// </param>
        protected override void DisposeCore(Boolean disposing)
        {
            // Explicit disposal drops the two section references, and finalization leaves them in
            // place.
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        /// <summary>
        /// このプロパティでは、フォーム位置セクションを返します。
        /// </summary>
        public IcFormLocationSection FormLocationSection
        {
            // Returns the live section object, so edits made through it change what SaveSection
            // writes.
            [DebuggerHidden]
            get { return _formLocationSection; }
        }

        /// <summary>
        /// このプロパティでは、パレット位置セクションを返します。
        /// </summary>
        public IcPaletteLocationSection PaletteLocationSection
        {
            [DebuggerHidden]
            get { return _paletteLocationSection; }
        }

        /// <summary>
        /// このメソッドでは、自分と同じ値を持つ新しいオブジェクトを作成できます。
        /// </summary>
        /// <returns>自分と同じ値を持つ新しいオブジェクト</returns>
        public override Object Clone()
        {
            // Clone goes through the copy constructor, which duplicates the sections instead of
            // sharing them.
            return new CcProjectBinderConfiguration(this);
        }

        /// <summary>
        /// このメソッドでは、セクションをロードできます。
        /// </summary>
        /// <remarks>
        /// このメソッドは、Load メソッドから呼び出されます。<br/>
        /// </remarks>
        protected override void LoadSection()
        {
            // Form location is loaded before palette location, and each section reads its own
            // values from this configuration.
            _formLocationSection.Load(this);
            _paletteLocationSection.Load(this);
        }

        /// <summary>
        /// このメソッドでは、セクションのセーブできます。
        /// </summary>
        /// <remarks>
        /// このメソッドは、Save メソッドから呼び出されます。<br/>
        /// </remarks>
        protected override void SaveSection()
        {
            // Sections are written in the same order they are loaded.
            _formLocationSection.Save(this);
            _paletteLocationSection.Save(this);
        }

        /// <summary>
        /// このメソッドでは、新しいインスタンスに関する初期化処理が行われます。
        /// 必要に応じて、派生し先となるクラスにオーバーライドできます。
        /// </summary>
        /// <remarks>
        /// このメソッドは、コンストラクターから呼び出されます。<br/>
        /// </remarks>
        private void InitializeInstance()
        {
            // Both sections exist from construction, so LoadSection and SaveSection can call them
            // without null checks.
            _formLocationSection    = new CcFormLocationSection();
            _paletteLocationSection = new CcPaletteLocationSection();
        }

        /// <summary>
        /// このメソッドでは、ソースを指定するインスタンスに関するコピー処理が行われます。
        /// 派生し先となるクラスにオーバーライドできます。
        /// </summary>
        /// <remarks>
        /// このメソッドは、コンストラクターから呼び出されます。<br/>
        /// </remarks>
        private void CloneInstance(CcProjectBinderConfiguration source)
        {
            // Each section is copied through its own Clone, and the casts restore the interface
            // types.
            _formLocationSection    = (IcFormLocationSection)source._formLocationSection.Clone();
            _paletteLocationSection = (IcPaletteLocationSection)source._paletteLocationSection.Clone();
        }

        /// <summary>
        /// このメソッドでは、既存のインスタンスに関する終了処理が行われます。
        /// 必要に応じて、派生し先となるクラスにオーバーライドできます。
        /// </summary>
        /// <remarks>
        /// このメソッドは、デストラクタ、 DisposeCore メソッドのものから呼
        /// び出されます。<br/>
        /// </remarks>
        private void TerminateInstance()
        {
            // The references are cleared without disposing the sections.
            _formLocationSection    = null;
            _paletteLocationSection = null;
        }
    }
}
