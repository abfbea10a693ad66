using System;
using System.Windows.Forms;

namespace GenDX
{
	/// <summary>
	/// A gdiControl placed on a Form that skins its parent form: when SkinIt is set the form
	/// gets the background bitmap, the region and the moving of the gdiControl.
	/// </summary>
	public class gdiSkin : gdiControl
	{
		private bool fSkinIt;

		public bool SkinIt
		{
			get { return fSkinIt; }
			set
			{
				fSkinIt = value;
				AttachToForm();
			}
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			AttachToForm();
		}

		private void AttachToForm()
		{
			Form form = this.FindForm();
			if (fSkinIt && form != null && theform != form)
			{
				InitGDI(form);
			}
		}
	}
}
