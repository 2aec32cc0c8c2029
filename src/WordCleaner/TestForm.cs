/*
 * Builds text from the encoder's two maps when the copy button is clicked. Each EncodeMap entry
 * whose value also has a CharEncodeMap result becomes one line in the multiline text box.
 */
using DevComponents.DotNetBar;

namespace WordCleaner
{

    /// <summary>
    /// Summary description for TestForm.
    /// </summary>
    public partial class TestForm : Office2007RibbonForm
    {
        public TestForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void copyButton_Click(object sender, System.EventArgs e)
        {
            var encoder = new HtmlEntityEncoder();
            var value = "";

            foreach (System.Collections.DictionaryEntry item in encoder.EncodeMap)
            {
                if (encoder.CharEncodeMap[item.Value] != null)
                {
                    var convert = encoder.CharEncodeMap[item.Value].ToString();

                    // For key K and result V, this appends {"K", "V"}, followed by a newline.
                    value += @"      {""" + item.Key + @""", """ + convert + @"""},"
                    + System.Environment.NewLine;
                    continue;
                }

                // Entries with no lookup result add no line. Each one opens its own modal message
                // box, which pauses the loop until it is closed.
                System.Windows.Forms.MessageBox.Show("xls: Style not found: " + item.Key);
            }

            textBoxX1.Text = value;
        }
    }
}
