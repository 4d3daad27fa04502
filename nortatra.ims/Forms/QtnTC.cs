using System;
using C1.Win.C1Ribbon;

namespace nortatra.ims.Forms
{
    /// <summary>
    /// Edits a terms-and-conditions text. QtnText holds the text given, and the edited text once
    /// OK is pressed.
    /// </summary>
    public partial class QtnTC : C1RibbonForm
    {
        public string QtnText;

        public QtnTC(string text, VisualStyle style)
        {
            InitializeComponent();
            QtnText = text;
            txtTC.Text = text;
            VisualStyle = style;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            QtnText = txtTC.Text;
            Close();
        }
    }
}
