using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.General.WinFramework.Applications.Forms
{
    #region CgForms

    /// <summary>
    /// <p>全てのインプリメントされたクラスのための抽象基底クラスです</p>
    /// </summary>
    public abstract class AgFormBuilderCollection : AgList<IgFormBuilder>, IgFormBuilderCollection
    {
        #region コンストラクタ＆デストラクタ

        /// <summary>
        /// <p>新規インスタンスを作成します。</p>
        /// </summary>
        protected AgFormBuilderCollection()
        {
        }

        /// <summary>
        /// <p>このインスタンスが破棄されるときによばれます。</p>
        /// </summary>
        ~AgFormBuilderCollection()
        {
        }

        #endregion
    }

    #endregion
}
