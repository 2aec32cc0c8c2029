/*
 * Turns the current state of the template settings form into one text string by reading its check
 * boxes, text boxes, combo boxes and numeric inputs in a fixed order. Most settings become an
 * entry built by TextCleaner.BuildActionCommand from an action key (a ConstantTables value cast to
 * CleanupAction) and a value text. A check box's value text is either the
 * OutputFolder.BooleanToText form or one of two resource strings. Options that exclude each other
 * are settled by if/else chains in which the first checked box wins. Whole groups of entries are
 * gated on which output format boxes are checked. After a fixed resource separator, larger
 * sections built from the form's item collections and editors follow, and resource strings frame
 * the whole result.
 */
using System;
using System.Windows.Forms;
using System.Management;
using System.Security.Permissions;
using System.Security;
using System.Resources;
using System.Web;
using HtmlAgilityPack;
using DevComponents.DotNetBar;
using Aspose.Words;
using Aspose.Words.Saving;
using Microsoft.Win32;

namespace WordCleaner
{
public partial class TemplateManagement : DevComponents.DotNetBar.Office2007Form
{
 /// <summary>
 /// Each call rereads the live control values and returns their concatenation, so the output
 /// reflects the form at that moment. Entries appear in statement order. A key can appear more than
 /// once when several gated blocks are active together.
 /// </summary>
 private string BuildSettingsText()
 {
  // The result opens with two fixed resource strings, before any setting.
  string result = ResourceLookup.GetResourceString(45893);
  result += ResourceLookup.GetResourceString(45866);
  // This switch is appended as a bare resource string rather than through BuildActionCommand, so
  // it carries no action key. Checked picks resource 46023 and unchecked picks 46035.
  if (this.EnableScriptsCheckBox.Checked)
   result += ResourceLookup.GetResourceString(46023);
  else
   result += ResourceLookup.GetResourceString(46035);
  // Both branches use the action key at table index 3. Only the ExportSettings value passed to
  // SwitchStateToText differs: index 1 when checked and index 0 when not.
  if (this.AutoSaveCheckBox.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(3), TextCleaner.SwitchStateToText((ExportSettings)ConstantTables.GetInt(1)));
  else
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(3), TextCleaner.SwitchStateToText((ExportSettings)ConstantTables.GetInt(0)));
  // The first checked box in this order decides the output type under the action key at table
  // index 0, so with both Txt and Pdf checked only the Txt type is written. With none checked, the
  // final else writes the type at table index 2. XhtmlOutputCheckBox is not part of this chain,
  // though it opens several gated blocks further down.
  if (this.TxtOutputCheckBox.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(3)).ToString());
  else if (this.HtmlOutputCheckBox.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(1)).ToString());
  else if (this.Html5OutputCheckBox.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(0)).ToString());
  else if (this.FixedHtmlOutputCheckBox.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(88)).ToString());
  else if (this.FooterEditorCheckSix.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(39)).ToString());
  else if (this.PdfOutputCheckBox.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(5)).ToString());
  else if (this.DocxOutputCheckBox.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(4)).ToString());
  else if (this.DotxOutputCheckBox.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(7)).ToString());
  else if (this.DocOutputCheckBox.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(89)).ToString());
  else if (this.OdtOutputCheckBox.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(6)).ToString());
  else if (this.RtfOutputCheckBox.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(19)).ToString());
  else
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(2)).ToString());
  // Checked writes resource 46060 and unchecked writes 46059 under the action key at table index
  // 70. The switches at table indices 161, 229 and 41 use the same pair, while most later switches
  // go through OutputFolder.BooleanToText instead.
  if (this.FooterEditorOptionTwo.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(70), ResourceLookup.GetResourceString(46060));
  else
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(70), ResourceLookup.GetResourceString(46059));
  if (this.PreviewCheckBoxSix.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(161), ResourceLookup.GetResourceString(46060));
  else
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(161), ResourceLookup.GetResourceString(46059));
  // The preview text is written exactly as typed: no trim, no URL encoding, and even when empty,
  // so this key is always present.
  result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(104), this.PreviewTextBox.Text);
  // Eight is tested before Seven, so with both checked the FileNameCase at table index 1 wins.
  // With neither checked, index 0 is used.
  if (this.PreviewCheckBoxEight.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(239), ((FileNameCase)ConstantTables.GetInt(1)).ToString());
  else if (this.PreviewCheckBoxSeven.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(239), ((FileNameCase)ConstantTables.GetInt(2)).ToString());
  else
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(239), ((FileNameCase)ConstantTables.GetInt(0)).ToString());
  if (this.PreviewCheckBoxFive.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(229), ResourceLookup.GetResourceString(46060));
  else
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(229), ResourceLookup.GetResourceString(46059));
  // Like the preview text, the include pattern is always written raw, including empty or
  // whitespace-only text.
  result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(39), this.IncludePatternTextBox.Text);
  if (this.BackupOriginalsCheckBox.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(41), ResourceLookup.GetResourceString(46060));
  else
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(41), ResourceLookup.GetResourceString(46059));
  // OutputFolder.BooleanToText turns the Checked flag into the value text. Most switches from here
  // on use this form.
  result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(55), OutputFolder.BooleanToText(this.KeepCommentsCheckBox.Checked));
  // The folder entry needs both the box checked and trimmed text that passes the length test. The
  // untrimmed text is what gets written, so leading and trailing spaces are kept.
  if (this.CustomOutputFolderCheckBox.Checked && this.DefaultFolderTextBox.Text.Trim().Length > ConstantTables.GetInt(0))
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(1), this.DefaultFolderTextBox.Text);
  // The extension and the quote sample share the action key at table index 2. With both boxes
  // checked and both fields filled, two entries carry that key, extension first.
  if (this.SmartQuotesCheckBox.Checked && this.ExtensionTextBox.Text.Trim().Length > ConstantTables.GetInt(0))
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(2), this.ExtensionTextBox.Text);
  if (this.SingleQuoteCheckBox.Checked && this.QuoteSampleTextBox.Text.Trim().Length > ConstantTables.GetInt(0))
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(2), this.QuoteSampleTextBox.Text);
  // No check box guards this field; its text alone decides whether the entry appears.
  if (this.PreviewTextBoxNine.Text.Trim().Length > ConstantTables.GetInt(0))
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(56), this.PreviewTextBoxNine.Text);
  // The switch itself is always written, but the four numbers below only when it is checked. A
  // reader therefore sees the switch value even when the numbers are absent.
  result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(299), OutputFolder.BooleanToText(this.PreviewCheckBoxFifty.Checked));
  if (this.PreviewCheckBoxFifty.Checked)
  {
   // Parameterless ToString formats with the current culture, so the decimal separator in these
   // values follows the machine's regional settings.
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(167), this.PreviewDoubleInputFour.Value.ToString());
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(305), this.PreviewDoubleInputFive.Value.ToString());
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(166), this.PreviewDoubleInputThree.Value.ToString());
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(306), this.PreviewDoubleInputTwo.Value.ToString());
  }
  // The selected index, not the item text, is written. SelectedIndex is -1 with no selection, and
  // the entry appears only when the index passes the comparison with the table value.
  if (this.PreviewComboBoxThree.SelectedIndex >= ConstantTables.GetInt(0))
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(274), this.PreviewComboBoxThree.SelectedIndex.ToString());
  // Checked selects the PageOrientation at table index 0, unchecked index 1. The entry is written
  // either way.
  if (this.PreviewCheckBoxFiftyTwo.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(307), ((PageOrientation)ConstantTables.GetInt(0)).ToString());
  else
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(307), ((PageOrientation)ConstantTables.GetInt(1)).ToString());
  // FiftyEight is tested before FiftySeven. With neither checked, the fallback is the mode at
  // table index 1, not index 0.
  if (this.PreviewCheckBoxFiftyEight.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(272), ((PdfConversionMode)ConstantTables.GetInt(2)).ToString());
  else if (this.PreviewCheckBoxFiftySeven.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(272), ((PdfConversionMode)ConstantTables.GetInt(0)).ToString());
  else
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(272), ((PdfConversionMode)ConstantTables.GetInt(1)).ToString());
  // The same first-wins pattern applies: SixtyTwo, then SixtyOne, else the PropertyState at table
  // index 2.
  if (this.PreviewCheckBoxSixtyTwo.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(79), ((PropertyState)ConstantTables.GetInt(0)).ToString());
  else if (this.PreviewCheckBoxSixtyOne.Checked)
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(79), ((PropertyState)ConstantTables.GetInt(1)).ToString());
  else
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(79), ((PropertyState)ConstantTables.GetInt(2)).ToString());
  // PdfOutputCheckBox is also one branch of the output type chain above. This block is
  // written whenever it is checked, even if an earlier box in that chain set a different output
  // type.
  if (this.PdfOutputCheckBox.Checked)
  {
   // In the compliance chain TwentyNine comes before TwentyEight, and the fallback is table index
   // 2.
   if (this.PreviewCheckBoxTwentyNine.Checked)
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(16), ((PdfCompliance)ConstantTables.GetInt(0)).ToString());
   else if (this.PreviewCheckBoxTwentyEight.Checked)
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(16), ((PdfCompliance)ConstantTables.GetInt(1)).ToString());
   else
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(16), ((PdfCompliance)ConstantTables.GetInt(2)).ToString());
   // The font embedding indices run opposite to the box order: Twenty gives index 2, TwentyOne
   // index 1, and the fallback index 0.
   if (this.PreviewCheckBoxTwenty.Checked)
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(242), ((PdfFontEmbeddingMode)ConstantTables.GetInt(2)).ToString());
   else if (this.PreviewCheckBoxTwentyOne.Checked)
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(242), ((PdfFontEmbeddingMode)ConstantTables.GetInt(1)).ToString());
   else
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(242), ((PdfFontEmbeddingMode)ConstantTables.GetInt(0)).ToString());
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(120), OutputFolder.BooleanToText(this.PreviewCheckBoxTwentySeven.Checked));
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(308), OutputFolder.BooleanToText(this.PreviewCheckBoxTwentySix.Checked));
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(163), OutputFolder.BooleanToText(this.PreviewCheckBoxTwentyFive.Checked));
   // When checked, the image type at table index 39 is followed by an integer under the action key
   // at table index 4. Unchecked writes only the type at index 0 and no integer. Action keys 5 and
   // 4 are reused in the HTML blocks below, so with PDF and an HTML box both checked these keys
   // appear twice.
   if (this.PreviewCheckBoxTwentyThree.Checked)
   {
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(5), ((ImageType)ConstantTables.GetInt(39)).ToString());
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(4), this.PreviewIntegerInputTwo.Value.ToString());
   }
   else
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(5), ((ImageType)ConstantTables.GetInt(0)).ToString());
  }
  // Like the PDF block, this runs whenever its box is checked, whichever box won the output type
  // chain.
  if (this.FixedHtmlOutputCheckBox.Checked)
  {
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(113), OutputFolder.BooleanToText(this.PreviewCheckBoxFortySeven.Checked));
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(176), OutputFolder.BooleanToText(this.PreviewCheckBoxFortySix.Checked));
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(309), OutputFolder.BooleanToText(this.PreviewCheckBoxFortyFive.Checked));
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(213), OutputFolder.BooleanToText(this.PreviewCheckBoxFortyFour.Checked));
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(110), OutputFolder.BooleanToText(this.PreviewCheckBoxFortyThree.Checked));
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(284), OutputFolder.BooleanToText(this.PreviewCheckBoxFortyTwo.Checked));
   // FortyOne is tested before ThirtyNine. The fallback alignment is table index 1, between the
   // two explicit choices at indices 0 and 2.
   if (this.PreviewCheckBoxFortyOne.Checked)
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(269), ((FixedHtmlPageAlignment)ConstantTables.GetInt(0)).ToString());
   else if (this.PreviewCheckBoxThirtyNine.Checked)
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(269), ((FixedHtmlPageAlignment)ConstantTables.GetInt(2)).ToString());
   else
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(269), ((FixedHtmlPageAlignment)ConstantTables.GetInt(1)).ToString());
   // This integer shares the action key at table index 4 with the PDF image value, so both can
   // appear in one string when both blocks run.
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(4), this.PreviewIntegerInputThree.Value.ToString());
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(310), this.PreviewDoubleInput.Value.ToString());
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(275), this.PreviewDoubleInputSix.Value.ToString());
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(22), OutputFolder.BooleanToText(this.PreviewCheckBoxSixtyThree.Checked));
  }
  // Outer gate for the format-specific options. TxtOutputCheckBox and
  // FixedHtmlOutputCheckBox pass this gate but not the one at 166, so for them the text jumps
  // straight to the language entry. The blocks at 265, 306, 314 and 342 each test a different
  // subset of these same boxes, so adding a box to one gate does not add it to the others.
  if (this.HtmlOutputCheckBox.Checked || this.Html5OutputCheckBox.Checked || this.XhtmlOutputCheckBox.Checked || this.TxtOutputCheckBox.Checked || this.FixedHtmlOutputCheckBox.Checked || this.FooterEditorCheckSix.Checked)
  {
   if (this.HtmlOutputCheckBox.Checked || this.Html5OutputCheckBox.Checked || this.XhtmlOutputCheckBox.Checked || this.FooterEditorCheckSix.Checked)
   {
    // With FooterEditorCheckSix checked, the image, source and page token entries are skipped, but
    // the encoding and font entries below are still written.
    if (!this.FooterEditorCheckSix.Checked)
    {
     result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(14), OutputFolder.BooleanToText(this.BackupOnSaveCheckBox.Checked));
     result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(28), OutputFolder.BooleanToText(this.KeepSourceFilesCheckBox.Checked));
     // If a custom page token is requested but the list style text is blank after trimming, a
     // modal message is shown and neither the token nor the footer-show switch is written. Without
     // the request, the key at table index 85 gets the fixed resource 45989 instead.
     if (this.CustomPageTokenCheckBox.Checked)
     {
      if (this.ListStyleComboBox.Text.Trim().Length > ConstantTables.GetInt(0))
      {
       result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(85), this.ListStyleComboBox.Text);
       result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(23), OutputFolder.BooleanToText(this.FooterShowCheckBox.Checked));
      }
      else
       DevComponents.DotNetBar.MessageBoxEx.Show(ResourceLookup.GetResourceString(46071), MessageCaptions.TertiaryValue);
     }
     else
      result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(85), ResourceLookup.GetResourceString(45989));
     // This integer input is written only on this branch, so FooterEditorCheckSix output never
     // carries it.
     result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(112), this.PreviewIntegerInput.Value.ToString());
    }
    // EncodingComboBox must have a selection here, because a null SelectedItem throws on ToString.
    // The same holds for LanguageSelectBox, ThemeComboBox and FooterComboBox. The width is written
    // as typed, as it is loaded.
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(5), this.EncodingComboBox.SelectedItem.ToString());
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(311), this.PreviewTextBoxEight.Text);
    // The encoding text is parsed to an image type twice. The quote style entry follows only when
    // the parsed value equals the table value at index 39 or is zero.
    if ((int)ImageConverter.ParseImageType(this.EncodingComboBox.SelectedItem.ToString()) == ConstantTables.GetInt(39) || (int)ImageConverter.ParseImageType(this.EncodingComboBox.SelectedItem.ToString()) == 0)
    {
     // With an item selected, its text is used. Otherwise the typed Text is written, so a
     // free-typed value still reaches the output.
     if (this.QuoteStyleComboBox.SelectedIndex >= ConstantTables.GetInt(0))
      result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(4), this.QuoteStyleComboBox.SelectedItem.ToString());
     else
      result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(4), this.QuoteStyleComboBox.Text);
    }
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(7), OutputFolder.BooleanToText(this.BoldCheckBox.Checked));
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(6), OutputFolder.BooleanToText(this.ItalicCheckBox.Checked));
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(296), OutputFolder.BooleanToText(this.ApplyOnSaveCheckBox.Checked));
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(89), this.FontComboBox.Text);
    if (!this.FooterEditorCheckSix.Checked)
    {
     // The first checked box of four wins, with a resource string as fallback. Only the
     // MaxFileSize branch writes a second entry: the trimmed size text under the key at table
     // index 13, which is not validated here.
     if (this.HighlightCheckBox.Checked)
      result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(19), ResourceLookup.GetResourceString(45993));
     else if (this.FooterEnabledCheckBox.Checked)
      result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(19), ResourceLookup.GetResourceString(46000));
     else if (this.MaxFileSizeCheckBox.Checked)
     {
      result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(19), ResourceLookup.GetResourceString(46011));
      result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(13), this.MaxFileSizeTextBox.Text.Trim());
     }
     else if (this.WordWrapCheckBox.Checked)
      result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(19), ResourceLookup.GetResourceString(46159));
     else
      result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(19), ResourceLookup.GetResourceString(46154));
     // HttpUtility.UrlEncode turns spaces into '+' and reserved characters into percent escapes
     // before the prefix is written. The entry is written only for nonblank text.
     if (this.ImageUrlPrefixEditor.Text.Trim().Length > ConstantTables.GetInt(0))
      result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(18), HttpUtility.UrlEncode(this.ImageUrlPrefixEditor.Text));
     // Footer (key 312) and header (key 248) are each written when they hold text.
     if (this.PreviewTextBoxSeven.Text.Trim().Length > ConstantTables.GetInt(0))
      result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(312), HttpUtility.UrlEncode(this.PreviewTextBoxSeven.Text));
     if (this.PreviewTextBoxSix.Text.Trim().Length > ConstantTables.GetInt(0))
      result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(248), HttpUtility.UrlEncode(this.PreviewTextBoxSix.Text));
     result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(220), OutputFolder.BooleanToText(this.FooterEditorInfoCheckBox.Checked));
     result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(17), OutputFolder.BooleanToText(this.MinifyContentCheckBox.Checked));
    }
   }
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(88), this.LanguageSelectBox.SelectedItem.ToString());
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(36), this.ThemeComboBox.SelectedItem.ToString());
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(117), OutputFolder.BooleanToText(this.UseBomCheckBox.Checked));
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(29), this.FooterComboBox.SelectedItem.ToString());
   // Unlike the other text tests, this one does not trim, so a field holding only spaces still
   // writes an entry.
   if (this.CustomDictionaryTextBox.Text.Length > ConstantTables.GetInt(0))
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(11), this.CustomDictionaryTextBox.Text);
   // TabCheckTwo is tested before TabCheckOne, and the fallback is the entity type at table index
   // 0.
   if (this.FooterTabCheckTwo.Checked)
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(24), ((HtmlEntityEncoder.ENTITY_TYPE)ConstantTables.GetInt(1)).ToString());
   else if (this.FooterTabCheckOne.Checked)
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(24), ((HtmlEntityEncoder.ENTITY_TYPE)ConstantTables.GetInt(2)).ToString());
   else
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(24), ((HtmlEntityEncoder.ENTITY_TYPE)ConstantTables.GetInt(0)).ToString());
   // Alternate mode writes a fixed group of entries, then all list view rows combined into one
   // value under the key at table index 51.
   if (this.AlternateModeCheckBox.Checked)
   {
    // An empty field shows a modal message, but the method carries on and still writes the entry
    // below with the empty text.
    if (this.FooterTabTextBox.Text.Trim().Length == 0)
    {
     DevComponents.DotNetBar.MessageBoxEx.Show(ResourceLookup.GetResourceString(46167), MessageCaptions.TertiaryValue);
    }
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(60), HttpUtility.UrlEncode(this.FooterTabTextBox.Text.Trim()));
    // These three fields are trimmed but, unlike the text under key index 60, not URL-encoded.
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(33), this.FooterTabFieldThree.Text.Trim());
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(64), this.FooterTabFieldTwo.Text.Trim());
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(15), this.FooterTabFieldOne.Text.Trim());
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(73), OutputFolder.BooleanToText(this.FooterTabCheckBox.Checked));
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(47), OutputFolder.BooleanToText(this.FooterTabOptionCheckBox.Checked));
    // @get gathers one piece per list view row. Resource 46116 joins the pieces once @get passes
    // the length test.
    string @get = "";
    foreach (System.Windows.Forms.ListViewItem item in this.FooterTabListView.Items)
    {
     if (@get.Length > ConstantTables.GetInt(0))
      @get += ResourceLookup.GetResourceString(46116);
     // Each piece is the row text, separator 46114 and the URL-encoded sub-item at table index 1.
     // For that sub-item "a b", the piece is the row text, 46114 and "a+b".
     @get += item.Text + ResourceLookup.GetResourceString(46114) + HttpUtility.UrlEncode(item.SubItems[ConstantTables.GetInt(1)].Text);
     // The sub-item at table index 2 is appended only when it has nonblank text; otherwise the row
     // ends here.
     if (item.SubItems[ConstantTables.GetInt(2)] == null || item.SubItems[ConstantTables.GetInt(2)].Text.Trim().Length <= ConstantTables.GetInt(0))
      continue;
     // When the table-index-1 sub-item is empty but the other is not, resource 46112 marks the
     // empty slot. Sub-items "" and "x" give: row text, 46114, empty, 46112, 46114, "x".
     if (item.SubItems[ConstantTables.GetInt(1)].Text.Length == 0)
      @get += ResourceLookup.GetResourceString(46112);
     @get += ResourceLookup.GetResourceString(46114) + HttpUtility.UrlEncode(item.SubItems[ConstantTables.GetInt(2)].Text);
    }
    // The test is against a literal zero, so the message appears only when @get stayed empty. The
    // entry is appended afterwards either way.
    if (@get.Length == 0)
     DevComponents.DotNetBar.MessageBoxEx.Show(ResourceLookup.GetResourceString(46132), MessageCaptions.TertiaryValue);
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(51), @get);
   }
   result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(261), OutputFolder.BooleanToText(this.FooterEditorPlainCheckBox.Checked));
   // This gate leaves out FixedHtmlOutputCheckBox and FooterEditorCheckSix, so neither of those
   // outputs writes the entries in this block.
   if (this.HtmlOutputCheckBox.Checked || this.Html5OutputCheckBox.Checked || this.XhtmlOutputCheckBox.Checked || this.TxtOutputCheckBox.Checked)
   {
    // The progress entry exists only when checked, so its value is always the checked form. An
    // unchecked box shows up as absence rather than as a false value.
    if (this.ShowProgressCheckBox.Checked)
     result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(313), OutputFolder.BooleanToText(this.ShowProgressCheckBox.Checked));
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(105), OutputFolder.BooleanToText(this.FooterEditorOptionOne.Checked));
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(87), OutputFolder.BooleanToText(this.PreviewCheckBoxFortyEight.Checked));
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(314), OutputFolder.BooleanToText(this.FooterEditorOptionFour.Checked));
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(170), OutputFolder.BooleanToText(this.FooterEditorOptionFive.Checked));
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(58), OutputFolder.BooleanToText(this.PreviewCheckBoxTen.Checked));
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(246), OutputFolder.BooleanToText(this.PreviewCheckBoxEleven.Checked));
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(273), OutputFolder.BooleanToText(this.PreviewCheckBoxTwelve.Checked));
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(160), OutputFolder.BooleanToText(this.PreviewCheckBoxSeventeen.Checked));
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(158), OutputFolder.BooleanToText(this.PreviewCheckBoxEighteen.Checked));
    // Fourteen is tested before Thirteen, and the fallback is the ApolloListType at table index 0.
    if (this.PreviewCheckBoxFourteen.Checked)
     result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(181), ((ApolloListType)ConstantTables.GetInt(1)).ToString());
    else if (this.PreviewCheckBoxThirteen.Checked)
     result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(181), ((ApolloListType)ConstantTables.GetInt(2)).ToString());
    else
     result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(181), ((ApolloListType)ConstantTables.GetInt(0)).ToString());
    // ThirtySeven gives index 0, ThirtyFive index 2, and the fallback index 1.
    if (this.PreviewCheckBoxThirtySeven.Checked)
     result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(180), ((ApolloMathMode)ConstantTables.GetInt(0)).ToString());
    else if (this.PreviewCheckBoxThirtyFive.Checked)
     result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(180), ((ApolloMathMode)ConstantTables.GetInt(2)).ToString());
    else
     result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(180), ((ApolloMathMode)ConstantTables.GetInt(1)).ToString());
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(315), OutputFolder.BooleanToText(this.PreviewCheckBoxSixteen.Checked));
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(286), OutputFolder.BooleanToText(this.PreviewCheckBoxFortyNine.Checked));
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(258), OutputFolder.BooleanToText(this.FooterEditorOptionThree.Checked));
    // Index 0 is compared with a literal and index 1 with the table value. Any other index,
    // including -1 when nothing is selected, falls to the image save type at table index 2.
    if (this.FooterEditorSecondComboBox.SelectedIndex == 0)
     result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(271), ((ImagesSaveType)ConstantTables.GetInt(0)).ToString());
    else if (this.FooterEditorSecondComboBox.SelectedIndex == ConstantTables.GetInt(1))
     result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(271), ((ImagesSaveType)ConstantTables.GetInt(1)).ToString());
    else
     result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(271), ((ImagesSaveType)ConstantTables.GetInt(2)).ToString());
    // FooterEditorInfoCheckBoxFour is tested before Three, and the fallback is the
    // HeadersAndFootersMode at table index 2.
    if (this.FooterEditorInfoCheckBoxFour.Checked)
     result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(281), ((HeadersAndFootersMode)ConstantTables.GetInt(0)).ToString());
    else if (this.FooterEditorInfoCheckBoxThree.Checked)
     result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(281), ((HeadersAndFootersMode)ConstantTables.GetInt(1)).ToString());
    else
     result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(281), ((HeadersAndFootersMode)ConstantTables.GetInt(2)).ToString());
   }
   if (this.HtmlOutputCheckBox.Checked || this.Html5OutputCheckBox.Checked || this.XhtmlOutputCheckBox.Checked || this.FixedHtmlOutputCheckBox.Checked)
   {
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(26), OutputFolder.BooleanToText(this.PreviewCheckBoxFiftyThree.Checked));
    // This text is URL-encoded but written even when empty, unlike the encoded fields above that
    // test length first.
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(91), HttpUtility.UrlEncode(this.PreviewTextBoxTen.Text));
    result += TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(194), OutputFolder.BooleanToText(this.PreviewCheckBoxFiftyFour.Checked));
   }
  }
  // A fixed resource string is appended on every path, between the setting entries and the section
  // blocks below.
  result += ResourceLookup.GetResourceString(46331);
  // Each section helper is called only when its own condition holds, and their outputs follow in
  // this order.
  if (this.HtmlOutputCheckBox.Checked || this.Html5OutputCheckBox.Checked || this.XhtmlOutputCheckBox.Checked || this.FixedHtmlOutputCheckBox.Checked)
  {
   if (this.ShowStatusBarCheckBox.Checked)
    result += FindLookupItem((TemplateKind)ConstantTables.GetInt(0));
   if (this.BackupOnExitCheckBox.Checked)
    result += FindLookupItem((TemplateKind)ConstantTables.GetInt(2));
   // The lists section appears when any of the four collections has items or the header export box
   // is checked. The box alone is enough to emit it.
   if (this.entryItems.Count > ConstantTables.GetInt(0) || this.excludeList.Count > ConstantTables.GetInt(0) || this.colorEntries.Count > ConstantTables.GetInt(0) || this.fieldItems.Count > ConstantTables.GetInt(0) || this.ExportIncludeHeadersCheckBox.Checked)
    result += BuildListsSection();
   if (this.linkItems.Count > ConstantTables.GetInt(0))
    result += BuildLinksSection();
   // The spacing section needs MatchCase plus at least one of the four spacing boxes; MatchCase
   // alone adds nothing.
   if (this.MatchCaseCheckBox.Checked)
   {
    if (this.CollapseSpacesCheckBox.Checked || this.RemoveBlankLinesCheckBox.Checked || this.TrimSpacesCheckBox.Checked || this.IndentCheckBox.Checked)
     result += BuildSpacingSection();
   }
   if (this.BackupFolderTextBox.Text.Trim().Length > ConstantTables.GetInt(0))
    result += BuildBackupFoldersSection();
   if (this.optionItems.Count > ConstantTables.GetInt(0))
    result += BuildSnippetText();
   // Across this block, the three FindLookupItem calls use the TemplateKind values at table
   // indices 0, 2 and 1, in that order.
   if (this.CompressBackupCheckBox.Checked)
    result += FindLookupItem((TemplateKind)ConstantTables.GetInt(1));
   if (this.HeaderEditor.Text.Length > ConstantTables.GetInt(0))
    result += BuildHeaderSection();
   if (this.FooterEditor.Text.Length > ConstantTables.GetInt(0))
    result += BuildFooterSection();
   if (this.resultItems.Count > ConstantTables.GetInt(0))
    result += BuildTokenText();
  }
  // This gate adds TxtOutputCheckBox to the set used at 314. ExportWriter always runs inside
  // it.
  if (this.HtmlOutputCheckBox.Checked || this.Html5OutputCheckBox.Checked || this.XhtmlOutputCheckBox.Checked || this.TxtOutputCheckBox.Checked || this.FixedHtmlOutputCheckBox.Checked)
  {
   // Pending options come first. The templateRepository value for the code editor's text follows,
   // and it is appended every time this gate passes, even when the editor is empty.
   if (this.pendingOptions.Count > ConstantTables.GetInt(0))
    result += BuildEntryText();
   result += templateRepository.GetValue( (TemplateKind)ConstantTables.GetInt(89), this.CodeEditor.Text);
  }
  // The lines section does not depend on any output format box; only the exclude pattern text
  // decides it.
  if (this.ExcludePatternTextBox.Text.Trim().Length > ConstantTables.GetInt(0))
   result += BuildLinesText();
  // A closing resource string ends the result on every path, matching the two opening resources.
  result += ResourceLookup.GetResourceString(46217);
  return result;
 }
}
}
