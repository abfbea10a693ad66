using System;
using System.Drawing;
using System.Windows.Forms;

namespace Genesis.Components
{
	/// <summary>
	/// A flicker-free (double-buffered) ListView.
	/// </summary>
	public class FFListView : ListView
	{
		public FFListView()
		{
			this.DoubleBuffered = true;
		}
	}

	/// <summary>
	/// A double-buffered Panel.
	/// </summary>
	public class DoubleBufferedPanel : Panel
	{
		public DoubleBufferedPanel()
		{
			this.DoubleBuffered = true;
		}
	}

	/// <summary>
	/// A double-buffered FlowLayoutPanel.
	/// </summary>
	public class DoubleBufferedFlowLayoutPanel : FlowLayoutPanel
	{
		public DoubleBufferedFlowLayoutPanel()
		{
			this.DoubleBuffered = true;
		}
	}

	/// <summary>
	/// A TreeView that answers whether a node is selected.
	/// </summary>
	public class MSTreeView : TreeView
	{
		public bool NodeIsSelected(TreeNode node)
		{
			return node != null && node.IsSelected;
		}
	}

	/// <summary>
	/// A MenuStrip that draws the text of selected items and of the other items in their own colors
	/// (Color.Empty keeps the item's own color).
	/// </summary>
	public class CustomMenuStrip : MenuStrip
	{
		public Color SelectedTextColor { get; set; }

		public Color NormalTextColor { get; set; }

		public CustomMenuStrip()
		{
			this.Renderer = new CustomTextRenderer(() => SelectedTextColor, () => NormalTextColor);
		}
	}

	/// <summary>
	/// A ToolStrip that draws the text of selected items and of the other items in their own colors
	/// (Color.Empty keeps the item's own color).
	/// </summary>
	public class CustomToolStrip : ToolStrip
	{
		public Color SelectedTextColor { get; set; }

		public Color NormalTextColor { get; set; }

		public CustomToolStrip()
		{
			this.Renderer = new CustomTextRenderer(() => SelectedTextColor, () => NormalTextColor);
		}
	}

	internal class CustomTextRenderer : ToolStripProfessionalRenderer
	{
		private readonly Func<Color> selectedTextColor;
		private readonly Func<Color> normalTextColor;

		public CustomTextRenderer(Func<Color> selectedTextColor, Func<Color> normalTextColor)
		{
			this.selectedTextColor = selectedTextColor;
			this.normalTextColor = normalTextColor;
		}

		protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
		{
			Color color = e.Item.Selected ? selectedTextColor() : normalTextColor();
			if (color != Color.Empty)
			{
				e.TextColor = color;
			}
			base.OnRenderItemText(e);
		}
	}
}
