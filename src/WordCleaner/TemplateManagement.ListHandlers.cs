/*
 * Event handlers for a template-management form keep three list views in step with three backing
 * lists: TemplateListView with entryItems, SnippetListView with excludeList, and ReplaceListView
 * with pendingOptions. Every add, remove, replace and move changes both sides at the same index,
 * so row i of a view always stands for item i of its list. Rule texts are URL-encoded when stored
 * in a TemplateItem and decoded when loaded back into the edit boxes, while rows show escaped text
 * joined with resource strings. The remaining handlers set which controls are enabled, visible or
 * filled, depending on checkbox states.
 */
using System;
using System.Web;
using System.Windows.Forms;
using DevComponents.DotNetBar;
namespace WordCleaner
{
	public partial class TemplateManagement : Office2007Form
	{
		/// <summary>
		/// Whitespace-only text is ignored, but the text is stored untrimmed, as typed. Duplicates
		/// are not checked. The row is added before its CleanupOption, so EntryItemChecked's index
		/// guard skips any check event raised during the add.
		/// </summary>
		private void AddEntry(object sender, EventArgs e)
		{
			if (TemplateTypeComboBox.Text.Trim().Length > 0)
			{
				ListViewItem listViewItem = new ListViewItem();
				listViewItem.Checked = SnippetEnabledCheckBox.Checked;
				listViewItem.Text = TemplateTypeComboBox.Text;
				TemplateListView.Items.Add(listViewItem);
				CleanupOption cleanupOption = new CleanupOption(listViewItem.Text, listViewItem.Checked);
				entryItems.Add(cleanupOption);
			}
		}

		private void RemoveEntry(object sender, EventArgs e)
		{
			// Only the first selected row is removed. Its index is read before the row is removed,
			// because removing the row shifts the indices that follow.
			if (TemplateListView.SelectedItems.Count > 0)
			{
				entryItems.RemoveAt(TemplateListView.SelectedIndices[0]);
				TemplateListView.SelectedItems[0].Remove();
			}
		}

		private void AddKeyword(object sender, EventArgs e)
		{
			// Unlike AddEntry, the trimmed text goes to both the view and excludeList, so "  foo "
			// is stored as "foo".
			if (SnippetTypeComboBox.Text.Trim().Length > 0)
			{
				SnippetListView.Items.Add(SnippetTypeComboBox.Text.Trim());
				excludeList.Add(SnippetTypeComboBox.Text.Trim());
			}
		}

		private void RemoveKeyword(object sender, EventArgs e)
		{
			if (SnippetListView.SelectedItems.Count > 0)
			{
				excludeList.RemoveAt(SnippetListView.SelectedIndices[0]);
				SnippetListView.SelectedItems[0].Remove();
			}
		}

		/// <summary>
		/// The row's check mark shows the rule's regex flag, not whether the rule is enabled.
		/// </summary>
		private void SaveItem(object sender, EventArgs e)
		{
			// The find text is required, but the replace text and condition may be empty.
			if (RuleFindTextBox.Text.Length == 0)
			{
				MessageBoxEx.Show(ResourceLookup.GetResourceString(43399), MessageCaptions.PrimaryValue);
				RuleFindTextBox.Focus();
				return;
			}
			ListViewItem listViewItem = new ListViewItem();
			listViewItem.Checked = RuleRegexCheckBox.Checked;
			if (RuleConditionTextBox.Text.Length > 0)
			{
				listViewItem.Text = ResourceLookup.GetResourceString(43416) + TextEscaper2.Escape(RuleConditionTextBox.Text) + ResourceLookup.GetResourceString(43430) + TextEscaper2.Escape(RuleFindTextBox.Text) + ResourceLookup.GetResourceString(43425) + TextEscaper2.Escape(RuleReplaceTextBox.Text) + ResourceLookup.GetResourceString(43432);
			}
			else
			{
				listViewItem.Text = ResourceLookup.GetResourceString(43432) + TextEscaper2.Escape(RuleFindTextBox.Text) + ResourceLookup.GetResourceString(43425) + TextEscaper2.Escape(RuleReplaceTextBox.Text) + ResourceLookup.GetResourceString(43432);
			}
			// The count stays null unless its checkbox is ticked. For example, ticked with value 3
			// gives count 3, and 3 is added to the row text.
			int? count = null;
			if (RuleCountInput.LockUpdateChecked)
			{
				listViewItem.Text = listViewItem.Text + ResourceLookup.GetResourceString(43446) + RuleCountInput.Value + ResourceLookup.GetResourceString(43445);
				count = RuleCountInput.Value;
			}
			listViewItem.ToolTipText = listViewItem.Text;
			// The rule is added to pendingOptions before its row. If adding the row raises
			// ItemChecked, RuleItemChecked then finds the rule at the same index.
			pendingOptions.Add(new TemplateItem(HttpUtility.UrlEncode(RuleConditionTextBox.Text), HttpUtility.UrlEncode(RuleFindTextBox.Text), HttpUtility.UrlEncode(RuleReplaceTextBox.Text), RuleRegexCheckBox.Checked, count));
			ReplaceListView.Items.Add(listViewItem);
			// The inputs are cleared and the count unticked so the next rule starts empty.
			RuleFindTextBox.Text = "";
			RuleReplaceTextBox.Text = "";
			RuleConditionTextBox.Text = "";
			RuleCountInput.LockUpdateChecked = false;
		}

