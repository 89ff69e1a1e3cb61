/*
 * Keeps one document path setting and moves it to and from an XML configuration under the
 * "Document" section and the "DocumentPath" key. A new instance starts at
 * CcConstUtil.FOLDER_VIEW_DOCUMENT_DEFAULT_PATH, and Load passes that same value as the fallback
 * when reading. Save writes the section start, the item and the section end in that order. Clone
 * goes through the copy constructor, which first sets the default and then overwrites it with the
 * source's path.
 */
using System;
using ZENRIVAN.General.ComFramework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Configurations
{
    public class CcDocumentSection : AgSection, IcDocumentSection
    {
        #region - 宣言(Declaration) -

        #region + 定数(Const) +

        /// <summary>
        /// Load and Save must use the same section and key names, or a saved path would not be
        /// found again on the next load.
        /// </summary>
        private const String _SECTION = "Document";         // セクション
        private const String _KEY_PATH = "DocumentPath";    // キー＝パス

        #endregion

        #region + 変数(Variable) +

        /// <summary>
        /// The current path. The Path setter stores any value unchecked, including null or an empty
        /// string.
        /// </summary>
        private String _path;

        #endregion

        #endregion

        #region - コンストラクタ・デストラクタ(Constructor & Destructor) -

        #region + ドキュメントセクションクラスのコンストラクタ(CcDocumentSection) +

        //------------------------------------------------------------------
        /// <summary>
        /// ドキュメントセクションクラスの新しいインスタンスを初期化します。
        /// </summary>
        //------------------------------------------------------------------
        public CcDocumentSection()
        {
            // Setting the default here means a section that is never loaded still has a path.
            InitializeInstance();
        }

        //------------------------------------------------------------------
        /// <summary>
        /// ドキュメントセクションクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="source">
        /// 初期化する <see cref="CcDocumentSection">CcDocumentSection</see> クラスです。
        /// </param>
        //------------------------------------------------------------------
        public CcDocumentSection(CcDocumentSection source)
        {
            // The default is set first and then overwritten by the copy, so the new section ends
            // up with the source's path.
            InitializeInstance();
            CloneInstance(source);
        }

        #endregion

        #region + ドキュメントセクションクラスのデストラクタ(~CcDocumentSection) +

        ~CcDocumentSection()
        {
        }

        #endregion 

        #endregion

        #region - プロパティ(Property) -

        /// <summary>
        /// Unlike the width settings, this setter does no validation.
        /// </summary>
        public String Path
        {
            get
            {
                return _path;
            }
            set
            {
                String path = value;

                _path = path;
            }
        }
        #endregion

        #region - メソッド(Method) -

        #region + 読み込む(Load) +

        //------------------------------------------------------------------
        /// <summary>
        /// ドキュメントセクションを読み込みます。
        /// </summary>
        /// <param name="ownerConfiguration">
        /// 所有元のコンフィグレーションです。
        /// </param>
        //------------------------------------------------------------------
        public override void Load(IgConfiguration ownerConfiguration)
        {
            // The `as` cast expects an IgXmlConfiguration; for any other configuration type it
            // yields null.
            IgXmlConfiguration xmlConfiguration = ownerConfiguration as IgXmlConfiguration;
            String section = _SECTION;
            String key = null;

            String defValue = null;
            key = _KEY_PATH;
            defValue = CcConstUtil.FOLDER_VIEW_DOCUMENT_DEFAULT_PATH;
            // The default path is passed as the fallback value for GetValue.
            _path = xmlConfiguration.GetValue(section, key, defValue);
        }

        #endregion

        #region + 保存する(Save) +

        //------------------------------------------------------------------
        /// <summary>
        /// ドキュメントセクションを保存します。
        /// </summary>
        /// <param name="ownerConfiguration">
        /// 所有元のコンフィグレーションです。
        /// </param>
        //------------------------------------------------------------------
        public override void Save(IgConfiguration ownerConfiguration)
        {
            // Uses the same `as` cast and expectation as Load.
            IgXmlConfiguration xmlConfiguration = ownerConfiguration as IgXmlConfiguration;

            // The start and end calls bracket the item, so the path is written inside the
            // "Document" section.
            xmlConfiguration.WriteStartSection(_SECTION);
            xmlConfiguration.WriteItem(_KEY_PATH, _path);
            xmlConfiguration.WriteEndSection();
        }

        #endregion

        #region + 複製する(Clone) +

        //------------------------------------------------------------------
        /// <summary>
        /// このドキュメントのコピーを作成します。
        /// </summary>
        /// <returns>
        /// このドキュメントのコピーである新しいオブジェクトです。
        /// </returns>
        //------------------------------------------------------------------
        /// <include file='Docs/ICloneable.inc.xml' path='doc/member[@name="CloneCore"]/*'/>
        //------------------------------------------------------------------
        public override object Clone()
        {
            // Copies through the copy constructor, so the clone holds its own path field.
            return new CcDocumentSection(this);
        }

        #endregion

        #region + インスタンスを初期化する(InitializeInstance) +

        private void InitializeInstance()
        {
            // Gives a new instance the same default that Load falls back to.
            _path = CcConstUtil.FOLDER_VIEW_DOCUMENT_DEFAULT_PATH;
        }

        #endregion

        #region + インスタンスを複製する(CloneInstance) +

        private void CloneInstance(CcDocumentSection source)
        {
            // Copies the field directly, bypassing the Path setter.
            _path = source._path;
        }

        #endregion

        #endregion
    }
}
