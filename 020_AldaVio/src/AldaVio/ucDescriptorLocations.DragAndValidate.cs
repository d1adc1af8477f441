/*
 * Part of a form where twelve descriptor labels are dragged onto a panel and two spin editors hold
 * an X/Y position. UpdateLocationText packs the labels and both positions into selectedLocation,
 * the drag handlers reposition a dropped label, and the edit handlers check each position editor.
 */
namespace AldaVio
{
  using System.ComponentModel;
  using System.Drawing;
  using System.Runtime.CompilerServices;
  using System.Text;
  using System.Windows.Forms;

  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;

  public partial class ucDescriptorLocations : Form
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateLocationText()
    {
      // Record layout: for each of the twelve slots, label text, ":", then its Tag or a fallback
      // string, then a separator; after the loop a further string and the two spin values joined
      // by the separator (the layout InitDescriptorPositions reads back).
      StringBuilder builder = new StringBuilder();
      // The loop runs over indexes 0 to 11, so descriptorLabels needs at least twelve entries or
      // indexing throws.
      for (int index = 0; index <= 11; index++)
      {
        builder.Append(this.descriptorLabels[index].Text);
        builder.Append(":");
        // A null Tag becomes a fixed string, so every slot writes some value. A dropped label
        // writes -1.
        builder.Append((this.descriptorLabels[index].Tag == null) ? StringProtection.StringTable.Get(13838) : this.descriptorLabels[index].Tag.ToString());
        builder.Append(StringProtection.StringTable.Get(13846));
      }
      builder.Append(StringProtection.StringTable.Get(13852));
      // Both editors need a non-null EditValue, or ToString throws.
      builder.Append(this.GpdtxtPosX.EditValue.ToString());
      builder.Append(StringProtection.StringTable.Get(13846));
      builder.Append(this.spinEditPosY.EditValue.ToString());
      this.selectedLocation = builder.ToString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void label2_DragOver(object b, DragEventArgs c)
    {
      // Setting Move here and on DragEnter is what lets the drop handler take its Move branch.
      c.Effect = DragDropEffects.Move;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void label2_DragEnter(object b, DragEventArgs c)
    {
      c.Effect = DragDropEffects.Move;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void panelControl1_DragDrop(object b, DragEventArgs c)
    {
      if (this.draggedLabel == null)
      {
        return;
      }
      PanelControl panelControl = (PanelControl)b;
      if (panelControl == null)
      {
        return;
      }
      if (c.Effect == DragDropEffects.Move)
      {
        // The drop point is in screen coordinates and is shifted by the form's position plus fixed
        // offsets. For example, X=500 with Left=100 gives 396.
        this.draggedLabel.Location = new Point(c.X - base.Left - 4, c.Y - base.Top - 30);
        this.draggedLabel.Tag = -1;
      }
      // This runs even when the effect is not Move.
      this.draggedLabel.BringToFront();
    }

    private void GpdtxtPosX_EditValueChanging(object b, ChangingEventArgs c)
    {
      // X is checked as it changes, while Y is checked only on Validating.
      ValidatePositiveValue(this.GpdtxtPosX);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void spinEdit2_Validating(object b, CancelEventArgs c)
    {
      ValidatePositiveValue(this.spinEditPosY);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
