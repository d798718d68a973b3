// Stand-in for the Office 2007 colour picker (Owf.Controls), which no package registry serves:
// a drop-down that shows the chosen colour and lets the user choose another in a ColorDialog.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Owf.Controls {
    /// <summary>
    /// Paints the chosen colour as an inset swatch; opening the drop-down closes it and, once the
    /// open finishes, picks a new colour in a ColorDialog.
    /// </summary>
    public class Office2007ColorPicker : ComboBox {
        private Color _color = Color.Black;

        public Office2007ColorPicker(IContainer container) {
            if (null != container) container.Add(this);
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public Color Color {
            get { return _color; }
            set {
                _color = value;
                Invalidate();
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e) {
            e.DrawBackground();
            using (SolidBrush brush = new SolidBrush(_color)) {
                e.Graphics.FillRectangle(brush, e.Bounds.X + 2, e.Bounds.Y + 2, e.Bounds.Width - 4, e.Bounds.Height - 4);
            }
        }

        protected override void OnDropDown(System.EventArgs e) {
            base.OnDropDown(e);
            BeginInvoke(new MethodInvoker(ChooseColor));
        }

        private void ChooseColor() {
            DroppedDown = false;
            using (ColorDialog dialog = new ColorDialog()) {
                dialog.Color = _color;
                if (DialogResult.OK == dialog.ShowDialog(this)) Color = dialog.Color;
            }
        }
    }
}
