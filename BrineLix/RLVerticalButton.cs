/*
 * A button that draws its caption rotated 90 degrees so it reads top to bottom, taking the caption
 * from VerticalText rather than Text.
 */
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;

namespace BrineLix
{
	public class RLVerticalButton : System.Windows.Forms.Button
    {
        private StringFormat Fmt = new System.Drawing.StringFormat();


        [Category("EvroRen"), DisplayName("VerticalText"), Description("Vertical Text")]
        public string VerticalText
        {
            get { return (_verticalText); }
            set{    _verticalText = value; }
        }

        private  string _verticalText="VTEXT";

		public RLVerticalButton() : base()
        {
            Fmt.Alignment = StringAlignment.Center;
            Fmt.LineAlignment = StringAlignment.Center;

            // An empty Text keeps the base button from painting a horizontal caption under the
            // rotated one.
            this.Text = "";
            this.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // Shifting the origin to the right edge before rotating keeps the turned drawing
            // inside the button, which is why the layout rectangle swaps Height and Width.
            pevent.Graphics.TranslateTransform(this.Width, 0);

            pevent.Graphics.RotateTransform(90.0F);

            pevent.Graphics.DrawString(_verticalText, this.Font, Brushes.Black, new Rectangle(0, 0, this.Height, this.Width), Fmt);

        }

    }
}
