/*
 * Concrete progress-thread controller that adds nothing to AgProgressThreadController; the
 * one-argument constructor passes a null form type and leaves the choice of progress form to the
 * base class.
 */
using System;
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Tools.ToolForms;

namespace ZENRIVAN.General.WinFramework.Threads.Progresses
{
	public sealed class CgProgressThreadController : AgProgressThreadController
	{
        #region 생성자, 소멸자
		public CgProgressThreadController(IgProgressThread progressThread) : this(progressThread, null)
		{
		}
		public CgProgressThreadController(IgProgressThread progressThread, Type progressFormType) : base(progressThread, progressFormType)
        {
        }
		~CgProgressThreadController()
		{
        }
        #endregion
    }
}
