/*
 * Base for printing operations that gate page setup, print setup, preview and printing on four
 * capability flags and build the needed form or drawer through overridable factory methods. Every
 * flag and factory defaults to false or null, so a bare subclass makes each Show method return
 * Cancel and Print do nothing. Forms and drawers are created per call and disposed by using blocks
 * before the method returns, and the finalizer goes through Dispose(false).
 */
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications;
using ZENRIVAN.General.WinFramework.Applications.Prints;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
	/// <summary>
	/// 印刷を行う基底クラスです。
	/// </summary>
	public abstract class AgPrint : AgDisposable, IgPrint
	{
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		protected AgPrint()
		{
			InitializeInstance();
		}

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~AgPrint()
		{
			Dispose(false);
		}

		/// <summary>
		/// 実体を破棄する。
		/// </summary>
		/// <param name="disposing">マネージリソースを破棄するかどうか。</param>
		protected override void DisposeCore(bool disposing)
		{
			// TerminateInstance runs only when disposing is true; the base cleanup follows in both
			// cases.
			if (disposing)
			{
				TerminateInstance();
			}

			base.DisposeCore(disposing);
		}

		/// <summary>
		/// ページ設定を行うかどうかを取得します。
		/// </summary>
		public virtual bool CanPageSetting
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// 印刷設定を行うかどうかを取得します。
		/// </summary>
		public virtual bool CanPrintSetting
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// 印刷プレビューを行うかどうかを取得します。
		/// </summary>
		public virtual bool CanPreview
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// 印刷を行うかどうかを取得します。
		/// </summary>
		public virtual bool CanPrint
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// ページ設定画面を表示する。
		/// </summary>
		/// <param name="printRequest">印刷依頼。</param>
		/// <returns>処理結果。</returns>
		public DialogResult ShowPageSetting(IgPrintRequest printRequest)
		{
			// Cancel is the result whenever page setting is unavailable, so callers can treat it
			// as nothing having been done.
			var dialogResult = DialogResult.Cancel;

			if (CanPageSetting)
			{
				var localRequest = printRequest;
				using (var form = CreatePageSettingForm(localRequest))
				{
					// The dialog result is read before the using block disposes the form.
					dialogResult = form.ShowForm();
				}
			}

			return dialogResult;
		}

		/// <summary>
		/// 印刷設定画面を表示する。
		/// </summary>
		/// <param name="printRequest">印刷依頼。</param>
		/// <returns>処理結果。</returns>
		public DialogResult ShowPrintSetting(IgPrintRequest printRequest)
		{
			var dialogResult = DialogResult.Cancel;

			if (CanPrintSetting)
			{
				var localRequest = printRequest;
				using (var form = CreatePrintSettingForm(localRequest))
				{
					dialogResult = form.ShowForm();
				}
			}

			return dialogResult;
		}

		/// <summary>
		/// 印刷プレビュー画面を表示する。
		/// </summary>
		/// <param name="printRequest">印刷依頼。</param>
		/// <returns>処理結果。</returns>
		public DialogResult ShowPreview(IgPrintRequest printRequest)
		{
			var dialogResult = DialogResult.Cancel;

			// Preview needs both flags; with CanPrint false the preview is skipped and Cancel is
			// returned even if CanPreview is true.
			if (CanPreview && CanPrint)
			{
				var localRequest = printRequest;
				// The drawer is created first and disposed only after the preview form has closed
				// and been disposed, so it lives for the whole preview.
				using (var drawer = CreatePrintDrawer(localRequest))
				{
					using (var form = CreatePreviewForm(localRequest))
					{
						dialogResult = form.ShowForm();
					}
				}
			}

			return dialogResult;
		}

		/// <summary>
		/// 印刷を行う。
		/// </summary>
		/// <param name="printRequest">印刷依頼。</param>
		public void Print(IgPrintRequest printRequest)
		{
			if (CanPrint)
			{
				var localRequest = printRequest;
				using (var drawer = CreatePrintDrawer(localRequest))
				{
					// The drawer is disposed right after its Print call returns.
					drawer.Print();
				}
			}
		}

		/// <summary>
		/// ページ設定フォームを生成する。
		/// </summary>
		/// <param name="printRequest">印刷依頼。</param>
		/// <returns>ページ設定フォーム。</returns>
		protected virtual IgPrintBaseForm CreatePageSettingForm(IgPrintRequest printRequest)
		{
			// All four factories return null here and are only called when the matching Can flag
			// is true.
			return null;
		}

		/// <summary>
		/// 印刷設定フォームを生成する。
		/// </summary>
		/// <param name="printRequest">印刷依頼。</param>
		/// <returns>印刷設定フォーム。</returns>
		protected virtual IgPrintBaseForm CreatePrintSettingForm(IgPrintRequest printRequest)
		{
			return null;
		}

		/// <summary>
		/// 印刷プレビューフォームを生成する。
		/// </summary>
		/// <param name="printRequest">印刷依頼。</param>
		/// <returns>印刷プレビューフォーム。</returns>
		protected virtual IgPrintBaseForm CreatePreviewForm(IgPrintRequest printRequest)
		{
			return null;
		}

		/// <summary>
		/// 印刷描画者を生成する。
		/// </summary>
		/// <param name="printRequest">印刷依頼。</param>
		/// <returns>印刷描画者。</returns>
		protected virtual IgPrintDrawer CreatePrintDrawer(IgPrintRequest printRequest)
		{
			return null;
		}

		private void InitializeInstance()
		{
		}

		private void TerminateInstance()
		{
		}

		private bool IsValidPrintRequest(IgPrintRequest printRequest)
		{
			if (CgInstanceUtil.IsNull(printRequest))
			{
				return false;
			}
			
			if (CgInstanceUtil.IsNull(printRequest.Executant))
			{
				return false;
			}

			if (!CgTypeUtil.HasType<IgPrint>(printRequest.PrintType))
			{
				return false;
			}

			if (!CgInstanceUtil.IsAlived(printRequest.PrintDocument))
			{
				return false;
			}

			if (CgInstanceUtil.IsNull(printRequest.PrintArgs))
			{
				return false;
			}

			return true;
		}
	}
}
