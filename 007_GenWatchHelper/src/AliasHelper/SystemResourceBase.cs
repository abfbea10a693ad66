/*
 * Extends the base resource with an alias and foreground and background colours, which travel in
 * the property list as ALIAS, FORECOLOR and BACKCOLOR.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace GenWatchHelper.AliasHelper
{
	public class SystemResourceBase : ResourceBase
	{
		#region Variables

		private string _alias = string.Empty;
		private Color _foreColor = Color.Black;
		private Color _backColor = Color.White;

		#endregion

		#region Properties

		public string Alias
		{
			get { return _alias; }
			set { _alias = value; }
		}
		public Color ForeColor
		{
			get { return _foreColor; }
			set { _foreColor = value; }
		}
		public Color BackColor
		{
			get { return _backColor; }
			set { _backColor = value; }
		}

		#endregion

		#region Constructors
		public SystemResourceBase(bool isModuleInstance, ResourceTypes type, int uniq)
			: base(isModuleInstance, type, uniq)
		{
		}
		#endregion

		public override bool GetPropertyValuesList(ref NameValueCollection list)
		{
			base.GetPropertyValuesList(ref list);

			list.Add("ALIAS", Alias);
			// Colours travel as signed ARGB integers, e.g. the default black becomes -16777216 and
			// white -1, and Color.FromArgb restores them.
			list.Add("FORECOLOR", ForeColor.ToArgb().ToString());
			list.Add("BACKCOLOR", BackColor.ToArgb().ToString());

			return true;
		}

		public override bool SetPropertyValues(NameValueCollection list)
		{
			// The base check runs first. After that, each missing key leaves its current value in
			// place, and a non-numeric colour makes Convert.ToInt32 throw.
			if (!base.SetPropertyValues(list)) return false;

			if (list["ALIAS"] != null) Alias = list["ALIAS"];
			if (list["FORECOLOR"] != null) ForeColor = Color.FromArgb(Convert.ToInt32(list["FORECOLOR"]));
			if (list["BACKCOLOR"] != null) BackColor = Color.FromArgb(Convert.ToInt32(list["BACKCOLOR"]));

			return true;
		}
	}
}
