using System.Drawing;
using System.Windows.Forms;
using VistaDB.DDA;

namespace DataBuilder
{
	/// <summary>
	/// The table diagram of the Relationships node: one row per foreign key, its primary table on the
	/// left and the foreign table (with the key columns) on the right, joined by an arrow.
	/// </summary>
	public class RelationshipDiagram : Panel
	{
		private readonly DrawableBlockCollection blocks = new DrawableBlockCollection();
		private readonly DrawableArrowList arrows = new DrawableArrowList();
		private readonly Image tableImage;

		internal RelationshipDiagram(Image tableImage)
		{
			this.tableImage = tableImage;
			AutoScroll = true;
			DoubleBuffered = true;
			BackColor = Color.White;
		}

		public int BlockCount
		{
			get { return blocks.Count; }
		}

		internal void SetRelationships(IVistaDBRelationshipList relationships)
		{
			blocks.Clear();
			arrows.Clear();
			foreach (IVistaDBRelationshipInformation relation in relationships)
			{
				DrawableBlock primary = blocks.AddNewBlock(0, tableImage, relation.PrimaryTable);
				DrawableBlock foreign = blocks.AddNewBlock(1, tableImage, relation.ForeignTable + " (" + relation.ForeignKey + ")");
				arrows.AddArrow(foreign, primary);
			}
			using (Graphics graphics = CreateGraphics())
				blocks.CalculateBlocksSize(graphics, Font);
			blocks.CalculateBlocksPosition();
			arrows.RenderArrows(blocks);
			AutoScrollMinSize = blocks.RequiredSize;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			foreach (DrawableBlock block in blocks)
				block.DrawBlock(e.Graphics, Font, AutoScrollPosition);
			foreach (DrawableArrow arrow in arrows)
				arrow.DrawArrow(e.Graphics, AutoScrollPosition);
		}
	}
}
