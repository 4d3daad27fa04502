// Stand-in for ComponentOne C1.Win.C1SuperTooltip (C1SuperTooltip, ImageEntry,
// ImageEntryCollection): a plain Windows Forms ToolTip in the given Font. Super-tooltip text is
// HTML-like, so tags are dropped and the basic entities decoded; images are kept by name but
// not drawn.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1SuperTooltip
{
    public class C1SuperTooltip : Component
    {
        readonly ToolTip _tip = new ToolTip();
        readonly ImageEntryCollection _images = new ImageEntryCollection();
        Font _font;

        public C1SuperTooltip()
        {
            _tip.Popup += OnPopup;
            _tip.Draw += OnDraw;
        }

        public C1SuperTooltip(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public Font Font
        {
            get { return _font; }
            set
            {
                _font = value;
                // The stock tooltip draws in the system font; a set Font needs drawing by hand.
                _tip.OwnerDraw = value != null;
            }
        }

        public ImageEntryCollection Images
        {
            get { return _images; }
        }

        public void SetToolTip(Control control, string text)
        {
            _tip.SetToolTip(control, PlainText(text));
        }

        static string PlainText(string text)
        {
            if (string.IsNullOrEmpty(text)) return text ?? "";
            var s = Regex.Replace(text, @"<\s*(br|/p|/tr|/div|/li)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "<[^>]*>", "");
            s = WebUtility.HtmlDecode(s);
            var lines = s.Split('\n').Select(l => Regex.Replace(l, @"\s+", " ").Trim()).Where(l => l.Length > 0);
            return string.Join(Environment.NewLine, lines);
        }

        void OnPopup(object sender, PopupEventArgs e)
        {
            if (_font == null) return;
            var size = TextRenderer.MeasureText(_tip.GetToolTip(e.AssociatedControl), _font);
            e.ToolTipSize = new Size(size.Width + 8, size.Height + 6);
        }

        void OnDraw(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            e.DrawBorder();
            TextRenderer.DrawText(e.Graphics, e.ToolTipText, _font ?? e.Font, Rectangle.Inflate(e.Bounds, -4, -3), SystemColors.InfoText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _tip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>An image a tooltip's text can name.</summary>
    public class ImageEntry
    {
        public ImageEntry(string name, Image image)
        {
            Name = name;
            Image = image;
        }

        public string Name { get; set; }

        public Image Image { get; set; }
    }

    public class ImageEntryCollection : Collection<ImageEntry>
    {
    }
}
