/*
 * Puts the GenDX skin, dial, graph and grid controls on shown forms, draws each to a bitmap and
 * checks pixel colours and state. Colours are compared by ARGB value because Color equality also
 * compares names, so a named colour would never equal a pixel read back from a bitmap.
 */
using System.Drawing;
using System.Windows.Forms;
using GenDX;
using Xunit;

namespace GenDX.Tests
{
	public class GenDXTests
	{
		static Bitmap Draw(Control c)
		{
			Bitmap b = new Bitmap(c.Width, c.Height);
			c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
			return b;
		}

		static void AssertColor(Color expected, Color actual)
		{
			Assert.Equal(expected.ToArgb(), actual.ToArgb());
		}

		[Fact]
		public void Skin_PaintsItsFrameOnTheFormAndShapesTheRegion()
		{
			using (Form form = new Form())
			using (Bitmap frames = new Bitmap(200, 100))
			{
				// With no border, the client area is the whole form, so region and pixel
				// coordinates match.
				form.FormBorderStyle = FormBorderStyle.None;
				form.ClientSize = new Size(100, 100);
				using (Graphics g = Graphics.FromImage(frames))
				{
					g.FillRectangle(Brushes.Red, 0, 0, 100, 100);
					g.FillRectangle(Brushes.Blue, 100, 0, 100, 100);
				}
				gdiSkin skin = new gdiSkin();
				// The skin's properties are set between BeginInit and EndInit, and it is added to
				// the form before EndInit.
				skin.BeginInit();
				skin.FrameCount = 2;
				skin.FrameIndex = 1;
				skin.Regioned = true;
				// The 200-pixel bitmap splits into two frames 100 wide, and frame 1 is the blue
				// half. Its rectangle group, 100 wide and 50 high, puts (80,20) inside the region
				// and (20,80) below it.
				skin.RegionRectangles = "0&0&50&100*0&0&100&50";
				skin.BackgroundImage = frames;
				skin.SkinIt = true;
				form.Controls.Add(skin);
				skin.EndInit();
				form.Show();

				// the second frame's rectangles shape the form, and its half of the bitmap is drawn
				Assert.True(form.Region.IsVisible(80, 20));
				Assert.False(form.Region.IsVisible(20, 80));
				using (Bitmap b = Draw(form))
				{
					AssertColor(Color.Blue, b.GetPixel(80, 20));
				}
			}
		}

		[Fact]
		public void Dial_DrawsTheNeedleAtItsValue()
		{
			using (Form form = new Form())
			{
				gdiDial dial = new gdiDial();
				form.Controls.Add(dial);
				form.Show();
				gdiDialNeedle needle = dial.Needles.Add(new Point(90, 90), 0, 80, Color.Red);
				needle.Width = 3;
				// This maps positions 0..180 onto values 0..100, so a value of 50 gives position
				// 90.
				needle.AlignValPos(0, 180, 0, 100);
				needle.Value = 50;

				Assert.Equal(90, needle.Position);
				Assert.Equal("50", needle.ValueLabel.Text);
				using (Bitmap b = Draw(dial))
				{
					// 90 degrees: straight up from the centre, over the blank dial face
					AssertColor(Color.Red, b.GetPixel(90, 30));
					AssertColor(Color.White, b.GetPixel(40, 40));
				}
			}
		}

		[Fact]
		public void Needle_PositionGivesTheValueOfItsRange()
		{
			using (gdiDial dial = new gdiDial())
			{
				gdiDialNeedle needle = dial.Needles.Add(new Point(90, 90), 0, 80, Color.Red);
				// Here positions 90..180 map onto 0..100, so position 135 gives (135 - 90) / 90 ×
				// 100 = 50.
				needle.AlignValPos(90, 180, 0, 100);

				needle.Position = 135;

				Assert.Equal(50, needle.Value);
			}
		}

