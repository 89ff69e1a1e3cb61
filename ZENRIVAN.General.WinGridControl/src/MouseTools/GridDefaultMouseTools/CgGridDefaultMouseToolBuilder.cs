using ZENRIVAN.General.WinFramework.Devices.Mouses;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.MouseTools.GridDefaultMouseTools;
using ZENRIVAN.General.ComFramework.Utils;
using System;
using System.Windows.Forms;

namespace ZENRIVAN.General.WinGridControl.MouseTools.GridDefaultMouseTools
{
    /// <summary>
    /// 그리드 디폴트 마우스 도구 Builder 클래스
    /// </summary>
    public class CgGridDefaultMouseToolBuilder : AgMouseToolBuilder
    {
        #region 생성자/소멸자

        /// <summary>
        /// CgGridDefaultMouseToolBuilder 클래스의 생성자
        /// </summary>
        public CgGridDefaultMouseToolBuilder() : base(__TYPE)
        {
            // The base constructor receives the CgGridDefaultMouseTool type.
            this.InitializeInstance();
        }

        /// <summary>
        /// CgGridDefaultMouseToolBuilder 클래스의 소멸자
        /// </summary>
        ~CgGridDefaultMouseToolBuilder()
        {
        }

        #endregion

        #region 비공개 메소드(Private Methods)

        /// <summary>
        /// 인스턴스를 초기화하여 위한 메소드
        /// </summary>
        private void InitializeInstance()
        {
        }

        #endregion

        #region 공개 메소드(Public Methods)

        /// <summary>
        /// 해당 이벤트 처리가 가능한 도구인지 확인하는 메소드.
        /// </summary>
        /// <param name="mouseToolRequest">마우스 도구 요청</param>
        /// <returns>처리 가능한 여부</returns>
        public override bool CanHandle(IgMouseToolRequest mouseToolRequest)
        {
            IgMouseToolRequest request = mouseToolRequest;
            MouseEventArgs mouseArgs = request.MouseArgs;
            IgMouseToolArgs mouseToolArgs = request.MouseToolArgs;
            // Any live grid panel is accepted, not only a body panel.
            IgGridPanel gridPanel = request.Executant as IgGridPanel;

            if (!CgInstanceUtil.IsAlived(gridPanel))
            {
                return false;
            }

            if (CgInstanceUtil.IsNull(mouseArgs))
            {
                return false;
            }

            // No cell is required, so this builder accepts whatever the builders registered before
            // it did not claim.
            return true;
        }

        #endregion

        #region 멤버 변수(Private Fields)

        /// <summary>
        /// 유형
        /// </summary>
        private static readonly Type __TYPE = typeof(CgGridDefaultMouseTool);

        #endregion
    }
}
