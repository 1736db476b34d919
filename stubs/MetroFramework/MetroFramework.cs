// Stands in for MetroFramework, which no registry here serves: only what mainForm uses, written from it.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Drawing
{
    // Each value is the font's size in points.
    public enum MetroFontSize { Medium = 11 }

    // Each value is the font's style.
    public enum MetroFontWeight { Regular = FontStyle.Regular }
}

namespace MetroFramework.Forms
{
    // A form with an inner margin of 20 at left, right and bottom and 60 at the top, which holds its
    // title in the colour of its Style.
    public class MetroForm : Form
    {
        private string style;
        private HorizontalAlignment textAlign;

        public MetroForm()
        {
            Padding = new Padding(20, 60, 20, 20);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public string Style { get => style; set { style = value; Invalidate(true); } }

        public HorizontalAlignment TextAlign { get => textAlign; set { textAlign = value; Invalidate(); } }

        public bool Resizable
        {
            get => FormBorderStyle == FormBorderStyle.Sizable;
            set => FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
        }

        // A style is named "<word>_<colour>": its colour is the known colour named by its last word.
        public Color GetStyleColor()
        {
            string name = style ?? "";
            return Color.FromName(name.Substring(name.LastIndexOf('_') + 1));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | (textAlign == HorizontalAlignment.Center
                ? TextFormatFlags.HorizontalCenter : textAlign == HorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left);
            using (var font = new Font(Font.FontFamily, 16f))
                TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(Padding.Left, 0, ClientSize.Width - Padding.Horizontal, Padding.Top), GetStyleColor(), flags);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }
}

namespace MetroFramework.Components
{
    // Gives its Style to its Owner.
    public class MetroStyleManager : Component, ISupportInitialize
    {
        private string style;

        public MetroStyleManager(IContainer container)
        {
            container.Add(this);
        }

        public Forms.MetroForm Owner { get; set; }

        public string Style
        {
            get => style;
            set { style = value; if (Owner != null) Owner.Style = value; }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace MetroFramework.Controls
{
    using MetroFramework.Drawing;

    public class MetroLabel : Label
    {
        private MetroFontSize fontSize = MetroFontSize.Medium;
        private MetroFontWeight fontWeight = MetroFontWeight.Regular;

        public MetroFontSize FontSize { get => fontSize; set { fontSize = value; Font = new Font(Font.FontFamily, (float)fontSize, (FontStyle)fontWeight); } }

        public MetroFontWeight FontWeight { get => fontWeight; set { fontWeight = value; FontSize = fontSize; } }
    }

    // A check box drawn as an on/off switch in its form's style colour, with On or Off beside it.
    public class MetroToggle : CheckBox
    {
        private MetroFontSize fontSize = MetroFontSize.Medium;
        private MetroFontWeight fontWeight = MetroFontWeight.Regular;

        public MetroFontSize FontSize { get => fontSize; set { fontSize = value; Font = new Font(Font.FontFamily, (float)fontSize, (FontStyle)fontWeight); } }

        public MetroFontWeight FontWeight { get => fontWeight; set { fontWeight = value; FontSize = fontSize; } }

        protected override void OnCheckedChanged(System.EventArgs e)
        {
            Text = Checked ? "On" : "Off";
            base.OnCheckedChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var track = new Rectangle(0, 2, Height * 3 / 2, Height - 5);
            var knob = new Rectangle(Checked ? track.Right - track.Height : track.Left, track.Top, track.Height, track.Height);
            Color color = Checked ? ((FindForm() as Forms.MetroForm)?.GetStyleColor() ?? Color.Gray) : Color.Silver;
            if (!Enabled)
                color = ControlPaint.Light(color);
            using (var brush = new SolidBrush(color))
                e.Graphics.FillRectangle(brush, track);
            e.Graphics.FillRectangle(Brushes.DimGray, knob);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(track.Right + 2, 0, Width - track.Right - 2, Height), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);
        }
    }
}