		[Fact]
		public void Graph_StacksTwoSeries()
		{
			using (Form form = new Form())
			{
				gdiGraph graph = new gdiGraph();
				graph.Size = new Size(300, 200);
				graph.GraphType = GraphTypeEnum.Bar2D;
				form.Controls.Add(graph);
				form.Show();
				graph.AddSeries("A", Brushes.Red);
				graph.AddSeries("B", Brushes.Blue);
				// Each call passes one point per series, in the order the series were added, under
				// one x label.
				graph.AddPoints(new dxGraphPoint[] { dxGraphPoint.CreatePoint(0, 10, "x1"), dxGraphPoint.CreatePoint(0, 30, "x1") }, false);
				graph.AddPoints(new dxGraphPoint[] { dxGraphPoint.CreatePoint(0, 20, "x2"), dxGraphPoint.CreatePoint(0, 20, "x2") }, false);

				Assert.Equal(2, graph.XAxis.Count);
				// The stacked totals are 10 + 30 and 20 + 20, so the axis maximum is 40.
				Assert.Equal(40, graph.YAxis.Max);
				Assert.Same(Brushes.LightCoral, graph.GetSeries("A").LightColor);
				using (Bitmap b = Draw(graph))
				{
					// 100 px of plot for 40 units: A (10) fills y 125..150 under B (30) at y 50..125
					AssertColor(Color.Red, b.GetPixel(98, 140));
					AssertColor(Color.Blue, b.GetPixel(98, 90));
					// second point: A (20) y 100..150, B (20) y 50..100
					AssertColor(Color.Red, b.GetPixel(198, 125));
					AssertColor(Color.Blue, b.GetPixel(198, 75));
				}
			}
		}

		[Fact]
		public void Grid_SortsRowsUnderTheHeaderAndPaintsTheSelection()
		{
			using (Form form = new Form())
			{
				gdiGrid grid = new gdiGrid();
				grid.Size = new Size(300, 200);
				form.Controls.Add(grid);
				form.Show();
				grid.ColCount = 2;
				grid.RowCount = 4;
				grid.Rows[0].Fixed = true;
				string[,] text = { { "Name", "Count" }, { "b", "10" }, { "a", "9" }, { "c", "100" } };
				for (int r = 0; r < 4; r++)
					for (int c = 0; c < 2; c++)
						grid[c, r].Text = text[r, c];

				// Sorting on column 1 gives a (9), b (10), c (100), which is numeric order; a text
				// sort would have put 9 last. Row 0 is fixed and stays on top as the header.
				grid.Sorted = true;
				grid.SortedColumn = 1;
				grid.Sort();

				Assert.Equal(new[] { "Name", "a", "b", "c" }, new[] { grid[0, 0].Text, grid[0, 1].Text, grid[0, 2].Text, grid[0, 3].Text });
				// After sorting, each cell's Row reports its new index.
				Assert.Equal(2, grid[1, 2].Row);
				grid.SortDescending = true;
				// The descending order is c, b, a. Removing row 1 then leaves b and a, renumbered
				// as rows 1 and 2.
				grid.Sort();
				Assert.Equal("c", grid[0, 1].Text);
				grid.RemoveRowAt(1);
				Assert.Equal(new[] { "b", "a" }, new[] { grid[0, 1].Text, grid[0, 2].Text });
				Assert.Equal(2, grid[1, 2].Row);

				grid.SelectCell(grid[0, 2]);
				// Selecting one cell selects its whole row, so column 1 of that row is selected
				// too.
				Assert.True(grid[1, 2].Selected);
				using (Bitmap b = Draw(grid))
				{
					// Row 2 is painted with the highlight colour and row 1 keeps the grid's back
					// colour; each sample is taken 12 px into its row.
					AssertColor(SystemColors.Highlight, b.GetPixel(90, 2 * grid.DefaultRowHeight + 12));
					AssertColor(grid.BackColor, b.GetPixel(90, 1 * grid.DefaultRowHeight + 12));
				}
			}
		}

		[Fact]
		public void Grid_WithoutAFixedRow_PaintsItsFirstRowAtTheTop()
		{
			using (Form form = new Form())
			{
				gdiGrid grid = new gdiGrid();
				grid.Size = new Size(300, 200);
				form.Controls.Add(grid);
				form.Show();
				grid.ColCount = 2;
				grid.RowCount = 3;
				for (int r = 0; r < 3; r++)
					grid[0, r].Text = "r" + r;

				grid.SelectCell(grid[0, 0]);
				using (Bitmap b = Draw(grid))
				{
					// With no fixed row, row 0 starts at y 0, so the selection shows 12 px from
					// the top.
					AssertColor(SystemColors.Highlight, b.GetPixel(90, 12));
					AssertColor(grid.BackColor, b.GetPixel(90, grid.DefaultRowHeight + 12));
				}
			}
		}
	}
}
