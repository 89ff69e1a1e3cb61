/*
 * Extends the common registrar so the project binder also registers the Gantt chart and folder
 * view plugins. Each document, form, command and print override calls its base version first, then
 * registers the plugin builders or providers. The configuration and logger overrides add nothing
 * and only pass through to the base class.
 */
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Forms;
using ZENRIVAN.General.WinFramework.Applications.Prints;

namespace ZENRIVAN.Solution.Project.ProjectBinder.Applications.Controllers
{
	/// <summary>명령 관련 컨트롤러</summary>
	public class CpRegister : ZENRIVAN.Solution.Common.Framework.Applications.Controllers.CcRegister
	{
		#region 생성자 & 소멸자 - CpRegister()
		/// <summary>생성자</summary>
		public CpRegister()
		{
			InitializeInstance();
		}

		/// <summary>소멸자</summary>
		~CpRegister() 
		{
		}
		#endregion

		public override void RegistConfigration()
		{
			base.RegistConfigration();
		}

		public override void RegistLogger()
		{
			base.RegistLogger();
		}

		#region 문서/화면/출력/명령 등록 - RegistComponent() - 오버라이딩
		/// <summary>문서 등록</summary>
		public override void RegistDocument()
		{
			base.RegistDocument();

            // The Gantt chart plugin is registered before the folder view plugin, the same order
            // used for forms and commands.
            ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents.CnGanttChartDocumentBuilder.Regist();
            ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents.CnFolderViewDocumentBuilder.Regist();
		}

		/// <summary>화면 등록</summary>
		public override void RegistForm()
		{
			base.RegistForm();

            ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Forms.CnGanttChartFormBuilder.Regist();
            ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Forms.CnFolderViewFormBuilder.Regist();
		}

		/// <summary>명령 등록</summary>
		public override void RegistCommand()
		{
			base.RegistCommand();

            // These commands join the common commands that the base call has already registered.
            ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.CnGanttChartCommandProvider.Regist();
            ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.CnFolderViewCommandProvider.Regist();
		}

		/// <summary>출력 등록</summary>
		public override void RegistPrint()
		{
			base.RegistPrint();

			// Only the Gantt chart plugin registers a print builder, and folder view adds none
			// here.
			ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints.CnGanttChartPrintBuilder.Regist();
		}


		#endregion

		#region InitializeInstance() - 인스턴스 초기화
		/// <summary>인스턴스 초기화</summary>
		private void InitializeInstance() { }
		#endregion
	}
}
