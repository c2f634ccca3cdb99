using System.Drawing;
using System.Windows.Forms;

namespace ElveMex
{
    /// <summary>
    /// Last page: the summary of every page's choices, shown as one RTF document.
    /// </summary>
    public class FinishDialog : WizardPageBase
    {
        private RichTextBox rtbSummary;
        private string sSummary = "";

        public FinishDialog() : base("Finish", 576)
        {
            btNext.Enabled = false;

            rtbSummary = new RichTextBox();
            rtbSummary.Location = new Point(12, 12);
            rtbSummary.Size = new Size(439, 512);
            rtbSummary.ReadOnly = true;
            Controls.Add(rtbSummary);
        }

        /// <summary>
        /// Adds a page's RTF fragment to the summary; bNew starts a new summary with it.
        /// </summary>
        public void addSummary(string sPiece, bool bNew)
        {
            sSummary = (bNew ? "" : sSummary) + sPiece;
            rtbSummary.Rtf = "{\\rtf1\\ansi\r\n" + sSummary + "}";
        }

        public void addSummary(string sPiece)
        {
            addSummary(sPiece, false);
        }

        public override string returnSummary()
        {
            return sSummary;
        }
    }
}
