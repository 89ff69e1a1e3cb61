/*
 * Keeps a page panel and a navigator panel inside an owner panel in step with a list of tab
 * targets. The constructor creates both panels through subclass factories and adds them to the
 * owner's controls. It also subscribes to the owner's resize, the navigator's mouse-leave and the
 * navigation events. Add, remove and activate calls change the list and the page panel together,
 * then refresh the navigator, whose left and right buttons follow the page panel's movement flags.
 * Dispose unhooks and disposes both panels but leaves the owner panel itself undisposed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Events;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools
{
	/// <summary>
	/// <para>AgTab class는 Tab 실현을 위한 클래스입니다.</para>
	/// <para>AgTab class는 IgTab interface를 구현합니다.</para>
	/// <para>AgTab class는 AgDisposable class를 상속받습니다.</para>
	/// </summary>
	public abstract class AgTab : AgDisposable, IgTab
	{
		#region 변수선언부
		private Panel _ownerPanel = null;
		private List<IgTabable> _targets = null;
		private AgPagePanel _pagePanel = null;
		private AgNavigatorPanel _navigatorPanel = null;
		#endregion

		#region Methods - abstract
		protected abstract AgPagePanel CreatePagePanel();
		protected abstract AgNavigatorPanel CreateNavigatorPanel();
		#endregion

        #region 생성자, 소멸자
		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="ownerPanel"></param>
		protected AgTab(Panel ownerPanel)
        {
            // The abstract panel factories run inside this base constructor, before any subclass
            // constructor body, so overrides must not depend on state that body sets.
            this.InitializeInstance(ownerPanel);
        }
		/// <summary>
		/// 소멸자
		/// </summary>
		~AgTab()
        {
			this.Dispose(false);
        }
		protected override void DisposeCore(bool disposing)
		{
			if(disposing)
			{
				this.TerminateInstance();
			}

			base.DisposeCore(disposing);
		}
		#endregion

		#region Properties
		protected Panel OwnerPanel
		{
			 get
			 {
				 return this._ownerPanel;
			 }
		}
		/// <summary>
		/// Changing this list directly is not passed to the page panel or the navigator buttons;
		/// the public methods keep all three in step.
		/// </summary>
		protected List<IgTabable> Targets
		{
			get
			{
				return this._targets;
			}
		}
		#endregion

		#region Events
		#region On ~
		/// <summary>
		/// 소유자 패널(OwnerPanel)의 크기가 변경되면 발생하는 메소드
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnOwnerPanelResize(Object sender, EventArgs e)
		{
			// The page panel is redrawn first so the navigator reads movement flags for the new
			// layout.
			this.RedrawPagePanel();
			this.RedrawNavigatorPanel();
		}
		private void OnNavigatorPanelMouseLeave(object sender, EventArgs e)
		{
			this.RedrawNavigatorPanel();
		}

        private void OnNavigator(Object sender, IgNavigatorEventArgs e)
        {
			// Same order as on resize: the page panel moves first, then the navigator buttons
			// follow its new CanLeftMovement and CanRightMovement.
			this.RedrawPagePanel(e.NavigatorDirection);
			this.RedrawNavigatorPanel();
        }
		#endregion
		#endregion

		#region Method - public
		/// <summary>
		/// 보여지는 Target을 추가한다.
		/// </summary>
		/// <param name="target"></param>
		public void AddTarget(IgTabable target)
		{
			// Adding a target already in the list is ignored, leaving the list, page panel and
			// navigator untouched.
			if(this._targets.Contains(target) == false)
			{
				this._targets.Add(target);
				this._pagePanel.AddTarget(target);

				this.RedrawNavigatorPanel();
			}
		}
		/// <summary>
		/// 보여지는 Target을 제거한다.
		/// </summary>
		/// <param name="target"></param>
		public void RemoveTarget(IgTabable target)
		{
			if(this._targets.Contains(target) == true)
			{
				this._targets.Remove(target);
				this._pagePanel.RemoveTarget(target);

				this.RedrawNavigatorPanel();
			}
		}
		/// <summary>
		/// 보여지는 모든 Target을 제거한다.
		/// </summary>
		public void RemoveAllTarget()
		{
			// Runs even on an empty list, so it also refreshes the navigator buttons.
			this._targets.Clear();
			this._pagePanel.RemoveAllTarget();

			this.RedrawNavigatorPanel();
		}
		/// <summary>
		/// 지정한 Target을 활성화시킨다.
		/// </summary>
		/// <param name="target"></param>
		public void ActivateTarget(IgTabable target)
		{
			// Targets not added through AddTarget are ignored rather than passed to the page
			// panel.
			if(this._targets.Contains(target) == true)
			{
				this._pagePanel.ActivateTarget(target);
				this.RedrawNavigatorPanel();
			}
		}
		#endregion

		#region Method - private
		private void InitializeInstance(Panel ownerPanel)
		{
			this._ownerPanel = ownerPanel;
			this.AddOwnerPanelResizeHandler();


			// Target List
			this._targets = new List<IgTabable>();

			// Page Panel
			this._pagePanel = this.CreatePagePanel();
			// ownerPanel must not be null: the resize hookup skips a missing panel, but this Add
			// dereferences it.
			this._ownerPanel.Controls.Add(this._pagePanel);


			// Navigator Panel
			this._navigatorPanel = this.CreateNavigatorPanel();
			this._ownerPanel.Controls.Add(this._navigatorPanel);
			// Navigator handlers are attached only after the panel exists, since both helpers skip
			// a panel that is not alive.
			this.AddNavigatorPanelMouseLeaveHandler();
			this.AddNavigatorHandler();
        }
		private void TerminateInstance()
		{
			// Page Panel
			this._ownerPanel.Controls.Remove(this._pagePanel);
			this.DisposePagePanel();

			// Navigator Panel
			this.RemoveNavigatorHandler();
			// Both navigator handlers are detached before DisposeNavigatorPanel, because the
			// remove helpers skip a panel that is no longer alive.
			this.RemoveNavigatorPanelMouseLeave();
			this._ownerPanel.Controls.Remove(this._navigatorPanel);
			this.DisposeNavigatorPanel();

			// 보여지는 Targets
			this.DisposeTargets();

			// 소유자 패널(OwnerPanel)
			this.RemoveOwnerPanelResizeHandler();
			// Cleared only after the resize handler is detached, since detaching needs this
			// reference; the owner panel is not disposed here.
			this._ownerPanel = null;
		}

		#region Dispose Instances
		/// <summary>
		/// Only empties the list; the targets themselves are not disposed.
		/// </summary>
		private void DisposeTargets()
		{
			if(CgInstanceUtil.IsNull(this._targets) == false)
			{
				this._targets.Clear();
			}
			this._targets = null;
		}
		private void DisposePagePanel()
		{
			if(CgInstanceUtil.IsAlived(this._pagePanel) == true)
			{
				this._pagePanel.Dispose();
			}
			this._pagePanel = null;
		}
		private void DisposeNavigatorPanel()
		{
			if(CgInstanceUtil.IsAlived(this._navigatorPanel) == true)
			{
				this._navigatorPanel.Dispose();
			}
			this._navigatorPanel = null;
		}
		#endregion

		#region Handle Event
		private void AddOwnerPanelResizeHandler()
		{
			if(CgInstanceUtil.IsAlived(this._ownerPanel) == true)
			{
				this._ownerPanel.Resize += new EventHandler(this.OnOwnerPanelResize);
			}
		}
		private void RemoveOwnerPanelResizeHandler()
		{
			if(CgInstanceUtil.IsAlived(this._ownerPanel) == true)
			{
				this._ownerPanel.Resize -= new EventHandler(this.OnOwnerPanelResize);
			}
		}
		private void AddNavigatorPanelMouseLeaveHandler()
		{
			if(CgInstanceUtil.IsAlived(this._navigatorPanel) == true)
			{
				this._navigatorPanel.MouseLeave += new EventHandler(this.OnNavigatorPanelMouseLeave);
			}
		}
		private void RemoveNavigatorPanelMouseLeave()
		{
			if(CgInstanceUtil.IsAlived(this._navigatorPanel) == true)
			{
				this._navigatorPanel.MouseLeave -= new EventHandler(this.OnNavigatorPanelMouseLeave);
			}
		}
        private void AddNavigatorHandler()
        {
			if(CgInstanceUtil.IsAlived(this._navigatorPanel) == true)
			{
				IgNavigatorPanel navigatorPanel = this._navigatorPanel;

				if(CgInstanceUtil.IsNull(navigatorPanel) == false)
				{
					navigatorPanel.NavigatorEvent += new GeneralHandler<IgNavigatorEventArgs>(this.OnNavigator);
				}
			}
        }
        private void RemoveNavigatorHandler()
        {
			if(CgInstanceUtil.IsAlived(this._navigatorPanel) == true)
			{
				IgNavigatorPanel navigatorPanel = this._navigatorPanel;

				if(CgInstanceUtil.IsNull(navigatorPanel) == false)
				{
					navigatorPanel.NavigatorEvent -= new GeneralHandler<IgNavigatorEventArgs>(this.OnNavigator);
				}
			}
        }
		#endregion

		#region Redraw
		/// <summary>
		/// Moves the page panel one step in the navigator's direction; RedrawNavigatorPanel must
		/// follow to update the buttons.
		/// </summary>
		private void RedrawPagePanel(EgNavigatorDirection navigatorDirection)
		{
			this._pagePanel.Navigate(navigatorDirection);
		}
		private void RedrawPagePanel()
		{
			this._pagePanel.Redraw();
		}
		private void RedrawNavigatorPanel()
		{
			this._navigatorPanel.EnabledLeftNavigator = this._pagePanel.CanLeftMovement;
            this._navigatorPanel.EnabledRightNavigator = this._pagePanel.CanRightMovement;
		}
		#endregion
		#endregion
	}
}
