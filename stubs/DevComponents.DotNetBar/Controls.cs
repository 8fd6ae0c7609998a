// Stand-in for the DevComponents DotNetBar control library, which no package registry serves:
// plain Windows Forms controls with only the members this program uses.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        /// <summary>
        /// In DotNetBar this style draws the text box border; here it is only kept, and the plain
        /// TextBox border shows.
        /// </summary>
        public ElementStyle Border { get; } = new ElementStyle();
    }

    public class DataGridViewX : DataGridView { }

    // Marquee is drawn here as a block moving along the bar (Mono's default theme does not animate it).
    public class ProgressBarX : ProgressBar
    {
        eProgressItemType progressType;
        readonly Timer timer = new Timer { Interval = 40 };
        int offset;

        public ProgressBarX()
        {
            timer.Tick += (s, e) => { offset = (offset + 6) % (Width + Width / 4 + 1); if (Visible) Invalidate(); };
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eProgressItemType ProgressType
        {
            get { return progressType; }
            set
            {
                progressType = value;
                bool marquee = value == eProgressItemType.Marquee;
                Style = marquee ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, marquee);
                timer.Enabled = marquee;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (progressType == eProgressItemType.Marquee)
            {
                e.Graphics.Clear(SystemColors.Control);
                int w = Width / 4;
                e.Graphics.FillRectangle(SystemBrushes.Highlight, offset - w, 2, w, Height - 4);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            }
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }

    // Owner drawn items are drawn here as their text.
    public class ComboBoxEx : ComboBox
    {
        /// <summary>
        /// In DotNetBar, Style picks the combo box's drawing style; here it is only stored and
        /// changes nothing.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font ?? Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    // A bordered panel with its Text as a caption on top. Controls added to it go to an inner
    // content panel below the caption, so their Locations are relative to the area under the caption.
    public class GroupPanel : Panel
    {
        readonly Panel content = new Panel();

        public GroupPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Controls.Add(content);
        }

        /// <summary>
        /// CanvasColor, ColorSchemeStyle and the three style objects are only stored here, while
        /// DotNetBar's GroupPanel paints the panel with them; this stub paints only a plain border
        /// and the caption.
        /// </summary>
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; PerformLayout(); Invalidate(); }
        }

        int CaptionHeight => string.IsNullOrEmpty(Text) ? 1 : Font.Height + 4;

        protected override ControlCollection CreateControlsInstance() => new ContentControls(this);

        protected override void OnLayout(LayoutEventArgs e)
        {
            content.SetBounds(1, CaptionHeight, System.Math.Max(0, Width - 2), System.Math.Max(0, Height - CaptionHeight - 1));
            base.OnLayout(e);
        }

        protected override void OnFontChanged(System.EventArgs e)
        {
            base.OnFontChanged(e);
            PerformLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, Width - 8, CaptionHeight),
                    ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
        }

        class ContentControls : ControlCollection
        {
            readonly GroupPanel owner;
            public ContentControls(GroupPanel owner) : base(owner) { this.owner = owner; }
            public override void Add(Control value)
            {
                if (value == owner.content) base.Add(value);
                else owner.content.Controls.Add(value);
            }
            public override void AddRange(Control[] controls) { foreach (var c in controls) Add(c); }
        }
    }
}