		private void DeleteItem(object sender, EventArgs e)
		{
			// Only the first selected rule is deleted. If nothing is selected, a message is shown
			// instead.
			if (ReplaceListView.SelectedItems.Count > 0)
			{
				pendingOptions.RemoveAt(ReplaceListView.SelectedIndices[0]);
				ReplaceListView.SelectedItems[0].Remove();
				return;
			}
			MessageBoxEx.Show(ResourceLookup.GetResourceString(43443), MessageCaptions.TertiaryValue);
		}

		private void CloseForm(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The two messages only inform the user. SaveOptions runs whichever branch is taken. The
		/// control states are then set from AutoSaveCheckBox. ShowStatusBarCheckBox is unticked
		/// after SaveOptions, so the saved state is the one from before that change.
		/// </summary>
		private void ValidateAndClose()
		{
			if (!AutoSaveCheckBox.Checked && ShowStatusBarCheckBox.Checked)
			{
				MessageBoxEx.Show(ResourceLookup.GetResourceString(43600), MessageCaptions.SecondaryValue);
			}
			else if (AutoSaveCheckBox.Checked && !ShowStatusBarCheckBox.Checked && (Html5OutputCheckBox.Checked || HtmlOutputCheckBox.Checked || XhtmlOutputCheckBox.Checked))
			{
				MessageBoxEx.Show(ResourceLookup.GetResourceString(43657), MessageCaptions.SecondaryValue);
				OptionTabs.SelectedTab = ShortcutsHelpTab;
			}
			SaveOptions();
			ShowStatusBarCheckBox.Enabled = AutoSaveCheckBox.Checked;
			PreviewCheckBoxFortyEight.Enabled = !AutoSaveCheckBox.Checked;
			PreviewTextBoxNine.Visible = !AutoSaveCheckBox.Checked;
			if (!FixedHtmlOutputCheckBox.Checked)
			{
				FooterTabGroupThree.Enabled = !AutoSaveCheckBox.Checked;
			}
			if (PdfOutputCheckBox.Checked)
			{
				PreviewTabFour.Visible = !AutoSaveCheckBox.Checked;
			}
			if (!AutoSaveCheckBox.Checked)
			{
				ShowStatusBarCheckBox.Checked = false;
			}
		}

		private void OptionsCheckChanged(object sender, EventArgs e)
		{
			CaseOptionsGroup.Enabled = MatchCaseCheckBox.Checked;
		}

		/// <summary>
		/// This handler and the three after it share one pattern. Ticking fills a text box with a
		/// resource string and disables it. Unticking only enables the box again and leaves the
		/// filled text in place.
		/// </summary>
		private void HeaderCheckChanged(object sender, EventArgs e)
		{
			if (ReplaceMaxCheckBox.Checked)
			{
				IndentTextBox.Text = ResourceLookup.GetResourceString(43999);
				IndentTextBox.Enabled = false;
				return;
			}
			IndentTextBox.Enabled = true;
		}

		private void AltCheckChanged(object sender, EventArgs e)
		{
			if (SuffixCheckBox.Checked)
			{
				ReplaceMaxTextBox.Text = ResourceLookup.GetResourceString(44007);
				ReplaceMaxTextBox.Enabled = false;
				return;
			}
			ReplaceMaxTextBox.Enabled = true;
		}

		private void PrefixCheckChanged(object sender, EventArgs e)
		{
			if (PrefixCheckBox.Checked)
			{
				SuffixTextBox.Text = ResourceLookup.GetResourceString(44012);
				SuffixTextBox.Enabled = false;
				return;
			}
			SuffixTextBox.Enabled = true;
		}

		private void TextCheckChanged(object sender, EventArgs e)
		{
			if (MatchWholeWordCheckBox.Checked)
			{
				PrefixTextBox.Text = ResourceLookup.GetResourceString(44018);
				PrefixTextBox.Enabled = false;
				return;
			}
			PrefixTextBox.Enabled = true;
		}

		/// <summary>
		/// SaveItem and UpdateItem show the regex flag as the row's check mark, so ticking a row
		/// writes the flag back to its rule. The index guard skips rows that have no rule at that
		/// index yet.
		/// </summary>
		private void RuleItemChecked(object sender, ItemCheckedEventArgs e)
		{
			if (e.Item.Index < pendingOptions.Count)
			{
				TemplateItem templateItem = pendingOptions[e.Item.Index] as TemplateItem;
				templateItem.IsRegex = e.Item.Checked;
			}
		}

		private void EntryItemChecked(object sender, ItemCheckedEventArgs e)
		{
			// During AddEntry the new row's index equals entryItems.Count until the CleanupOption
			// is added, so the guard skips it.
			if (e.Item.Index < entryItems.Count)
			{
				CleanupOption cleanupOption = entryItems[e.Item.Index] as CleanupOption;
				cleanupOption.Enabled = e.Item.Checked;
			}
		}

		/// <summary>
		/// The first selected rule is loaded back into the edit boxes, with its fields URL-decoded,
		/// and the update button is enabled so UpdateItem can write the edited rule back to the
		/// same index.
		/// </summary>
		private void LoadSelectedItem(object sender, EventArgs e)
		{
			if (ReplaceListView.SelectedItems.Count > 0)
			{
				TemplateItem templateItem = pendingOptions[ReplaceListView.SelectedIndices[0]] as TemplateItem;
				RuleFindTextBox.Text = HttpUtility.UrlDecode(templateItem.Source);
				RuleReplaceTextBox.Text = HttpUtility.UrlDecode(templateItem.Replacement);
				RuleRegexCheckBox.Checked = templateItem.IsRegex;
				RuleConditionTextBox.Text = HttpUtility.UrlDecode(templateItem.Condition);
				// A count is loaded only if it is set and positive. Otherwise the count checkbox
				// is unticked.
				if (templateItem.Count.HasValue && templateItem.Count.Value > 0)
				{
					RuleCountInput.Value = templateItem.Count.Value;
					RuleCountInput.LockUpdateChecked = true;
				}
				else
				{
					RuleCountInput.LockUpdateChecked = false;
				}
				buttonUpdateRule.Enabled = true;
				return;
			}
			MessageBoxEx.Show(ResourceLookup.GetResourceString(44025), MessageCaptions.TertiaryValue);
		}

		private void ShowHelp(object sender, EventArgs e)
		{
			ShowHelpTopic(sender, e);
		}

		/// <summary>
		/// The selected rule is replaced in place by a new TemplateItem, so its position in the
		/// list is kept. Its row is reused and the row text rebuilt in the same layout as SaveItem,
		/// but from its own set of resource strings. Unlike SaveItem, the inputs are not cleared
		/// afterwards.
		/// </summary>
		private void UpdateItem(object sender, EventArgs e)
		{
			if (ReplaceListView.SelectedItems.Count > 0)
			{
				int? count = null;
				if (RuleCountInput.LockUpdateChecked)
				{
					count = RuleCountInput.Value;
				}
				TemplateItem templateItem = new TemplateItem(HttpUtility.UrlEncode(RuleConditionTextBox.Text), HttpUtility.UrlEncode(RuleFindTextBox.Text), HttpUtility.UrlEncode(RuleReplaceTextBox.Text), RuleRegexCheckBox.Checked, count);
				int index = ReplaceListView.SelectedIndices[0];
				pendingOptions[index] = templateItem;
				ListViewItem listViewItem = ReplaceListView.Items[index];
				// If this raises ItemChecked, RuleItemChecked writes the same regex flag into the
				// item already stored at this index.
				listViewItem.Checked = RuleRegexCheckBox.Checked;
				if (RuleConditionTextBox.Text.Length > 0)
				{
					listViewItem.Text = ResourceLookup.GetResourceString(43942) + TextEscaper2.Escape(RuleConditionTextBox.Text) + ResourceLookup.GetResourceString(43940) + TextEscaper2.Escape(RuleFindTextBox.Text) + ResourceLookup.GetResourceString(43951) + TextEscaper2.Escape(RuleReplaceTextBox.Text) + ResourceLookup.GetResourceString(43958);
				}
				else
				{
					listViewItem.Text = ResourceLookup.GetResourceString(43958) + TextEscaper2.Escape(RuleFindTextBox.Text) + ResourceLookup.GetResourceString(43951) + TextEscaper2.Escape(RuleReplaceTextBox.Text) + ResourceLookup.GetResourceString(43958);
				}
				// The count is shown only when its checkbox is ticked, matching the rule, which
				// gets a null count otherwise.
				if (count.HasValue)
				{
					listViewItem.Text = listViewItem.Text + ResourceLookup.GetResourceString(43956) + count.ToString() + ResourceLookup.GetResourceString(43955);
				}
				listViewItem.ToolTipText = listViewItem.Text;
				return;
			}
			MessageBoxEx.Show(ResourceLookup.GetResourceString(43953), MessageCaptions.TertiaryValue);
		}

		/// <summary>
		/// The selected rule moves up one place in both lists. For example, the rule at index 2 is
		/// removed and reinserted at 1, and the rule that was at 1 shifts to 2. A rule at index 0
		/// stays put. The index is read once, before either removal.
		/// </summary>
		private void MoveItem(object sender, EventArgs e)
		{
			if (ReplaceListView.SelectedItems.Count > 0)
			{
				int index = ReplaceListView.SelectedIndices[0];
				if (index > 0)
				{
					TemplateItem templateItem = pendingOptions[index] as TemplateItem;
					pendingOptions.RemoveAt(index);
					pendingOptions.Insert(index - 1, templateItem);
					ListViewItem listViewItem = ReplaceListView.Items[index];
					ReplaceListView.Items.RemoveAt(index);
					ReplaceListView.Items.Insert(index - 1, listViewItem);
				}
				return;
			}
			MessageBoxEx.Show(ResourceLookup.GetResourceString(44126), MessageCaptions.TertiaryValue);
		}
	}
}
