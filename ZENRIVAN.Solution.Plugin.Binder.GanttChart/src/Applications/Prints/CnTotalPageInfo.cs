using System;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Prints;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints
{
    /// <summary>
    /// Page info for the whole printout, whose pages combine every date page with every task page.
    /// </summary>
    public class CnTotalPageInfo : AgPageInfo, InGanttChartPageInfo
    {
		#region 필드
		private IgPageInfo _taskPageInfo;
		private IgPageInfo _datePageInfo;
		#endregion
		#region 생성자/소멸자

		public CnTotalPageInfo(IgPageInfo datePageInfo, IgPageInfo taskPageInfo)
		{
			InitializeInstance(datePageInfo, taskPageInfo);
		}

		/// <summary>
		/// The finalizer does nothing and does not call Dispose.
		/// </summary>
		~CnTotalPageInfo()
		{
		}

		#endregion

		#region IgPageInfo 맴버

		/// <summary>
		/// 페이지 정보의 첫 페이지입니다.
		/// </summary>
		public InPage FirstPage
		{
			// Single page objects are not supported here; only page numbers are kept.
			get
			{
				String methodName = "FirstPage";
				throw CgDebugUtil.ThrowUnsupported(this, methodName);
			}
		}

		/// <summary>
		/// 페이지 정보의 현재 페이지입니다.
		/// </summary>
		public InPage CurrentPage
		{
			get
			{
				String methodName = "CurrentPage";
				throw CgDebugUtil.ThrowUnsupported(this, methodName);
			}
		}

		/// <summary>
		/// 페이지 정보의 마지막 페이지입니다.
		/// </summary>
		public InPage LastPage
		{
			get
			{
				String methodName = "LastPage";
				throw CgDebugUtil.ThrowUnsupported(this, methodName);
			}
		}


		#endregion
		#region 기타 메서드

		/// <summary>
		/// 전체 페이지 정보를 설정합니다.
		/// </summary>
		/// <param name="ganttChart">간트 차트입니다.</param>
		/// <param name="startDate">시작일입니다.</param>
		/// <param name="endDate">종료일입니다.</param>
		/// <param name="dayPerPage">페이지당 일수입니다.</param>
		/// <param name="taskPerPage">페이지당 작업수입니다.</param>
		public void Setup(InGanttChart ganttChart, DateTime startDate, DateTime endDate, int dayPerPage, int taskPerPage)
		{
			// With 3 date pages and 4 task pages, the pages are numbered from 1 to 12. Both inner
			// page infos must be set up before this runs, because their LastPageNo values are
			// read. The parameters are not used.
			this.FirstPageNo = 1;
			this.LastPageNo = _datePageInfo.LastPageNo * _taskPageInfo.LastPageNo;

			// 페이지 정보의 처음으로 이동합니다.
			base.MoveFirst();
		}

		#endregion
		#region Util 메서드

		private void InitializeInstance(IgPageInfo datePageInfo, IgPageInfo taskPageInfo)
		{
			_datePageInfo = datePageInfo;
			_taskPageInfo = taskPageInfo;
		}

		#endregion
    }
}
