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
 /// Builds the template's settings text by appending entries in a fixed order. Each option goes
 /// through OptionWriter.gep with a key cast from ConstantTables.GetInt(n) to CleanupAction, so the
 /// order of the calls below is the order of entries in the text. The method has no early return.
 /// Even when it shows a message box, it still returns a full string.
 /// </summary>
 private string BuildSettingsText()
 {
  string result = ResourceLookup.GetResourceString(45893);
  result += ResourceLookup.GetResourceString(45866);
  if (this.KeepOldBackupsCheckBox.Checked)
   result += ResourceLookup.GetResourceString(46023);
  else
   result += ResourceLookup.GetResourceString(46035);
  // Both branches write key GetInt(3). Only the ExportSettings value passed to gen differs, 1 when
  // checked and 0 otherwise.
  if (this.AutoSaveCheckBox.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(3), KeyMapper.gen((ExportSettings)ConstantTables.GetInt(1)));
  else
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(3), KeyMapper.gen((ExportSettings)ConstantTables.GetInt(0)));
  // The first checked box decides the output type, so earlier boxes win when several are checked.
  // If none is checked, OutputType from GetInt(2) is written.
  if (this.ConfirmDeleteCheckBox.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(3)).ToString());
  else if (this.FooterEditorInfoCheckBoxFive.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(1)).ToString());
  else if (this.PeriodSpacingCheckBox.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(0)).ToString());
  else if (this.PreviewCheckBoxThirtyEight.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(88)).ToString());
  else if (this.FooterEditorCheckSix.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(39)).ToString());
  else if (this.PreviewCheckBoxNineteen.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(5)).ToString());
  else if (this.PreviewCheckBoxThirtyOne.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(4)).ToString());
  else if (this.PreviewCheckBoxFiftySix.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(7)).ToString());
  else if (this.PreviewCheckBoxThirtyFour.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(89)).ToString());
  else if (this.PreviewCheckBoxThirtyThree.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(6)).ToString());
  else if (this.PreviewCheckBoxThirtyTwo.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(19)).ToString());
  else
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(0), ((OutputType)ConstantTables.GetInt(2)).ToString());
  // 46060 is written when checked and 46059 otherwise. Keys 161, 229 and 41 follow the same
  // pattern.
  if (this.FooterEditorOptionTwo.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(70), ResourceLookup.GetResourceString(46060));
  else
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(70), ResourceLookup.GetResourceString(46059));
  if (this.PreviewCheckBoxSix.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(161), ResourceLookup.GetResourceString(46060));
  else
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(161), ResourceLookup.GetResourceString(46059));
  // Written as typed, including empty text. Key 39 below is written the same way.
  result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(104), this.PreviewTextBox.Text);
  if (this.PreviewCheckBoxEight.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(239), ((FileNameCase)ConstantTables.GetInt(1)).ToString());
  else if (this.PreviewCheckBoxSeven.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(239), ((FileNameCase)ConstantTables.GetInt(2)).ToString());
  else
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(239), ((FileNameCase)ConstantTables.GetInt(0)).ToString());
  if (this.PreviewCheckBoxFive.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(229), ResourceLookup.GetResourceString(46060));
  else
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(229), ResourceLookup.GetResourceString(46059));
  result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(39), this.IncludePatternTextBox.Text);
  if (this.LimitsEnabledCheckBox.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(41), ResourceLookup.GetResourceString(46060));
  else
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(41), ResourceLookup.GetResourceString(46059));
  result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(55), FlagFormatter.gew(this.ExportOverwriteCheckBox.Checked));
  // The text is tested after trimming but stored untrimmed, so surrounding spaces are kept.
  if (this.StraightQuotesCheckBox.Checked && this.DefaultFolderTextBox.Text.Trim().Length > ConstantTables.GetInt(0))
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(1), this.DefaultFolderTextBox.Text);
  // Both of these boxes write key GetInt(2). With both checked, the key appears twice, extension
  // first.
  if (this.SmartQuotesCheckBox.Checked && this.ExtensionTextBox.Text.Trim().Length > ConstantTables.GetInt(0))
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(2), this.ExtensionTextBox.Text);
  if (this.SingleQuoteCheckBox.Checked && this.QuoteSampleTextBox.Text.Trim().Length > ConstantTables.GetInt(0))
  {
   string by = this.QuoteSampleTextBox.Text;
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(2), by);
  }
  if (this.PreviewTextBoxNine.Text.Trim().Length > ConstantTables.GetInt(0))
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(56), this.PreviewTextBoxNine.Text);
  // The flag is always written. The four margin values follow only when it is on.
  result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(299), FlagFormatter.gew(this.PreviewCheckBoxFifty.Checked));
  if (this.PreviewCheckBoxFifty.Checked)
  {
   // double.ToString uses the current thread culture, so 2.5 is written as "2,5" under a
   // comma-decimal culture.
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(167), this.PreviewDoubleInputFour.Value.ToString());
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(305), this.PreviewDoubleInputFive.Value.ToString());
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(166), this.PreviewDoubleInputThree.Value.ToString());
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(306), this.PreviewDoubleInputTwo.Value.ToString());
  }
  // The index is stored, not the item text, so the stored value follows the order of the list. -1
  // (no selection) skips the key.
  if (this.PreviewComboBoxThree.SelectedIndex >= ConstantTables.GetInt(0))
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(274), this.PreviewComboBoxThree.SelectedIndex.ToString());
  if (this.PreviewCheckBoxFiftyTwo.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(307), ((PageOrientation)ConstantTables.GetInt(0)).ToString());
  else
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(307), ((PageOrientation)ConstantTables.GetInt(1)).ToString());
  if (this.PreviewCheckBoxFiftyEight.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(272), ((PdfConversionMode)ConstantTables.GetInt(2)).ToString());
  else if (this.PreviewCheckBoxFiftySeven.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(272), ((PdfConversionMode)ConstantTables.GetInt(0)).ToString());
  else
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(272), ((PdfConversionMode)ConstantTables.GetInt(1)).ToString());
  if (this.PreviewCheckBoxSixtyTwo.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(79), ((PropertyState)ConstantTables.GetInt(0)).ToString());
  else if (this.PreviewCheckBoxSixtyOne.Checked)
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(79), ((PropertyState)ConstantTables.GetInt(1)).ToString());
  else
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(79), ((PropertyState)ConstantTables.GetInt(2)).ToString());
  // PreviewCheckBoxNineteen is also one branch of the output type chain above. This block is
  // written whenever it is checked, even if an earlier box in that chain set a different output
  // type.
  if (this.PreviewCheckBoxNineteen.Checked)
  {
   if (this.PreviewCheckBoxTwentyNine.Checked)
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(16), ((PdfCompliance)ConstantTables.GetInt(0)).ToString());
   else if (this.PreviewCheckBoxTwentyEight.Checked)
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(16), ((PdfCompliance)ConstantTables.GetInt(0)).ToString());
   else
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(16), ((PdfCompliance)ConstantTables.GetInt(2)).ToString());
   if (this.PreviewCheckBoxTwenty.Checked)
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(242), ((PdfFontEmbeddingMode)ConstantTables.GetInt(2)).ToString());
   else if (this.PreviewCheckBoxTwentyOne.Checked)
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(242), ((PdfFontEmbeddingMode)ConstantTables.GetInt(1)).ToString());
   else
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(242), ((PdfFontEmbeddingMode)ConstantTables.GetInt(0)).ToString());
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(120), FlagFormatter.gew(this.PreviewCheckBoxTwentySeven.Checked));
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(308), FlagFormatter.gew(this.PreviewCheckBoxTwentySix.Checked));
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(163), FlagFormatter.gew(this.PreviewCheckBoxTwentyFive.Checked));
   if (this.PreviewCheckBoxTwentyThree.Checked)
   {
    // Keys GetInt(5) and GetInt(4) are also written at 186, 159 and 191. When those gates overlap,
    // the text carries the same key more than once, in the order they are written.
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(5), ((ImageType)ConstantTables.GetInt(39)).ToString());
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(4), this.PreviewIntegerInputTwo.Value.ToString());
   }
   else
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(5), ((ImageType)ConstantTables.GetInt(0)).ToString());
  }
  if (this.PreviewCheckBoxThirtyEight.Checked)
  {
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(113), FlagFormatter.gew(this.PreviewCheckBoxFortySeven.Checked));
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(176), FlagFormatter.gew(this.PreviewCheckBoxFortySix.Checked));
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(309), FlagFormatter.gew(this.PreviewCheckBoxFortyFive.Checked));
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(213), FlagFormatter.gew(this.PreviewCheckBoxFortyFour.Checked));
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(110), FlagFormatter.gew(this.PreviewCheckBoxFortyThree.Checked));
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(284), FlagFormatter.gew(this.PreviewCheckBoxFortyTwo.Checked));
   // The first checked box wins. With neither checked, FixedHtmlPageAlignment from GetInt(1) is
   // written.
   if (this.PreviewCheckBoxFortyOne.Checked)
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(269), ((FixedHtmlPageAlignment)ConstantTables.GetInt(0)).ToString());
   else if (this.PreviewCheckBoxThirtyNine.Checked)
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(269), ((FixedHtmlPageAlignment)ConstantTables.GetInt(2)).ToString());
   else
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(269), ((FixedHtmlPageAlignment)ConstantTables.GetInt(1)).ToString());
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(4), this.PreviewIntegerInputThree.Value.ToString());
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(310), this.PreviewDoubleInput.Value.ToString());
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(275), this.PreviewDoubleInputSix.Value.ToString());
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(22), FlagFormatter.gew(this.PreviewCheckBoxSixtyThree.Checked));
  }
  // Outer gate for the format-specific options. ConfirmDeleteCheckBox and
  // PreviewCheckBoxThirtyEight pass this gate but not the one at 166, so for them the text jumps
  // straight to the language entry. The blocks at 265, 306, 314 and 342 each test a different
  // subset of these same boxes, so adding a box to one gate does not add it to the others.
  if (this.FooterEditorInfoCheckBoxFive.Checked || this.PeriodSpacingCheckBox.Checked || this.BackupCheckBox.Checked || this.ConfirmDeleteCheckBox.Checked || this.PreviewCheckBoxThirtyEight.Checked || this.FooterEditorCheckSix.Checked)
  {
   if (this.FooterEditorInfoCheckBoxFive.Checked || this.PeriodSpacingCheckBox.Checked || this.BackupCheckBox.Checked || this.FooterEditorCheckSix.Checked)
   {
    // With FooterEditorCheckSix checked, the backup, shortcut and style entries are skipped, but
    // the encoding and font entries below are still written.
    if (!this.FooterEditorCheckSix.Checked)
    {
     result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(14), FlagFormatter.gew(this.BackupOnSaveCheckBox.Checked));
     result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(28), FlagFormatter.gew(this.ShiftShortcutCheckBox.Checked));
     // If the style box is blank, a message is shown and neither key 85 nor key 23 is written.
     // Building still carries on.
     if (this.CtrlShortcutCheckBox.Checked)
     {
      if (this.ListStyleComboBox.Text.Trim().Length > ConstantTables.GetInt(0))
      {
       result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(85), this.ListStyleComboBox.Text);
       result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(23), FlagFormatter.gew(this.FooterShowCheckBox.Checked));
      }
      else
       DevComponents.DotNetBar.MessageBoxEx.Show(ResourceLookup.GetResourceString(46071), MessageCaptions.TertiaryValue);
     }
     else
      result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(85), ResourceLookup.GetResourceString(45989));
     result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(112), this.PreviewIntegerInput.Value.ToString());
    }
    // EncodingComboBox must have a selection here, because a null SelectedItem throws on ToString.
    // The same holds for FontComboBox, LanguageSelectBox, ThemeComboBox and FooterComboBox.
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(5), this.EncodingComboBox.SelectedItem.ToString());
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(311), this.PreviewTextBoxEight.Text);
    // Key 4 is written only when frj maps the selected encoding to GetInt(39) or to 0.
    if ((int)FormatLookup.frj(this.EncodingComboBox.SelectedItem.ToString()) == ConstantTables.GetInt(39) || (int)FormatLookup.frj(this.EncodingComboBox.SelectedItem.ToString()) == 0)
    {
     // An index of -1 means the user typed text instead of picking an item, so the typed text is
     // stored.
     if (this.QuoteStyleComboBox.SelectedIndex >= ConstantTables.GetInt(0))
      result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(4), this.QuoteStyleComboBox.SelectedItem.ToString());
     else
      result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(4), this.QuoteStyleComboBox.Text);
    }
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(7), FlagFormatter.gew(this.BoldCheckBox.Checked));
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(6), FlagFormatter.gew(this.ItalicCheckBox.Checked));
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(296), FlagFormatter.gew(this.ApplyOnSaveCheckBox.Checked));
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(89), this.FontComboBox.SelectedItem.ToString());
    if (!this.FooterEditorCheckSix.Checked)
    {
     // The first checked box decides the value. Only the MaxFileSize branch adds key 13. Its text
     // is trimmed but not checked for being empty.
     if (this.HighlightCheckBox.Checked)
      result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(19), ResourceLookup.GetResourceString(45993));
     else if (this.FooterEnabledCheckBox.Checked)
      result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(19), ResourceLookup.GetResourceString(46000));
     else if (this.MaxFileSizeCheckBox.Checked)
     {
      result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(19), ResourceLookup.GetResourceString(46011));
      result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(13), this.MaxFileSizeTextBox.Text.Trim());
     }
     else if (this.WordWrapCheckBox.Checked)
      result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(19), ResourceLookup.GetResourceString(46159));
     else
      result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(19), ResourceLookup.GetResourceString(46154));
     if (this.PreviewEditorTwo.Text.Trim().Length > ConstantTables.GetInt(0))
      result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(18), LineFormatter.gej(this.PreviewEditorTwo.Text));
     // Key 312 takes precedence. Key 248 is written only when PreviewTextBoxSeven is blank.
     if (this.PreviewTextBoxSeven.Text.Trim().Length > ConstantTables.GetInt(0))
      result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(312), LineFormatter.gej(this.PreviewTextBoxSeven.Text));
     else if (this.PreviewTextBoxSix.Text.Trim().Length > ConstantTables.GetInt(0))
      result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(248), LineFormatter.gej(this.PreviewTextBoxSix.Text));
     result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(220), FlagFormatter.gew(this.FooterEditorInfoCheckBox.Checked));
     result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(17), FlagFormatter.gew(this.PromptRestoreCheckBox.Checked));
    }
   }
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(88), this.LanguageSelectBox.SelectedItem.ToString());
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(36), this.ThemeComboBox.SelectedItem.ToString());
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(117), FlagFormatter.gew(this.FooterEditorCheckBox.Checked));
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(29), this.FooterComboBox.SelectedItem.ToString());
   // Unlike the other text fields, this one is not trimmed before the length test, so
   // whitespace-only text is written.
   if (this.CustomDictionaryTextBox.Text.Length > ConstantTables.GetInt(0))
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(11), this.CustomDictionaryTextBox.Text);
   // With neither box checked, ENTITY_TYPE from GetInt(0) is written.
   if (this.FooterTabCheckTwo.Checked)
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(24), ((HtmlEntityEncoder.ENTITY_TYPE)ConstantTables.GetInt(1)).ToString());
   else if (this.FooterTabCheckOne.Checked)
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(24), ((HtmlEntityEncoder.ENTITY_TYPE)ConstantTables.GetInt(2)).ToString());
   else
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(24), ((HtmlEntityEncoder.ENTITY_TYPE)ConstantTables.GetInt(0)).ToString());
   if (this.AlternateModeCheckBox.Checked)
   {
    // A blank field only shows a message. Key 60 is still written below, with the encoded empty
    // text.
    if (this.FooterTabTextBox.Text.Trim().Length == 0)
    {
     DevComponents.DotNetBar.MessageBoxEx.Show(ResourceLookup.GetResourceString(46167), MessageCaptions.TertiaryValue);
    }
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(60), LineFormatter.gej(this.FooterTabTextBox.Text.Trim()));
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(33), this.FooterTabFieldThree.Text.Trim());
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(64), this.FooterTabFieldTwo.Text.Trim());
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(15), this.FooterTabFieldOne.Text.Trim());
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(73), FlagFormatter.gew(this.FooterTabCheckBox.Checked));
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(47), FlagFormatter.gew(this.FooterTabOptionCheckBox.Checked));
    string @get = "";
    // Joins the list rows into one value. 46116 goes between rows but not before the first. Each
    // row adds its text, then 46114 and the encoded second column. For rows (A, b, c) and (D, e,
    // blank) the result is A 46114 gey(b) 46114 gey(c) 46116 D 46114 gey(e).
    foreach (System.Windows.Forms.ListViewItem item in this.FooterTabListView.Items)
    {
     if (@get.Length > ConstantTables.GetInt(0))
      @get += ResourceLookup.GetResourceString(46116);
     @get += item.Text + ResourceLookup.GetResourceString(46114) + TextEncoder.gey(item.SubItems[ConstantTables.GetInt(1)].Text);
     // Each row must carry at least three sub-items, because the indexer throws when index 2 does
     // not exist. A blank or whitespace-only third column ends the row after the second column.
     if (item.SubItems[ConstantTables.GetInt(2)] == null || item.SubItems[ConstantTables.GetInt(2)].Text.Trim().Length <= ConstantTables.GetInt(0))
      continue;
     // 46112 is added only when the second column is empty and the third is not. A row with both
     // columns empty gets no marker.
     if (item.SubItems[ConstantTables.GetInt(1)].Text.Length == 0)
      @get += ResourceLookup.GetResourceString(46112);
     @get += ResourceLookup.GetResourceString(46114) + TextEncoder.gey(item.SubItems[ConstantTables.GetInt(2)].Text);
    }
    // An empty list only shows a message. Key 51 is still written, with an empty value.
    if (@get.Length == 0)
     DevComponents.DotNetBar.MessageBoxEx.Show(ResourceLookup.GetResourceString(46132), MessageCaptions.TertiaryValue);
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(51), @get);
   }
   result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(261), FlagFormatter.gew(this.FooterEditorPlainCheckBox.Checked));
   if (this.FooterEditorInfoCheckBoxFive.Checked || this.PeriodSpacingCheckBox.Checked || this.BackupCheckBox.Checked || this.ConfirmDeleteCheckBox.Checked)
   {
    // Key 313 is written only when checked. Its neighbours write both states.
    if (this.ShowPreviewCheckBox.Checked)
     result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(313), FlagFormatter.gew(this.ShowPreviewCheckBox.Checked));
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(105), FlagFormatter.gew(this.FooterEditorOptionOne.Checked));
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(87), FlagFormatter.gew(this.PreviewCheckBoxFortyEight.Checked));
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(314), FlagFormatter.gew(this.FooterEditorOptionFour.Checked));
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(170), FlagFormatter.gew(this.FooterEditorOptionFive.Checked));
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(58), FlagFormatter.gew(this.PreviewCheckBoxTen.Checked));
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(246), FlagFormatter.gew(this.PreviewCheckBoxEleven.Checked));
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(273), FlagFormatter.gew(this.PreviewCheckBoxTwelve.Checked));
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(160), FlagFormatter.gew(this.PreviewCheckBoxSeventeen.Checked));
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(158), FlagFormatter.gew(this.PreviewCheckBoxEighteen.Checked));
    if (this.PreviewCheckBoxFourteen.Checked)
     result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(181), ((ApolloListType)ConstantTables.GetInt(1)).ToString());
    else if (this.PreviewCheckBoxThirteen.Checked)
     result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(181), ((ApolloListType)ConstantTables.GetInt(2)).ToString());
    else
     result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(181), ((ApolloListType)ConstantTables.GetInt(0)).ToString());
    if (this.PreviewCheckBoxThirtySeven.Checked)
     result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(180), ((ApolloMathMode)ConstantTables.GetInt(0)).ToString());
    else if (this.PreviewCheckBoxThirtyFive.Checked)
     result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(180), ((ApolloMathMode)ConstantTables.GetInt(2)).ToString());
    else
     result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(180), ((ApolloMathMode)ConstantTables.GetInt(1)).ToString());
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(315), FlagFormatter.gew(this.PreviewCheckBoxSixteen.Checked));
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(286), FlagFormatter.gew(this.PreviewCheckBoxFortyNine.Checked));
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(258), FlagFormatter.gew(this.FooterEditorOptionThree.Checked));
    // Index 0 maps to GetInt(0) and index 1 to GetInt(1). Anything else, including -1 for no
    // selection, falls to GetInt(2).
    if (this.FooterEditorSecondComboBox.SelectedIndex == 0)
     result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(271), ((ImagesSaveType)ConstantTables.GetInt(0)).ToString());
    else if (this.FooterEditorSecondComboBox.SelectedIndex == ConstantTables.GetInt(1))
     result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(271), ((ImagesSaveType)ConstantTables.GetInt(1)).ToString());
    else
     result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(271), ((ImagesSaveType)ConstantTables.GetInt(2)).ToString());
    if (this.FooterEditorInfoCheckBoxFour.Checked)
     result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(281), ((HeadersAndFootersMode)ConstantTables.GetInt(0)).ToString());
    else if (this.FooterEditorInfoCheckBoxThree.Checked)
     result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(281), ((HeadersAndFootersMode)ConstantTables.GetInt(1)).ToString());
    else
     result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(281), ((HeadersAndFootersMode)ConstantTables.GetInt(2)).ToString());
   }
   if (this.FooterEditorInfoCheckBoxFive.Checked || this.PeriodSpacingCheckBox.Checked || this.BackupCheckBox.Checked || this.PreviewCheckBoxThirtyEight.Checked)
   {
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(26), FlagFormatter.gew(this.PreviewCheckBoxFiftyThree.Checked));
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(91), LineFormatter.gej(this.PreviewTextBoxTen.Text));
    result += OptionWriter.gep((CleanupAction)ConstantTables.GetInt(194), FlagFormatter.gew(this.PreviewCheckBoxFiftyFour.Checked));
   }
  }
  // Fixed text between the option entries and the section blocks. Like the opening pair and 46217
  // at the end, it is appended whatever the form state.
  result += ResourceLookup.GetResourceString(46331);
  // Section blocks are appended in this order: header kind 0, header kind 2, body, images,
  // margins, footer, table, header kind 1, links, notes, annotations. Each is added only when its
  // own condition holds.
  if (this.FooterEditorInfoCheckBoxFive.Checked || this.PeriodSpacingCheckBox.Checked || this.BackupCheckBox.Checked || this.PreviewCheckBoxThirtyEight.Checked)
  {
   if (this.ShowStatusBarCheckBox.Checked)
    result += HeaderWriter.gfa(this, (TemplateKind)ConstantTables.GetInt(0));
   if (this.BackupOnExitCheckBox.Checked)
    result += HeaderWriter.gfa(this, (TemplateKind)ConstantTables.GetInt(2));
   // The body is written when any of the four lists has entries, or when the headers box is
   // checked even with all lists empty.
   if (this.entryItems.Count > ConstantTables.GetInt(0) || this.excludeList.Count > ConstantTables.GetInt(0) || this.colorEntries.Count > ConstantTables.GetInt(0) || this.fieldItems.Count > ConstantTables.GetInt(0) || this.ExportIncludeHeadersCheckBox.Checked)
    result += BodyWriter.gfc(this);
   if (this.linkItems.Count > ConstantTables.GetInt(0))
    result += ImageSectionWriter.gfe(this);
   if (this.MatchCaseCheckBox.Checked)
   {
    // Margins need both MatchCaseCheckBox and at least one of the four spacing boxes.
    if (this.CollapseSpacesCheckBox.Checked || this.RemoveBlankLinesCheckBox.Checked || this.TrimSpacesCheckBox.Checked || this.IndentCheckBox.Checked)
     result += MarginWriter.gfg(this);
   }
   if (this.BackupFolderTextBox.Text.Trim().Length > ConstantTables.GetInt(0))
    result += FooterWriter.gfi(this);
   if (this.optionItems.Count > ConstantTables.GetInt(0))
    result += TableWriter.gfk(this);
   if (this.CompressBackupCheckBox.Checked)
    result += HeaderWriter.gfa(this, (TemplateKind)ConstantTables.GetInt(1));
   if (this.FooterEditorScintillaTwo.Text.Length > ConstantTables.GetInt(0))
    result += LinkWriter.gfm(this);
   if (this.footerEditor.Text.Length > ConstantTables.GetInt(0))
    result += NoteWriter.gfo(this);
   if (this.resultItems.Count > ConstantTables.GetInt(0))
    result += AnnotationWriter.gfq(this);
  }
  // This gate adds ConfirmDeleteCheckBox to the set used at 314. ExportWriter always runs inside
  // it.
  if (this.FooterEditorInfoCheckBoxFive.Checked || this.PeriodSpacingCheckBox.Checked || this.BackupCheckBox.Checked || this.ConfirmDeleteCheckBox.Checked || this.PreviewCheckBoxThirtyEight.Checked)
  {
   if (this.pendingOptions.Count > ConstantTables.GetInt(0))
    result += FieldWriter.gfs(this);
   result += ExportWriter.gdr(this.templateRepository, (TemplateKind)ConstantTables.GetInt(89), this.FooterEditor.Text);
  }
  // The bookmark block depends only on its own pattern field, not on the format checkboxes.
  if (this.ExcludePatternTextBox.Text.Trim().Length > ConstantTables.GetInt(0))
   result += BookmarkWriter.gfu(this);
  // Closing text, always last.
  result += ResourceLookup.GetResourceString(46217);
  return result;
 }
}
}
