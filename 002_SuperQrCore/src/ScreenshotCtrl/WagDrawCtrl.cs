/*
 * Provides a small bordered tool bar that tracks which drawing tool is selected and passes its
 * button clicks on as events. A single ItemClicked handler routes every click. The five shape and
 * text buttons toggle the private _DrawType and, through the CheckButton setter, keep at most one
 * of them checked; they then raise ButtonDrawTypeClick. Undo, save, exit and accept only raise
 * their own events. Hosts read the current tool from DrawStyle after ButtonDrawTypeClick fires,
 * and can call ResetDrawStyle to return to DrawType.None.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

namespace SuperQr.Core.ScreenshotCtrl
{
	public class WagDrawCtrl : System.Windows.Forms.UserControl
	{
		//멤버 변수------------------------------
		private DrawType _DrawType					= DrawType.None;
		private DrawCtrlDockStyle _DrawCtrlDockStyle = DrawCtrlDockStyle.None;
		/// <summary>
		/// Remembers the button last checked through CheckButton, so the setter can uncheck it when
		/// another button is chosen; ResetDrawStyle does not clear it.
		/// </summary>
		private ToolStripButton _tsmi_check			= null;
		//---------------------------------------

		//메시지 이벤트-------------------------------------------------
		static readonly object EventButtonUndoClick		= new object();
		static readonly object EventButtonSaveClick		= new object();
		static readonly object EventButtonExitClick		= new object();
		static readonly object EventButtonAcceptClick	= new object();
		static readonly object EventButtonDrawTypeClick = new object();
		//-------------------------------------------------------------

		public event EventHandler ButtonDrawTypeClick 
		{
			add{ Events.AddHandler(EventButtonDrawTypeClick,value);  }
			remove { Events.RemoveHandler(EventButtonDrawTypeClick,value); }
		}
		
		public event EventHandler ButtonUndoClick
		{
			add { Events.AddHandler(EventButtonUndoClick,value); }
			remove { Events.RemoveHandler(EventButtonUndoClick,value);   }
		}

		public event EventHandler ButtonSaveClick
		{
			add { Events.AddHandler(EventButtonSaveClick,value); }
			remove { Events.RemoveHandler(EventButtonSaveClick,value);  }
		}

		public event EventHandler ButtonExitClick
		{
			add { Events.AddHandler(EventButtonExitClick,value);  }
			remove { Events.RemoveHandler(EventButtonExitClick,value); }
		}

		public event EventHandler ButtonAcceptClick
		{
			add { Events.AddHandler(EventButtonAcceptClick,value); }
			remove { Events.RemoveHandler(EventButtonAcceptClick,value); }
		}

		//그리기 유형 반환------------------------------------------
		[Browsable(false)]
		public DrawType DrawStyle
		{
			// Has no setter; only toolbar clicks and ResetDrawStyle change the value, so a host
			// learns of changes by handling ButtonDrawTypeClick.
			get { return _DrawType; }
		}
		//----------------------------------------------------------

		//DrawControl 의 Dock 스타일---------------------------------
		[System.ComponentModel.DefaultValue(typeof(DrawCtrlDockStyle), "0")]
		[BrowsableAttribute(false)]
		public DrawCtrlDockStyle DrawToolsDockStyle
		{
			get { return _DrawCtrlDockStyle; }
			set { _DrawCtrlDockStyle = value; }
		}
		//----------------------------------------------------------

		//체크버튼 속성------------------------
		private ToolStripButton CheckButton
		{
			// Assigning the button that is already checked leaves it checked. Assigning null
			// unchecks the previous button and clears the field.
			set
			{
				//다른 버튼이면 이전버튼 체크 상태 해제
				if ( _tsmi_check != null && _tsmi_check != value )
					_tsmi_check.Checked = false;

				//_tsmi_check 는 버튼
				_tsmi_check = value;

				//버튼 체크
				if ( _tsmi_check != null )
					_tsmi_check.Checked = true;
			}

			get{ return _tsmi_check; }
		}
		//--------------------------------------------

		#region 생성자 

		public WagDrawCtrl()
		{
			//컨테이너 컨트롤 초기화
			//
			InitializeComponent();

			//Double Buffering
			this.DoubleBuffered = true;
			// Makes the control repaint entirely on every resize, not only the newly exposed area.
			this.ResizeRedraw = true;

			//이벤트 설정------------------------
			toolStrip.ItemClicked += new ToolStripItemClickedEventHandler(ToolStripItemClicked);
			//-----------------------------------
		}

		#endregion

		#region 버튼 이벤트 처리 부분

		/// <summary>
		/// ToolStripItem 상태 초기화
		/// </summary>
		public void ResetItemState()
		{
			//_DrawType 유형에 맞춰 아이템 상태 초기화
			switch (_DrawType)
			{
				// The switch keys on _DrawType, not on _tsmi_check, so it must run before
				// _DrawType changes. With DrawType.None no button is touched.
				case DrawType.Line:	tsbtn_line.Checked = false; break;
				case DrawType.Rectangle:	tsbtn_rectangle.Checked = false; break;
				case DrawType.Ellipse:		tsbtn_ellipse.Checked = false; break;
				case DrawType.Text:		tsbtn_text.Checked = false; break;
				case DrawType.Arrow:		tsbtn_arrow.Checked = false; break;
				default: break;
			}
		}

		/// <summary>
		/// 그리기 스타일 초기화 
		/// </summary>
		public void ResetDrawStyle()
		{
			//이전 체크 상태 해제
			ResetItemState();

			//그리기 유형 - 기본 타입으로 초기화
			_DrawType = DrawType.None;
		}
	
		//OnButtonDrawTypeClick------------
		protected virtual void OnButtonDrawTypeClick(EventArgs e)
		{
			// Handlers receive the ToolStripItemClickedEventArgs passed from ToolStripItemClicked,
			// typed as EventArgs; casting it back gives them the clicked item.
			var eh = Events[EventButtonDrawTypeClick] as EventHandler;
			if (eh != null)
				eh(this,e);
		}
		//---------------------------------

		//OnButtonUndoClick---------------
		protected virtual void OnButtonUndoClick(EventArgs e)
		{
			var eh = Events[EventButtonUndoClick] as EventHandler;
			if (eh != null) 
				eh(this,e);
		}
		//--------------------------------

		//OnButtonSaveClick---------------
		protected virtual void OnButtonSaveClick(EventArgs e)
		{
			var eh = Events[EventButtonSaveClick] as EventHandler;
			if (eh != null)
				eh(this,e);
		}
		//--------------------------------

		//OnButtonExitClick---------------
		protected virtual void OnButtonExitClick(EventArgs e)
		{
			EventHandler eh = Events[EventButtonExitClick] as EventHandler;
			if (eh != null)
				eh(this,e);
		}
		//--------------------------------

		//OnButtonAcceptClick-------------
		protected virtual void OnButtonAcceptClick(EventArgs e)
		{
			EventHandler eh = Events[EventButtonAcceptClick] as EventHandler;
			if (eh != null)
				eh(this,e);
		}
		//--------------------------------

		//OnMouseEnter--------------------
		protected override void OnMouseEnter(EventArgs e)
		{
			//본래 자신이 가지고 있는 윈도우 메세지를 호출
			base.OnMouseEnter(e);

			//현재 WagDrawControl 이 마우스 포커스이면
			//WagDrawControl 에서 들어오는 윈도우 메시지는 Control 의 것이 된다.
			//즉 이 Control 은 CustomCursors 의 기능을 상속받지 못함으로
			//강제로 기본 커서로 변경해 준다.
			this.Cursor = Cursors.Default;
		}
		//--------------------------------

		//ToolStripItem 클릭 이벤트---------------------------------
		private void ToolStripItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			//마우스 이벤트 클릭 버튼 ToolStripItem 저장
			ToolStripItem tsmi = e.ClickedItem;

			//그리기 버튼은 같은 유형을 다시 누르면 그리기 해제
			if ( tsmi.Equals(tsbtn_rectangle) )
			{
				// Example: with Ellipse active, clicking the rectangle button sets Rectangle, and
				// CheckButton unchecks the ellipse button and checks the rectangle one. Clicking
				// the rectangle button again sets None and unchecks it. ButtonDrawTypeClick is
				// raised in both cases, so subscribers must read DrawStyle to tell selection from
				// deselection.
				if ( _DrawType != DrawType.Rectangle )
				{
					_DrawType = DrawType.Rectangle;
					CheckButton = tsbtn_rectangle;
				}
				else
				{
					_DrawType = DrawType.None;
					CheckButton = null;
				}

				//Click 이벤트와 유사하게 처리-------
				OnButtonDrawTypeClick(e);
				//-----------------------------------
			}

			if ( tsmi.Equals(tsbtn_ellipse) )
			{
				// Unchecks the button matching the current type before that type is replaced; the
				// CheckButton assignment below then also unchecks whichever button was last
				// checked.
				ResetItemState();
				if ( _DrawType != DrawType.Ellipse )
				{
					_DrawType = DrawType.Ellipse;
					CheckButton = tsbtn_ellipse;
				}
				else
				{
					// Clicking the active tool again turns drawing off, and CheckButton = null
					// leaves no drawing button checked.
					_DrawType = DrawType.None;
					CheckButton = null;
				}

				OnButtonDrawTypeClick(e);
			}

			if ( tsmi.Equals(tsbtn_text) )
			{
				ResetItemState();
				if ( _DrawType != DrawType.Text )
				{
					_DrawType = DrawType.Text;
					CheckButton = tsbtn_text;
				}
				else
				{
					_DrawType = DrawType.None;
					CheckButton = null;
				}

				OnButtonDrawTypeClick(e);
			}

			if ( tsmi.Equals(tsbtn_arrow) )
			{
				ResetItemState();
				if ( _DrawType != DrawType.Arrow )
				{
					_DrawType = DrawType.Arrow;
					CheckButton = tsbtn_arrow;
				}
				else
				{
					_DrawType = DrawType.None;
					CheckButton = null;
				}

				OnButtonDrawTypeClick(e);
			}

			if ( tsmi.Equals(tsbtn_line) )
			{
				ResetItemState();
				if ( _DrawType != DrawType.Line )
				{
					_DrawType = DrawType.Line;
					CheckButton = tsbtn_line;
				}
				else
				{
					_DrawType = DrawType.None;
					CheckButton = null;
				}

				OnButtonDrawTypeClick(e);
			}

			// The tests are separate ifs, but a click matches at most one button. Clicks on the
			// separators match none of them and raise nothing.
			if ( tsmi.Equals(tsbtn_undo) )
			{
				OnButtonUndoClick(e);
			}

			if ( tsmi.Equals(tsbtn_save) )
			{
				OnButtonSaveClick(e);
			}

			if ( tsmi.Equals(tsbtn_exit) )
			{
				OnButtonExitClick(e);
			}

			if ( tsmi.Equals(tsbtn_accept) )
			{
				OnButtonAcceptClick(e);
			}
		}
		//----------------------------------------------------------

		//Dispose--------------------------
		protected override void Dispose( bool disposing )
		{
			// Managed parts are released only when disposing is true; base.Dispose runs in either
			// case, after them.
			if( disposing )
			{
		        if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		//---------------------------------

		#endregion

		#region Code generated by the Windows Form Designer

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The tool strip sits at (2, 2) inside a 244 by 26 control with 2 pixels of padding, so
		/// its 240 width plus 2 on each side fills the control's width.
		/// </summary>
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton tsbtn_rectangle;
		private System.Windows.Forms.ToolStripButton tsbtn_ellipse;
		private System.Windows.Forms.ToolStripButton tsbtn_text;
		private System.Windows.Forms.ToolStripButton tsbtn_arrow;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbtn_line;
		private System.Windows.Forms.ToolStripButton tsbtn_undo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsbtn_exit;
		private System.Windows.Forms.ToolStripButton tsbtn_accept;
		private System.Windows.Forms.ToolStripButton tsbtn_save;
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WagDrawCtrl));
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.tsbtn_line = new System.Windows.Forms.ToolStripButton();
			this.tsbtn_arrow = new System.Windows.Forms.ToolStripButton();
			this.tsbtn_ellipse = new System.Windows.Forms.ToolStripButton();
			this.tsbtn_rectangle = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbtn_text = new System.Windows.Forms.ToolStripButton();
			this.tsbtn_save = new System.Windows.Forms.ToolStripButton();
			this.tsbtn_undo = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbtn_exit = new System.Windows.Forms.ToolStripButton();
			this.tsbtn_accept = new System.Windows.Forms.ToolStripButton();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			//
			// toolStrip
			//
			this.toolStrip.BackColor = System.Drawing.SystemColors.Control;
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtn_rectangle,
            this.tsbtn_ellipse,
            this.tsbtn_text,
            this.tsbtn_arrow,
            this.tsbtn_line,
            this.toolStripSeparator1,
            this.tsbtn_undo,
            this.tsbtn_save,
            this.toolStripSeparator2,
            this.tsbtn_exit,
            this.tsbtn_accept});
			this.toolStrip.Location = new System.Drawing.Point(2, 2);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(240, 25);
			this.toolStrip.TabIndex = 0;
			this.toolStrip.Text = "toolStrip1";
			//
			// tsbtn_line
			//
			this.tsbtn_line.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_line.Image = ((System.Drawing.Image)(resources.GetObject("tsbtn_line.Image")));
			this.tsbtn_line.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtn_line.Name = "tsbtn_line";
			this.tsbtn_line.Size = new System.Drawing.Size(23, 22);
			this.tsbtn_line.Text = "画笔";
			//
			// tsbtn_arrow
			//
			this.tsbtn_arrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_arrow.Image = ((System.Drawing.Image)(resources.GetObject("tsbtn_arrow.Image")));
			this.tsbtn_arrow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtn_arrow.Name = "tsbtn_arrow";
			this.tsbtn_arrow.Size = new System.Drawing.Size(23, 22);
			this.tsbtn_arrow.Text = "箭头";
			//
			// tsbtn_ellipse
			//
			this.tsbtn_ellipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_ellipse.Image = ((System.Drawing.Image)(resources.GetObject("tsbtn_ellipse.Image")));
			this.tsbtn_ellipse.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtn_ellipse.Name = "tsbtn_ellipse";
			this.tsbtn_ellipse.Size = new System.Drawing.Size(23, 22);
			this.tsbtn_ellipse.Text = "椭圆";
			//
			// tsbtn_rectangle
			//
			this.tsbtn_rectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_rectangle.Image = ((System.Drawing.Image)(resources.GetObject("tsbtn_rectangle.Image")));
			this.tsbtn_rectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtn_rectangle.Name = "tsbtn_rectangle";
			this.tsbtn_rectangle.Size = new System.Drawing.Size(23, 22);
			this.tsbtn_rectangle.Text = "矩形";
			//
			// toolStripSeparator1
			//
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			//
			// tsbtn_text
			//
			this.tsbtn_text.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_text.Image = ((System.Drawing.Image)(resources.GetObject("tsbtn_text.Image")));
			this.tsbtn_text.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtn_text.Name = "tsbtn_text";
			this.tsbtn_text.Size = new System.Drawing.Size(23, 22);
			this.tsbtn_text.Text = "文字";
			//
			// tsbtn_save
			//
			this.tsbtn_save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_save.Image = ((System.Drawing.Image)(resources.GetObject("tsbtn_save.Image")));
			this.tsbtn_save.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtn_save.Name = "tsbtn_save";
			this.tsbtn_save.Size = new System.Drawing.Size(23, 22);
			this.tsbtn_save.Text = "保存";
			//
			// tsbtn_undo
			//
			this.tsbtn_undo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_undo.Image = ((System.Drawing.Image)(resources.GetObject("tsbtn_undo.Image")));
			this.tsbtn_undo.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.tsbtn_undo.Name = "tsbtn_undo";
			this.tsbtn_undo.Size = new System.Drawing.Size(23, 22);
			this.tsbtn_undo.Text = "撤销";
			//
			// toolStripSeparator2
			//
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			//
			// tsbtn_exit
			//
			this.tsbtn_exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_exit.Image = ((System.Drawing.Image)(resources.GetObject("tsbtn_exit.Image")));
			this.tsbtn_exit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtn_exit.Name = "tsbtn_exit";
			this.tsbtn_exit.Size = new System.Drawing.Size(23, 22);
			this.tsbtn_exit.Text = "退出";
			//
			// tsbtn_accept
			//
			this.tsbtn_accept.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtn_accept.Image = ((System.Drawing.Image)(resources.GetObject("tsbtn_accept.Image")));
			this.tsbtn_accept.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtn_accept.Name = "tsbtn_accept";
			this.tsbtn_accept.Size = new System.Drawing.Size(23, 22);
			this.tsbtn_accept.Text = "完成";
			//
			// WagDrawCtrl
			//
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.toolStrip);
			this.Name = "WagDrawCtrl";
			this.Size = new System.Drawing.Size(244, 26);
			this.Padding = new Padding(2);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
