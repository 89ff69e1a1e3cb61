/*
 * Decides whether a mouse event on a grid can be passed to CgBodyCellMouseTool, whose type goes to
 * the base builder. CanHandle applies four checks in order and returns true only if all pass: the
 * executant is a live body panel, mouse event data is present, the tool arguments carry grid cell
 * data, and that cell is live.
 */
using ZENRIVAN.General.WinFramework.Devices.Mouses;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.MouseTools.BodyCellMouseTools;
using ZENRIVAN.General.ComFramework.Utils;
using System;
using System.Windows.Forms;

namespace ZENRIVAN.General.WinGridControl.MouseTools.BodyCellMouseTools
{
    /// <summary>
    /// 바디셀을 위한 마우스 도구 Builder 클래스
    /// </summary>
    public class CgBodyCellMouseToolBuilder : AgMouseToolBuilder
    {
        #region 생성자/소멸자

        /// <summary>
        /// CgBodyCellMouseToolBuilder 클래스의 생성자
        /// </summary>
        public CgBodyCellMouseToolBuilder() : base(__TYPE)
        {
            // __TYPE is declared at the end of the class, but static field initializers run before
            // any instance constructor, so base(__TYPE) already receives the tool type.
            this.InitializeInstance();
        }

        /// <summary>
        /// CgBodyCellMouseToolBuilder 클래스의 소멸자
        /// </summary>
        ~CgBodyCellMouseToolBuilder()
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
            // The as cast gives null instead of throwing when the executant is a different kind of
            // panel, so the check below handles that case.
            IgBodyPanel gridPanel = request.Executant as IgBodyPanel;

            if (!CgInstanceUtil.IsAlived(gridPanel))
            {
                return false;
            }
            
            if (CgInstanceUtil.IsNull(mouseArgs))
            {
                return false;
            }

            // Tool arguments of any other type also become null here and are rejected.
            IgGridMouseToolArgs args = mouseToolArgs as IgGridMouseToolArgs;
            if (CgInstanceUtil.IsNull(args))
            {
                return false;
            }

            // Only a press over a live cell lets this builder claim the request.
            if (CgInstanceUtil.IsAlived(args.Cell))
            {
                return true;
            }

            return false;
        }

        #endregion

        #region 멤버 변수(Private Fields)

        /// <summary>
        /// 유형
        /// </summary>
        private static readonly Type __TYPE = typeof(CgBodyCellMouseTool);

        #endregion
    }
}
