/*
 * Holds the folder view settings as five sections in one XML configuration, which is given a
 * display name and the path from CcConstUtil. The sections are created when the object is
 * constructed. The base class then fills them through LoadSection and writes them through
 * SaveSection, which pass this configuration to each section in the same fixed order. Clone goes
 * through the copy constructor, so each section of the copy is a new clone and not a shared
 * reference. Disposal only drops the section references.
 */
using ZENRIVAN.General.ComFramework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Definitions;
using System;

namespace ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews
{
    public class CcFolderViewConfiguration : ApXmlConfiguration, IcFolderViewConfiguration
    {
        #region 変数

        private IcDocumentSection _documentSection;
        private IcMountLocationSection _mountLocationSection;
        private IcFileLocationSection _fileLocationSection;
        private IcFileColumnLocationSection _fileColumnLocationSection;
        private IcDetailColumnLocationSection _detailColumnLocationSection;

        #endregion

        #region 構築／消滅

        /// <summary>
        /// The sections are created here, before any load, because LoadSection calls Load on each
        /// field without a null check.
        /// </summary>
        public CcFolderViewConfiguration() :
            base("フォルダビュー ",
                 CcConstUtil.FOLDER_VIEW_CONFIGURATION_PATH)
        {
            // インスタンスを初期化
            this.InitializeInstance();
        }

        /// <summary>
        /// Used only by Clone. base(source) copies the base state first, then CloneInstance
        /// replaces the sections with clones of the source's sections.
        /// </summary>
        protected CcFolderViewConfiguration(CcFolderViewConfiguration source) : base(source)
        {
            // インスタンスをクローン
            this.CloneInstance(source);
        }

        /// <summary>
        /// Dispose(false) from the finalizer skips TerminateInstance, so only base cleanup runs on
        /// that path.
        /// </summary>
        ~CcFolderViewConfiguration()
        {
            this.Dispose(false); // 間接解放
        }

        /// <summary>
        /// Section references are cleared only on explicit disposal; the base cleanup runs last in
        /// both cases.
        /// </summary>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                // インスタンスを終了
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        #endregion

        #region プロパティ

        public IcDocumentSection DocumentSection
        {
            get { return _documentSection; }
        }

        public IcMountLocationSection MountLocationSection
        {
            get { return _mountLocationSection; }
        }

        public IcFileLocationSection FileLocationSection
        {
            get { return _fileLocationSection; }
        }

        public IcFileColumnLocationSection FileColumnLocationSection
        {
            get { return _fileColumnLocationSection; }
        }

        public IcDetailColumnLocationSection DetailColumnLocationSection
        {
            get { return _detailColumnLocationSection; }
        }

        #endregion

        #region メソッド

        // クローン
        public override object Clone()
        {
            // Returns object, so callers must cast the result back.
            return new CcFolderViewConfiguration(this);
        }

        #endregion

        #region 実装

        // セクションを読み込む
        protected override void LoadSection()
        {
            // ドキュメントセクションを読み込む
            _documentSection.Load(this);

            // 取り付け場所セクションを読み込む
            _mountLocationSection.Load(this);

            // ファイル場所セクションを読み込む
            _fileLocationSection.Load(this);

            // ファイル列場所セクションを読み込む
            _fileColumnLocationSection.Load(this);

            // 詳細列場所セクションを読み込む
            _detailColumnLocationSection.Load(this);
        }

        // セクションを書き込む
        protected override void SaveSection()
        {
            // ドキュメントセクションを書き込む
            _documentSection.Save(this);

            // 取り付け場所セクションを書き込む
            _mountLocationSection.Save(this);

            // ファイル場所セクションを書き込む
            _fileLocationSection.Save(this);

            // ファイル列場所セクションを書き込む
            _fileColumnLocationSection.Save(this);

            // 詳細列場所セクションを書き込む
            _detailColumnLocationSection.Save(this);
        }

        // インスタンスを初期化
        private void InitializeInstance()
        {
            // Concrete section classes are created here, while the fields are typed as interfaces.
            _documentSection           = new CcDocumentSection();
            _mountLocationSection      = new CcMountLocationSection();
            _fileLocationSection       = new CcFileLocationSection();
            _fileColumnLocationSection = new CcFileColumnLocationSection();
            _detailColumnLocationSection = new CcDetailColumnLocationSection();
        }

        // インスタンスをクローン
        private void CloneInstance(CcFolderViewConfiguration source)
        {
            // Each section must implement ICloneable, or the cast throws InvalidCastException. The
            // clone is then cast back to the section interface.
            _documentSection           = (IcDocumentSection)          ((ICloneable)source._documentSection).Clone();
            _mountLocationSection      = (IcMountLocationSection)     ((ICloneable)source._mountLocationSection).Clone();
            _fileLocationSection       = (IcFileLocationSection)      ((ICloneable)source._fileLocationSection).Clone();
            _fileColumnLocationSection = (IcFileColumnLocationSection)((ICloneable)source._fileColumnLocationSection).Clone();
            _detailColumnLocationSection = (IcDetailColumnLocationSection)((ICloneable)source._detailColumnLocationSection).Clone();

        }

        // インスタンスを終了
        private void TerminateInstance()
        {
            // The sections are not disposed, only released; after this, LoadSection or SaveSection
            // would throw NullReferenceException.
            _documentSection = null;
            _mountLocationSection    = null;
            _fileLocationSection     = null;
            _fileColumnLocationSection = null;
            _detailColumnLocationSection = null;
        }

        #endregion
    }
}
