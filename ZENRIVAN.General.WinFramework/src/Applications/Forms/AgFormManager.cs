/*
 * Opens document windows as MDI children of the application's main form and answers queries about
 * the children already open. Form builders are registered with AddBuilder into one collection.
 * Show picks the first builder, in registration order, whose CanHandle accepts the documents and
 * the requested form type; it then creates the form, attaches the documents, parents the form to
 * the main form and shows it. If showing fails with OutOfMemoryException, the documents are
 * unlinked from the form and from the global document manager, the form is disposed, an error box
 * is shown and the exception is thrown again. Child queries work on a fresh snapshot of
 * MdiChildren.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using System.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Applications.Forms
{
    #region CgFormManager

    //----------------------------------------------------------------
    // 幾つの処理（ウィンドウの表示の場合は、「CREATE（作成）」 → 「READ（参照）」の処理）に対して、複数クラスの機能、
    // または、複数種類のクラス名を有機的に関連付けるための仲介役の制御を行う Controllerクラス、若しくは、
    // Controller Familyクラスは、シングルトンパターンで実装される。
    // それは、他のクラス機能も含めて、制御の重複を防ぐことと一貫性を保ち、システムの構成を安定させる必要があるからだ。
    //----------------------------------------------------------------
    public abstract class AgFormManager : IgFormManager
    {
        #region フィールド

        /// <summary>
        /// Holds every registered builder. It is created once in InitializeInstance, so it is not
        /// null after construction, and the order of addition decides which builder wins in Show.
        /// </summary>
        private IgFormBuilderCollection _builders;

        #endregion

        #region コンストラクタ＆デストラクタ

        /// <summary>
        /// <p>新規インスタンスを作成します。</p>
        /// </summary>
        protected AgFormManager()
        {
            // インスタンスを初期化します。
            InitializeInstance();
        }

        /// <summary>
        /// <p>このインスタンスが破棄されるときによばれます。</p>
        /// </summary>
        ~AgFormManager()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// <p>MDI のメインフォームを取得します（処理対象が無い場合、<tt>null</tt>参照が返ります）。</p>
        /// </summary>
        /// <value>MDI のメインフォーム（処理対象が無い場合、<tt>null</tt>参照）が設定されます。</value>
        public System.Windows.Forms.Form MdiMainForm
        {
            get
            {
                // The main form comes from the global information provider on each read, so it
                // reflects whatever that provider holds at the time.
                return ZENRIVAN.General.WinFramework.Applications.Informations.CgInformationManager.Global.Provider.MainForm;
            }
        }

        /// <summary>
        /// <p>MDI の子フォームのうち、アクティブなフォームを取得します（処理対象が無い場合、<tt>null</tt>参照が返ります）。</p>
        /// </summary>
        /// <value>MDI の子フォームのうち、アクティブなフォーム（処理対象が無い場合、<tt>null</tt>参照）が設定されます。</value>
        public System.Windows.Forms.Form ActiveMdiChildForm
        {
            get
            {
                return MdiMainForm.ActiveMdiChild;
            }
        }

        /// <summary>
        /// <p>MDI の子フォーム・コレクションを取得します。</p>
        /// </summary>
        public IgFormCollection MdiChildForms
        {
            get
            {
                // A new collection is filled on every read, so it is a snapshot: forms opened or
                // closed later do not change a collection already returned.
                IgFormCollection mdiChildForms = new CgFormCollection();
                foreach (Form childForm in MdiMainForm.MdiChildren)
                {
                    mdiChildForms.Add(childForm);
                }
                return mdiChildForms;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// <p>ウィンドウビルダコレクションにウィンドウビルダを追加します。</p>
        /// </summary>
        /// <param name="formBuilder">ウィンドウビルダ</param>
        public void AddBuilder(IgFormBuilder formBuilder)
        {
            _builders.Add(formBuilder);
        }

        /// <summary>
        /// <p>指定したフルネームのオブジェクト型を取得します。</p>
        /// </summary>
        /// <param name="fullName">オブジェクトのフルネーム。</param>
        /// <returns>オブジェクト型。</returns>
        public System.Type GetType(string fullName)
        {
            // Linear search that returns the form type of the first builder whose FullName matches
            // under CgStringUtil.IsEquals, or null when no builder matches, for example with an
            // unregistered name.
            foreach (IgFormBuilder builder in _builders)
            {
                System.Type formType = builder.FormType;
                if (CgStringUtil.IsEquals(fullName, formType.FullName))
                {
                    return formType;
                }
            }
            return null;
        }

        /// <summary>
        /// <p>指定したドキュメントの参照ウィンドウを生成し、ウィンドウビルダコレクションに保存されている
        /// ウィンドウビルダの条件から、指定したウィンドウビルダの生成物を表示、参照します。</p>
        /// </summary>
        /// <param name="document">ドキュメント</param>
        /// <param name="formType">ウィンドウの型</param>
        /// <returns>参照ウィンドウ</returns>
        public IgForm Show(IgDocument document, System.Type formType)
        {
            // Wraps the single document in a one-item collection so both overloads share one path.
            IgDocumentCollection documents = new CgDocumentCollection();
            documents.Add(document);
            return Show(documents, formType);
        }

        /// <summary>
        /// <p>指定したドキュメントコレクションの内の全てのドキュメントの参照ウィンドウを生成し、ウィンドウビルダコレクション
        /// に保存されているウィンドウビルダの条件から、指定したウィンドウビルダの生成物を表示、参照します。</p>
        /// </summary>
        /// <param name="documents">ドキュメントコレクション</param>
        /// <param name="formType">ウィンドウの型</param>
        /// <returns>参照ウィンドウ</returns>
        public IgForm Show(IgDocumentCollection documents, System.Type formType)
        {
            Cursor.Current = Cursors.WaitCursor;
            // GetFormBuilder returns the first builder in registration order that accepts this
            // pair of documents and form type.
            IgFormBuilder formBuilder = GetFormBuilder(documents, formType);
            IgForm form = formBuilder.Create();
            // Documents are attached before the form is parented and shown, so the form already
            // holds them when it first appears.
            form.AddDocuments(documents);
            form.AsForm.MdiParent = MdiMainForm;

            try
            {
                form.AsForm.Show();
            }
            catch (System.OutOfMemoryException ex)
            {
                // メモリリークを防止するため
                IgDocumentManager documentManager = CgDocumentManager.Global;
                // Undoes the links made above: the form is dropped from each document's Owners,
                // and each document still known to the global manager is removed from it.
                foreach (IgDocument document in documents)
                {
                    if (document.Owners.Contains(form))
                    {
                        document.Owners.Remove(form);
                    }
                    if (documentManager.IsExists(document))
                    {
                        documentManager.Remove(document);
                    }
                }

                // The other child windows are repainted, and the form that failed is skipped.
                foreach (Form childForm in MdiChildForms)
                {
                    // 最背面にならならいこと。
                    if (!childForm.Equals(form))
                    {
                        childForm.Refresh();
                    }
                }

                // Dispose
                if (CgInstanceUtil.IsAlived(form))
                {
                    form.Dispose();
                }
                // Cleared so the disposed form is not returned; on this path the rethrow below
                // means the method never reaches its normal return.
                form = null;

                // エラー
                string applicationName = ZENRIVAN.General.WinFramework.Applications.Informations.CgInformationManager.Global.Provider.ApplicationName;
                string msg = "ウィンドウの表示に失敗しました。";
                ZENRIVAN.General.WinFramework.Utils.CgMsgBoxUtil.ShowError(
                    this.MdiMainForm, msg);

                // The error reaches the caller after the user has seen the message box.
                throw ex;
            }

            return form;
        }

        /// <summary>
        /// <p>MDI の子フォームとして、指定したフォームが含まれているかどうか調べます。</p>
        /// </summary>
        /// <param name="type"></param>
        /// <returns>指定したフォームが、MDI の子フォームとして、含まれているかどうか</returns>
        public bool IsExists(System.Type type)
        {
            // Returns true as soon as one open child satisfies CgTypeUtil.HasType for the given
            // type, and false when there are no children.
            foreach (Form childForm in MdiChildForms)
            {
                if (CgTypeUtil.HasType(childForm, type))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Works like IsExists but gathers every matching child into a new collection, which is
        /// empty rather than null when none match.
        /// </summary>
        public IgFormCollection FindByType(System.Type type)
        {
            IgFormCollection forms = new CgFormCollection();
            foreach (Form childForm in MdiChildForms)
            {
                if (CgTypeUtil.HasType(childForm, type))
                {
                    forms.Add(childForm);
                }
            }
            return forms;
        }

        #endregion

        #region インスタンス

        #region メソッド

        private void InitializeInstance()
        {
            _builders = new CgFormBuilderCollection();
        }

        private IgFormBuilder GetFormBuilder(IgDocumentCollection documents, System.Type formType)
        {
            IgFormBuilder formBuilder = null;
            // Returns null when no registered builder can handle the request.
            foreach (IgFormBuilder builder in _builders)
            {
                if (builder.CanHandle(documents, formType))
                {
                    formBuilder = builder;
                    break;
                }
            }
            return formBuilder;
        }

        #endregion

        #endregion
    }

    #endregion
}
