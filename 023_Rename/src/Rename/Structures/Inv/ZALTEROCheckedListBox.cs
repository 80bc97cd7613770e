/*
 * A CheckedListBox that draws its own items, each a ZALTERODocument: items flagged
 * ContentCenterFile show their name in CheckedItemColor beside a disabled unchecked box, and items
 * flagged RedDouble show it in DoubleColor beside a box that follows ShouldRename. Other items use
 * the base drawing. Setting either color repaints the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Rename.Structures.Inv
{
    public class ZALTEROCheckedListBox: CheckedListBox
    {
        private Color doubleColor = Color.Red;
        private Color checkedItemColor = Color.Gray;

        public Color CheckedItemColor
        {
            get { return checkedItemColor; }
            set { checkedItemColor = value; Invalidate(); }
        }

        public Color DoubleColor
        {
            get { return doubleColor; }
            set { doubleColor = value; Invalidate(); }
        }

        public ZALTEROCheckedListBox()
        {
            DoubleBuffered = true;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            int index = e.Index;
            // An empty list can still raise a draw call with index -1, so this return keeps
            // Items[index] from throwing.
            if (Items.Count == 0) return;
            // Every item must be a ZALTERODocument, or this cast throws.
            ZALTERODocument element = (ZALTERODocument)Items[index];
            bool cFile = element.ContentCenterFile;
            bool dFile = element.RedDouble;
            if (cFile || dFile)
            {
                Size glyphSize = CheckBoxRenderer.GetGlyphSize(e.Graphics, CheckBoxState.MixedNormal);
                // Offset that centres the box: a row height of 20 and a glyph width of 13 give 3,
                // so the box sits at x 3, y Top+3.
                int centerY = (e.Bounds.Height - glyphSize.Width) / 2;
                e.DrawBackground();
                using (StringFormat format = new StringFormat() { LineAlignment = StringAlignment.Center })
                {
                    Brush brush;
                    // When both flags are set, the content-center color wins.
                    if (cFile)
                        brush = new SolidBrush(cFile ? CheckedItemColor : ForeColor);
                    else
                        brush = new SolidBrush(DoubleColor);
                    using (brush)
                    {
                        // The text starts one row height in, leaving a square for the box: with
                        // bounds 200×20, the text rectangle is x 20, width 180.
                        e.Graphics.DrawString(element.OldFullName, Font, brush, new Rectangle(e.Bounds.Height, e.Bounds.Top,
                            e.Bounds.Width - e.Bounds.Height, e.Bounds.Height), format);
                        if (element.ContentCenterFile)
                            CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(centerY, e.Bounds.Top + centerY),
                                CheckBoxState.UncheckedDisabled);
                        else if (dFile)
                            CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(centerY, e.Bounds.Top + centerY),
                                element.ShouldRename ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
                    }
                }
            }
            else
            {
                base.OnDrawItem(e);
            }
        }
    }
}
