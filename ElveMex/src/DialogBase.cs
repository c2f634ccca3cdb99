using System;
using System.Windows.Forms;

namespace ElveMex
{
    public abstract class DialogBase : Form
    {
        /// <summary>
        /// The dialog box will have two or more buttons. This method informs the caller
        /// what button has been pressed.
        /// </summary>
        /// <returns>Either: Prev, Next, Create or Cancel</returns>
        public abstract ButtonPress buttonClick();

        /// <summary>
        /// Each panel has two UI elements: a text box to describe what is to
        /// be accomplished, and a text box that summarizes the choices the user
        /// made. This method should return the text for the summary textbox.
        /// </summary>
        /// <returns></returns>
        public abstract string returnSummary();

        /// <summary>
        /// This method appends RTF to display to the kind of value that the
        /// user picked. It also applies bolding to the result.
        /// </summary>
        /// <param name="prepend">Something to prepend whatever is being appended.
        /// This is used to clean up newlines;</param>
        /// <param name="title">The title of the section that was selected.</param>
        /// <param name="value">The response value.</param>
        /// <returns>The RTF for this title/value pair.</returns>
        protected String addEntry(String prepend, String title, String value)
        {
            // Only value is bolded, and \par ends the RTF paragraph. For example, ("", "Name",
            // "Cust") gives Name: {\b Cust}\par followed by CRLF. Title and value are inserted
            // verbatim, so they must already be valid RTF text.
            return prepend + title + ": {\\b " + value + "}\\par\r\n";
        }

        /// <summary>
        /// Definitions can contain newlines, so in order to make this display properly
        /// we need to convert "\n" to "\r\n", or the display is compacted.
        /// </summary>
        /// <param name="orig">The string to be turned into RTF.</param>
        /// <returns>The cleansed RTF string.</returns>
        protected String cleanseLineFeeds(String orig)
        {
            // Every \n is replaced, including the one inside an existing \r\n, so "a\r\nb" becomes
            // "a\r\r\nb". A null orig throws NullReferenceException.
            return orig.Replace("\n", "\r\n");
        }
    }
}
