/*
 * Loads one named template's Lists, Settings and Entries sections from templateRepository into the
 * form's list views, checkboxes, text boxes and backing lists, and turns the spacing controls back
 * into Settings text. Each loader splits the section content on a separator character from
 * ConstantTables. It trims each line and lowercases a copy for prefix tests against resource
 * strings, keeping the original case for the stored values. The loaders and BuildSpacingSection
 * pair the same checkbox with the same text box, so text written from the controls restores the
 * same controls when read back. GetDefaultName supplies one resource string that is used both in
 * the built Settings text and in ReplaceTokens' patterns.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Resources;
using System.Web.UI;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace WordCleaner
{
    public partial class TemplateManagement : DevComponents.DotNetBar.Office2007Form
    {


        /// <summary>
        /// Clears all four backing lists and their list views before the lookup, so a template with
        /// no Lists section ends up with empty lists. Each line is tested against the prefixes in
        /// order and the first match wins. A value is the result of OutputFolder.ParseSettingValue
        /// on the trimmed, case-kept line, and an empty value adds nothing.
        /// </summary>
        private void PopulateLists(string templateName) 
        {
            entryItems.Clear();
            fieldItems.Clear();
            TemplateListView.Items.Clear();
            excludeList.Clear();
            colorEntries.Clear();
            SnippetListView.Items.Clear();
            ListItemsListView.Items.Clear();
            ExportListView.Items.Clear();
            SectionBlock block = templateRepository.FindEntry(templateName, TemplateKind.Lists);
            if (block != null) 
            {
                string content = block.Content;
                // A trailing separator yields an empty last piece, which the length check below
                // discards like any other short line.
                string[] lines = content.Split((char)ConstantTables.GetInt(19));
                for (int i = 0; i < lines.Length; i++) 
                {
                    string line = lines[i];
                    // Matching uses this lowercased copy; the stored values come from the line
                    // itself, so they keep their case.
                    string mySub = line.Trim().ToLower();
                    // Lines of five characters or fewer after trimming are ignored, so blank lines
                    // never reach the prefix tests.
                    if (mySub.Length > 5) 
                    {
                        if (mySub.StartsWith(ResourceLookup.GetResourceString(48419))) continue;
                        // This prefix can only turn the header checkbox on. Nothing in this method
                        // resets it, so when the line is absent it keeps whatever state it had
                        // before.
                        if (mySub.StartsWith(ResourceLookup.GetResourceString(48430))) ExportIncludeHeadersCheckBox.Checked = true;
                        else if (mySub.StartsWith(ResourceLookup.GetResourceString(48583))) 
                        {
                            string field = OutputFolder.ParseSettingValue(line.Trim());
                            if (field != string.Empty) {
                                ExportListView.Items.Add(field);
                                fieldItems.Add(field);
                            }
                        }
                        else if (mySub.StartsWith(ResourceLookup.GetResourceString(48594))) 
                        {
                            string mySub1 = OutputFolder.ParseSettingValue(line.Trim());
                            if (mySub1 == string.Empty) continue;
                            ListViewItem itemCol1 = new ListViewItem();
                            // Each accepted line adds one ListViewItem and one CleanupOption with
                            // the same checked flag, in the same order. After loading,
                            // TemplateListView.Items[i] therefore matches entryItems[i].
                            itemCol1.Checked = true;
                            itemCol1.Text = mySub1;
                            TemplateListView.Items.Add(itemCol1);
                            CleanupOption checkedOption = new CleanupOption(mySub1, true);
                            entryItems.Add(checkedOption);
                        }
                        else if (mySub.StartsWith(ResourceLookup.GetResourceString(48616))) 
                        {
                            string mySub2 = OutputFolder.ParseSettingValue(line.Trim());
                            if (mySub2 == string.Empty) continue;
                            ListViewItem itemCol2 = new ListViewItem();
                            itemCol2.Checked = false;
                            itemCol2.Text = mySub2;
                            TemplateListView.Items.Add(itemCol2);
                            CleanupOption uncheckedOption = new CleanupOption(mySub2, false);
                            entryItems.Add(uncheckedOption);
                        }
                        else if (mySub.StartsWith(ResourceLookup.GetResourceString(48637))) 
                        {
                            string exclude = OutputFolder.ParseSettingValue(line.Trim());
                            if (exclude != string.Empty) {
                                SnippetListView.Items.Add(exclude);
                                excludeList.Add(exclude);
                            }
                        }
                        else if (mySub.StartsWith(ResourceLookup.GetResourceString(48520))) 
                        {
                            string color = OutputFolder.ParseSettingValue(line.Trim());
                            if (color != string.Empty) {
                                ListItemsListView.Items.Add(color);
                                colorEntries.Add(color);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns without touching any control when the template has no Settings section.
        /// Otherwise it resets four groups, each made of two checkboxes and a text box, to
        /// unchecked, empty and enabled, and then applies each recognised key line. A key that
        /// appears twice is set by its later line.
        /// </summary>
        private void LoadSettingsControls(string templateName) 
        {
            SectionBlock block = templateRepository.FindEntry(templateName, TemplateKind.Settings);
            if (block != null) 
            {
                string content = block.Content;
                string[] lines = content.Split((char)ConstantTables.GetInt(19));
                bool anySet = false;
                CollapseSpacesCheckBox.Checked = false;
                ReplaceMaxCheckBox.Checked = false;
                IndentTextBox.Text = "";
                IndentTextBox.Enabled = true;
                RemoveBlankLinesCheckBox.Checked = false;
                SuffixCheckBox.Checked = false;
                ReplaceMaxTextBox.Text = "";
                ReplaceMaxTextBox.Enabled = true;
                IndentCheckBox.Checked = false;
                MatchWholeWordCheckBox.Checked = false;
                PrefixTextBox.Text = "";
                PrefixTextBox.Enabled = true;
                TrimSpacesCheckBox.Checked = false;
                PrefixCheckBox.Checked = false;
                SuffixTextBox.Text = "";
                SuffixTextBox.Enabled = true;
                for (int i = 0; i < lines.Length; i++) 
                {
                    string mySub = lines[i];
                    string mySub2 = mySub.Trim();
                    string mySwitch = mySub.Trim().ToLower();
                    if (mySwitch.Length > 5) 
                    {
                        // A line that also begins with the first prefix is passed over, even
                        // though it matches the second.
                        if (!mySwitch.StartsWith(ResourceLookup.GetResourceString(48556)) && mySwitch.StartsWith(ResourceLookup.GetResourceString(48555))) 
                        {
                            string value = string.Empty;
                            string key = string.Empty;
                            // ParseProperty receives the trimmed line with its case kept, so keys
                            // and values are compared case-sensitively, unlike the lowercased
                            // prefix test.
                            ParseProperty(mySub2, ref key, ref value);
                            // A line with fewer than five separated pieces leaves key and value
                            // empty, so it is skipped here.
                            if (key != string.Empty & value != string.Empty) 
                            {
                                // Each key drives one group: its first checkbox is turned on and
                                // its text box gets the value. When the value equals one specific
                                // resource string, the second checkbox is also checked and the
                                // text box is locked; any other value leaves the text box
                                // editable.
                                if (key == ResourceLookup.GetResourceString(48716))
                                {
                                    if (value == ResourceLookup.GetResourceString(48726))
                                    {
                                        CollapseSpacesCheckBox.Checked = true;
                                        ReplaceMaxCheckBox.Checked = true;
                                        IndentTextBox.Text = value;
                                        IndentTextBox.Enabled = false;
                                    }
                                    else
                                    {
                                        CollapseSpacesCheckBox.Checked = true;
                                        ReplaceMaxCheckBox.Checked = false;
                                        IndentTextBox.Text = value;
                                        IndentTextBox.Enabled = true;
                                    }
                                    anySet = true;
                                }
                                if (key == ResourceLookup.GetResourceString(48734))
                                {
                                    if (value == ResourceLookup.GetResourceString(48729))
                                    {
                                        RemoveBlankLinesCheckBox.Checked = true;
                                        SuffixCheckBox.Checked = true;
                                        ReplaceMaxTextBox.Text = value;
                                        ReplaceMaxTextBox.Enabled = false;
                                    }
                                    else
                                    {
                                        RemoveBlankLinesCheckBox.Checked = true;
                                        SuffixCheckBox.Checked = false;
                                        ReplaceMaxTextBox.Text = value;
                                        ReplaceMaxTextBox.Enabled = true;
                                    }
                                    anySet = true;
                                }
                                if (key == ResourceLookup.GetResourceString(48750))
                                {
                                    if (value == ResourceLookup.GetResourceString(48759))
                                    {
                                        IndentCheckBox.Checked = true;
                                        MatchWholeWordCheckBox.Checked = true;
                                        PrefixTextBox.Text = value;
                                        PrefixTextBox.Enabled = false;
                                    }
                                    else
                                    {
                                        IndentCheckBox.Checked = true;
                                        MatchWholeWordCheckBox.Checked = false;
                                        PrefixTextBox.Text = value;
                                        PrefixTextBox.Enabled = true;
                                    }
                                    anySet = true;
                                }
                                if (key == ResourceLookup.GetResourceString(48762))
                                {
                                    if (value == ResourceLookup.GetResourceString(48654))
                                    {
                                        TrimSpacesCheckBox.Checked = true;
                                        PrefixCheckBox.Checked = true;
                                        SuffixTextBox.Text = value;
                                        SuffixTextBox.Enabled = false;
                                    }
                                    else
                                    {
                                        TrimSpacesCheckBox.Checked = true;
                                        PrefixCheckBox.Checked = false;
                                        SuffixTextBox.Text = value;
                                        SuffixTextBox.Enabled = true;
                                    }
                                    anySet = true;
                                }
                            }
                        }
                    }
                }
                // Ends up checked only if at least one of the four keys was found with a non-empty
                // value in this Settings block.
                MatchCaseCheckBox.Checked = anySet;
            }
        }

        /// <summary>
        /// Leaves result and reverseResult unchanged unless the unescaped line splits into exactly
        /// five pieces and its second piece, trimmed and uppercased, is REGEX. Both regexes run
        /// over the fourth piece as input text, not as a pattern.
        /// </summary>
        private void ReplaceTokens(string line, ref string result, ref string reverseResult)
        {
            line = line.Replace("\\\"", "\"");
            // Five pieces means exactly four separators, which places the two delimited fields at
            // indices 1 and 3.
            string[] bap = line.Split((char)ConstantTables.GetInt(286));
            string regEx;
            if (bap.Length != 5)
            {
                Console.WriteLine("Wrong File Format: " + line);
                return;
            }
            if (bap[1].Trim().ToUpper() != "REGEX")
            {
                return;
            }
            // Any quote left in the field becomes a space before matching.
            regEx = bap[3].Replace("\"", "\x20");
            regEx = regEx.Replace("\\r", "\\r");
            regEx = regEx.Replace("\\n", "\\n");
            // The GetDefaultName text becomes part of the pattern. .NET numbers unnamed groups
            // before named ones, so here 1 and 2 are the unnamed groups, ur is 3 and ill is 4, and
            // $4 keeps the ill text, assuming the inserted text adds no groups of its own.
            result = Regex.Replace(regEx, @"( href=""(?<ur>.*?)""" + GetDefaultName() + @")(?<ill>.*?)(</a>)", @"$4", RegexOptions.IgnoreCase);
            // With three unnamed groups numbered 1 to 3, ur is 4 and both ill captures share 5, so
            // $4 here substitutes the ur text rather than ill.
            reverseResult = Regex.Replace(regEx, @"(</a>)(?<ill>.*?)( href=""(?<ur>.*?)""" + GetDefaultName() + @")(?<ill>.*?)(</a>)", @"$4", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Splits a Settings line into its first two quoted fields, key and value. A line with
        /// fewer fields leaves both as they were.
        /// </summary>
        private void ParseProperty(string line, ref string key, ref string value)
        {
            string[] parts = line.Split((char)ConstantTables.GetInt(286));
            // Pieces beyond index 4 are ignored.
            if (parts.Length < 5)
                return;
            key = parts[1];
            value = parts[3];
        }

        /// <summary>
        /// This same resource string is written into each group by BuildSpacingSection and is also
        /// embedded in both ReplaceTokens patterns.
        /// </summary>
        private string GetDefaultName()
        {
            return ResourceLookup.GetResourceString(48789);
        }

        /// <summary>
        /// Appends one fragment for each checked group in a fixed order: trim, indent, remove blank
        /// lines, collapse. Each fragment is a header, the group's text box value, GetDefaultName
        /// and a closing piece. The combined text goes through templateRepository.GetValue under
        /// the Settings kind, and that result is returned.
        /// </summary>
        private string BuildSpacingSection()
        {
            string result = "";
            // TrimSpaces writes SuffixTextBox, Indent writes PrefixTextBox, RemoveBlankLines
            // writes ReplaceMaxTextBox and CollapseSpaces writes IndentTextBox. This matches the
            // pairing that LoadSettingsControls restores.
            if (TrimSpacesCheckBox.Checked) 
            {
                result = result + ResourceLookup.GetResourceString(48785);
                result = string.Concat(new string[] { result, ResourceLookup.GetResourceString(48983), SuffixTextBox.Text, ResourceLookup.GetResourceString(48913), GetDefaultName(), ResourceLookup.GetResourceString(48927) });
            }
            if (IndentCheckBox.Checked) 
            {
                result = result + ResourceLookup.GetResourceString(48933);
                result = string.Concat(new string[] { result, ResourceLookup.GetResourceString(49116), PrefixTextBox.Text, ResourceLookup.GetResourceString(48913), GetDefaultName(), ResourceLookup.GetResourceString(48927) });
            }
            if (RemoveBlankLinesCheckBox.Checked) 
            {
                result = result + ResourceLookup.GetResourceString(49051);
                result = string.Concat(new string[] { result, ResourceLookup.GetResourceString(45140), ReplaceMaxTextBox.Text, ResourceLookup.GetResourceString(48913), GetDefaultName(), ResourceLookup.GetResourceString(48927) });
            }
            if (CollapseSpacesCheckBox.Checked) 
            {
                result = result + ResourceLookup.GetResourceString(45077);
                result = string.Concat(new string[] { result, ResourceLookup.GetResourceString(45249), IndentTextBox.Text, ResourceLookup.GetResourceString(48913), GetDefaultName(), ResourceLookup.GetResourceString(48927) });
            }
            // The closing text is added even when no group is checked, so GetValue then receives
            // only this piece.
            result = result + ResourceLookup.GetResourceString(45185);

            return templateRepository.GetValue(TemplateKind.Settings, result);
        }

        /// <summary>
        /// Clears pendingOptions and ReplaceListView before the lookup, so a missing Entries
        /// section leaves both empty. Lines of five characters or fewer, and lines with the
        /// excluded prefix, are skipped. Six prefixes map to AddTemplateItem flag pairs: the first
        /// gives (false, true), the next two (true, true), the fourth (false, false) and the last
        /// two (true, false). A line matching none of them is dropped.
        /// </summary>
        private void ApplyOptions(string templateName) 
        {
            pendingOptions.Clear();
            ReplaceListView.Items.Clear();
            SectionBlock block = templateRepository.FindEntry(templateName, TemplateKind.Entries);
            if (block != null) 
            {
                string content = block.Content;
                string[] lines = content.Split((char)ConstantTables.GetInt(19));
                for (int i = 0; i < lines.Length; i++)
                {
                    string line = lines[i];
                    // AddTemplateItem receives this trimmed, case-kept line, while the lowercased
                    // copy is used only for prefix matching.
                    string mys = line.Trim();
                    string mySub = line.Trim().ToLower();
                    if (mySub.Length > 5 && !mySub.StartsWith(ResourceLookup.GetResourceString(45234))) 
                    {
                        if (mySub.StartsWith(ResourceLookup.GetResourceString(45233))) AddTemplateItem(mys, false, true);
                        else if (mySub.StartsWith(ResourceLookup.GetResourceString(45386))) AddTemplateItem(mys, true, true);
                        else if (mySub.StartsWith(ResourceLookup.GetResourceString(45422))) AddTemplateItem(mys, true, true);
                        else if (mySub.StartsWith(ResourceLookup.GetResourceString(45323))) AddTemplateItem(mys, false, false);
                        else if (mySub.StartsWith(ResourceLookup.GetResourceString(45338))) AddTemplateItem(mys, true, false);
                        else if (mySub.StartsWith(ResourceLookup.GetResourceString(45364))) AddTemplateItem(mys, true, false);
                    }
                }
            }
        }
        
    }
}
