using System.Windows.Forms;

namespace ElveMex
{
    /// <summary>
    /// A labelled box of conditions: the label over a CheckedListBox that fills the rest of the
    /// box. Derived boxes fill the list and map its texts to their condition enum.
    /// </summary>
    public class EnableBox : UserControl
    {
        private Label lbLabel;
        private CheckedListBox clbSettings;

        public EnableBox(int nTabIdx, string sLabel)
        {
            lbLabel = new Label();
            clbSettings = new CheckedListBox();
            SuspendLayout();

            lbLabel.Dock = DockStyle.Top;
            lbLabel.Height = 15;
            lbLabel.Text = sLabel;

            clbSettings.Dock = DockStyle.Fill;
            clbSettings.CheckOnClick = true;
            clbSettings.IntegralHeight = false;

            // The list is added first so that it fills what the label docked on top leaves.
            Controls.Add(clbSettings);
            Controls.Add(lbLabel);
            TabIndex = nTabIdx;
            ResumeLayout(false);
        }

        public CheckedListBox getSettingsBox()
        {
            return clbSettings;
        }

        /// <summary>
        /// Unchecks every condition, so that a box shows only those of the entry loaded next.
        /// </summary>
        protected void clearSettings()
        {
            for (int i = 0; i < clbSettings.Items.Count; i++)
            {
                clbSettings.SetItemChecked(i, false);
            }
        }
    }
}
