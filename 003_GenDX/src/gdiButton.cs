/*
 * Turns mouse events on a gdiControl into a frame choice and, when enabled, into checkbox or
 * radio-button state. Each handler first updates fMouseOver or Checked, then calls ShowFrame,
 * which picks one frame from the checked, pressed and hover flags.
 */
using System;
using System.Windows.Forms;

namespace GenDX
{
	/// <summary>
	/// A gdiControl button. Its background bitmap holds the frames: 0 up, 1 mouse over, 2 down
	/// (also shown while Checked).
	/// </summary>
	public class gdiButton : gdiControl
	{
		private bool fCheckable;
		private bool fChecked;
		private bool fRadioButton;
		private bool fMouseOver;

		public gdiButton()
		{
			InitGDI(this);
			this.MouseDown += new MouseEventHandler(gdiButton_MouseDown);
			this.MouseUp += new MouseEventHandler(gdiButton_MouseUp);
			this.MouseEnter += new EventHandler(gdiButton_MouseEnter);
			this.MouseLeave += new EventHandler(gdiButton_MouseLeave);
		}

		public bool Checkable
		{
			get { return fCheckable; }
			set { fCheckable = value; }
		}

		public bool Checked
		{
			get { return fChecked; }
			set
			{
				fChecked = value;
				// Siblings are cleared only when this button becomes checked. Each sibling's
				// setter then runs with false, so the loop does not recurse further.
				if (fChecked && fRadioButton && this.Parent != null)
				{
					foreach (Control c in this.Parent.Controls)
					{
						gdiButton b = c as gdiButton;
						if (b != null && b != this && b.RadioButton && b.Checked)
							b.Checked = false;
					}
				}
				ShowFrame();
			}
		}

		public bool RadioButton
		{
			get { return fRadioButton; }
			set { fRadioButton = value; }
		}

		private void ShowFrame()
		{
			int frame = 0;
			// Priority is checked or pressed first, then hover, then up. A checked button stays on
			// frame 2 even while hovered.
			if (fChecked || bMouseDown)
				frame = 2;
			else if (fMouseOver)
				frame = 1;
			// This clamp handles short bitmaps: with FrameCount 2, a pressed button shows frame 1
			// instead of 2.
			if (frame >= FrameCount)
				frame = FrameCount - 1;
			if (FrameIndex != frame)
				FrameIndex = frame;
		}

		private void gdiButton_MouseDown(object sender, MouseEventArgs e)
		{
			ShowFrame();
		}

		private void gdiButton_MouseUp(object sender, MouseEventArgs e)
		{
			// The click counts only if the pointer is released inside the button. A radio button
			// always becomes checked, while a plain checkable button toggles.
			if (fCheckable && this.ClientRectangle.Contains(e.Location))
				Checked = fRadioButton ? true : !fChecked;
			ShowFrame();
		}

		private void gdiButton_MouseEnter(object sender, EventArgs e)
		{
			fMouseOver = true;
			ShowFrame();
		}

		private void gdiButton_MouseLeave(object sender, EventArgs e)
		{
			fMouseOver = false;
			ShowFrame();
		}
	}
}
