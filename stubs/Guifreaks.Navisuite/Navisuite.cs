// Stand-in for Guifreaks.Navisuite (no registry serves it): only the members that the
// main window's designer uses. A NaviBar shows one band at a time under a row of band
// buttons; a NaviGroup is a captioned panel that expands and collapses on a header click.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Guifreaks.Navisuite
{
    public enum NaviLayoutStyle { Office2003Blue, Office2007Blue }

    public class NaviBar : Control
    {
        private NaviBand activeBand;

        public NaviBar(IContainer container) { container.Add(this); }

        public event EventHandler ActiveBandChanged;
        /// <summary>
        /// The layout style is only stored here and changes no drawing, whereas the library paints
        /// bands, buttons and groups in the chosen style's colours.
        /// </summary>
        public NaviLayoutStyle LayoutStyle { get; set; }
        public int MinimizedPanelHeight { get; set; }
        public int PopupHeight { get; set; }
        public bool ShowMoreOptionsButton { get; set; }
        public int VisibleLargeButtons { get; set; }

        public NaviBand ActiveBand
        {
            get { return activeBand; }
            set
            {
                if (activeBand == value) return;
                activeBand = value;
                foreach (Control c in Controls)
                    if (c is NaviBand) c.Visible = c == value;
                ActiveBandChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            NaviBand band = e.Control as NaviBand;
            if (band == null) return;
            band.Dock = DockStyle.Fill;
            band.Visible = band == activeBand;
            Button b = new Button { Text = band.Text, Dock = DockStyle.Bottom };
            b.Click += (s, a) => { ActiveBand = band; band.PerformClick(); };
            band.TextChanged += (s, a) => b.Text = band.Text;
            Controls.Add(b);
            band.BringToFront();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            foreach (Control c in Controls)
                if (c is Button) c.Height = Font.Height + 10;
            base.OnLayout(e);
        }
    }

    public class NaviBand : Control
    {
        public NaviBand(IContainer container)
        {
            container.Add(this);
            ClientArea = new NaviBandClientArea { Dock = DockStyle.Fill };
            Controls.Add(ClientArea);
        }

        public NaviBandClientArea ClientArea { get; }
        public NaviLayoutStyle LayoutStyle { get; set; }
        /// <summary>
        /// Band images are kept but never drawn. The band buttons made in OnControlAdded show only
        /// the band text, while the library shows these images on them.
        /// </summary>
        public Image LargeImage { get; set; }
        public Image SmallImage { get; set; }
        public int LargeImageIndex { get; set; }
        public int SmallImageIndex { get; set; }

        internal void PerformClick() { OnClick(EventArgs.Empty); }
    }

    public class NaviBandClientArea : Panel
    {
        public NaviLayoutStyle LayoutStyle { get; set; }
    }

    public class NaviGroup : Panel, ISupportInitialize
    {
        private readonly Label header = new Label { BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText, TextAlign = ContentAlignment.MiddleLeft };
        private bool expanded = true;
        private int expandedHeight;

        public NaviGroup(IContainer container)
        {
            container.Add(this);
            Controls.Add(header);
            header.Click += (s, e) => Expanded = !Expanded;
        }

        public NaviLayoutStyle LayoutStyle { get; set; }
        public ContextMenuStrip HeaderContextMenuStrip { get; set; }
        public string Caption { get { return header.Text; } set { header.Text = value; } }

        public int ExpandedHeight
        {
            get { return expandedHeight; }
            set { expandedHeight = value; if (expanded) Height = value; }
        }

        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; Height = value ? expandedHeight : Padding.Top; }
        }

        // The header fills the top padding (the caption's room), above the group's links; a
        // collapsed group is just its header.
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, expanded ? Math.Max(height, Padding.Top) : Padding.Top, specified);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            header.SetBounds(0, 0, Width, Padding.Top);
            base.OnLayout(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
