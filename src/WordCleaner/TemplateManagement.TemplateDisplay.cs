/*
 * Fills the form's editors, list views, check boxes and backup folder box from sections of the
 * shared static templateRepository, each found by template name and TemplateKind, and builds the
 * backup folders section back from that box. Each loader splits a section's content on the newline
 * character and keeps trimmed lines longer than five characters that pass its prefix tests. It
 * hands each kept line to a parser that splits it into fields on one separator character. Lines
 * with the wrong field count are written to the console and skipped. List loaders clear their
 * backing list and view first, so reloading does not stack entries.
 */
using System;
using System.Web;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ScintillaNET;

namespace WordCleaner
{
	public partial class TemplateManagement : Office2007Form
	{
		/// <summary>
		/// Each qualifying line overwrites the editor's whole text, so when several lines match,
		/// the last one decides what is shown. If the section is missing, the editor keeps its
		/// current text. Lines with one prefix are parsed as five fields and lines with either of
		/// two other prefixes as three.
		/// </summary>
		private void InsertTemplateText(string name, TemplateKind kind, ref Scintilla editor)
		{
			SectionBlock section = TemplateManagement.templateRepository.FindEntry(name, kind);
			if (section != null)
			{
				string content = section.Content;
				string[] lines = content.Split(new char[]
				{
					Convert.ToChar(10)
				});
				for (int i = 0; i < lines.Length; i++)
				{
					string line = lines[i];
					string trimmed = line.Trim();
					string lower = line.Trim().ToLower();
					// The lowered copy is used only for the prefix tests; the trimmed copy keeps
					// its case and is what gets parsed.
					if (lower.Length > 5 && !lower.StartsWith(ResourceLookup.GetResourceString(48030)))
					{
						if (lower.StartsWith(ResourceLookup.GetResourceString(48029)))
						{
							DisplayTemplateLine(trimmed, ref editor, 5);
						}
						else if (lower.StartsWith(ResourceLookup.GetResourceString(48055)) || lower.StartsWith(ResourceLookup.GetResourceString(48195)))
						{
							DisplayTemplateLine(trimmed, ref editor, 3);
						}
					}
				}
			}
		}
		/// <summary>
		/// The value is the field second from the end, URL-decoded: with fieldCount 5 it is
		/// fields[3], with fieldCount 3 it is fields[1]. A line whose field count differs from
		/// fieldCount leaves the editor unchanged.
		/// </summary>
		private void DisplayTemplateLine(string line, ref Scintilla editor, int fieldCount = 5)
		{
			line = line.Replace(ResourceLookup.GetResourceString(48223), ResourceLookup.GetResourceString(48218));
			string[] fields = line.Split(new char[]
			{
				(char)ConstantTables.GetInt(286)
			});
			if (fields.Length != fieldCount)
			{
				Console.WriteLine(ResourceLookup.GetResourceString(48224) + line);
				return;
			}
			editor.Text = HttpUtility.UrlDecode(fields[fieldCount - 2]);
		}
		private void PopulateItemList(string name)
		{
			// Both collections are cleared together and then appended by AddListItem in the same
			// order, so entry n of optionItems matches row n of FooterEditorListView.
			this.optionItems.Clear();
			this.FooterEditorListView.Items.Clear();
			SectionBlock section = TemplateManagement.templateRepository.FindEntry(name, TemplateKind.Replacements);
			if (section != null)
			{
				string content = section.Content;
				string[] lines = content.Split(new char[]
				{
					Convert.ToChar(10)
				});
				int index = 0;
				while (index < lines.Length)
				{
					string line = lines[index];
					string trimmed = line.Trim();
					string lower = line.Trim().ToLower();
					if (lower.Length > 5 && !lower.StartsWith(ResourceLookup.GetResourceString(48243)) && lower.StartsWith(ResourceLookup.GetResourceString(48254)))
					{
						// Entries loaded from a section always start unchecked.
						AddListItem(trimmed, false);
					}
					index++;
				}
			}
		}
		/// <summary>
		/// A five-field line yields the search text from fields[1] and the replacement from
		/// fields[3], both URL-decoded. The row text escapes both with TextEscaper2 and wraps them
		/// in fixed strings, and the tooltip repeats that row text.
		/// </summary>
		private void AddListItem(string line, bool isChecked)
		{
			line = line.Replace(ResourceLookup.GetResourceString(48141), ResourceLookup.GetResourceString(48136));
			string[] fields = line.Split(new char[]
			{
				(char)ConstantTables.GetInt(286)
			});
			if (fields.Length != 5)
			{
				Console.WriteLine(ResourceLookup.GetResourceString(48167) + line);
				return;
			}
			string search = HttpUtility.UrlDecode(fields[1]);
			string replace = HttpUtility.UrlDecode(fields[3]);
			Replacement replacement = new Replacement(search, replace, isChecked);
			this.optionItems.Add(replacement);
			ListViewItem listViewItem = new ListViewItem();
			listViewItem.Checked = isChecked;
			listViewItem.Text = string.Concat(new string[]
			{
				ResourceLookup.GetResourceString(48158),
				TextEscaper2.Escape(search),
				ResourceLookup.GetResourceString(48156),
				TextEscaper2.Escape(replace),
				ResourceLookup.GetResourceString(48158)
			});
			listViewItem.ToolTipText = listViewItem.Text;
			this.FooterEditorListView.Items.Add(listViewItem);
		}
		private void LoadBackupFolders(string name)
		{
			// This is cleared first because AppendBackupFolder appends to the existing box text.
			this.BackupFolderTextBox.Text = "";
			SectionBlock section = TemplateManagement.templateRepository.FindEntry(name, TemplateKind.BackupFolders);
			if (section != null)
			{
				string content = section.Content;
				string[] lines = content.Split(new char[]
				{
					Convert.ToChar(10)
				});
				int index = 0;
				while (index < lines.Length)
				{
					string line = lines[index];
					string trimmed = line.Trim();
					string lower = line.Trim().ToLower();
					if (lower.Length > 5 && !lower.StartsWith(ResourceLookup.GetResourceString(48182)) && lower.StartsWith(ResourceLookup.GetResourceString(48181)))
					{
						AppendBackupFolder(trimmed);
					}
					index++;
				}
			}
		}
		private void AppendBackupFolder(string line)
		{
			line = line.Replace(ResourceLookup.GetResourceString(48343), ResourceLookup.GetResourceString(48338));
			string[] fields = line.Split(new char[]
			{
				(char)ConstantTables.GetInt(286)
			});
			if (fields.Length != 5)
			{
				Console.WriteLine(ResourceLookup.GetResourceString(48378) + line);
				return;
			}
			// This reverses the substitution made on the whole line before splitting, so the
			// folder value gets its original characters back; unlike the other parsers, the value
			// is not URL-decoded.
			string value = fields[3].Replace(ResourceLookup.GetResourceString(48338), ResourceLookup.GetResourceString(48343));
			value = value.Replace(ResourceLookup.GetResourceString(48369), ResourceLookup.GetResourceString(48380));
			value = value.Replace(ResourceLookup.GetResourceString(48372), ResourceLookup.GetResourceString(48371));
			// Only the text after the first occurrence of the separator is kept. When the
			// separator is absent the folder is empty, yet the closing string is still appended,
			// so the box gains an empty entry.
			string[] segments = value.Split(new string[] { ResourceLookup.GetResourceString(48344) }, StringSplitOptions.None);
			string segment = segments.Length > 1 ? segments[1] : "";
			this.BackupFolderTextBox.Text = this.BackupFolderTextBox.Text + segment + ResourceLookup.GetResourceString(48361);
		}
		/// <summary>
		/// Each non-blank box line is trimmed, wrapped with fixed strings around GetDefaultName(),
		/// and concatenated. The result goes to templateRepository.GetValue with the BackupFolders
		/// kind; an empty box passes an empty string. Blank lines are dropped, so they are not kept
		/// on save.
		/// </summary>
		private string BuildBackupFoldersSection()
		{
			string[] lines = this.BackupFolderTextBox.Lines;
			int i = 0;
			string text = "";
			while (i < lines.Length)
			{
				string line = lines[i];
				if (line.Trim().Length > 0)
				{
					text = string.Concat(new string[]
					{
						text,
						ResourceLookup.GetResourceString(48269),
						line.Trim(),
						ResourceLookup.GetResourceString(48475),
						GetDefaultName(),
						ResourceLookup.GetResourceString(48473)
					});
				}
				i++;
			}
			return TemplateManagement.templateRepository.GetValue(TemplateKind.BackupFolders, text);
		}
		/// <summary>
		/// A missing section unchecks the box and clears Settings.MinifyContent. A found section is
		/// appended to categoryItems with no duplicate check, so two calls for the same name add it
		/// twice. Settings.MinifyContent follows the box for whatever kind is passed, so the last
		/// call decides it.
		/// </summary>
		private void LoadCheckState(string name, TemplateKind kind, ref CheckBoxX checkBox)
		{
			SectionBlock section = TemplateManagement.templateRepository.FindEntry(name, kind);
			if (section == null)
			{
				checkBox.Checked = (false);
				this.Settings.MinifyContent = (false);
				return;
			}
			this.categoryItems.Add(section);
			// A section that is present counts as checked (the editor writes it only then).
			checkBox.Checked = (section.Content != "");
			this.Settings.MinifyContent = (section.Content != "");
		}
		/// <summary>
		/// Parsing is inline here: the title comes from fields[1] and the target from fields[3],
		/// both URL-decoded, and each StringPair in linkItems stays in step with a row of
		/// PreviewListViewTwo.
		/// </summary>
		private void PopulateLinkList(string name)
		{
			this.linkItems.Clear();
			this.PreviewListViewTwo.Items.Clear();
			SectionBlock section = TemplateManagement.templateRepository.FindEntry(name, TemplateKind.Links);
			if (section != null)
			{
				string content = section.Content;
				string[] lines = content.Split(new char[]
				{
					Convert.ToChar(10)
				});
				int i = 0;
				while (i < lines.Length)
				{
					string line = lines[i];
					string lower = line.Trim().ToLower();
					if (lower.Length > 5 && !lower.StartsWith(ResourceLookup.GetResourceString(48495)) && lower.StartsWith(ResourceLookup.GetResourceString(48490)))
					{
						// Fields come from the line itself, so title and target keep their case.
						lower = line.Trim().Replace(ResourceLookup.GetResourceString(48390), ResourceLookup.GetResourceString(48389));
						string[] fields = lower.Split(new char[]
						{
							(char)ConstantTables.GetInt(286)
						});
						if (fields.Length != 5)
						{
							// The logged text is the line after the substitution, not as stored.
							Console.WriteLine(ResourceLookup.GetResourceString(48400) + lower);
						}
						else
						{
							string title = HttpUtility.UrlDecode(fields[1]);
							string target = HttpUtility.UrlDecode(fields[3]);
							ListViewItem listViewItem = new ListViewItem();
							listViewItem.Text = ResourceLookup.GetResourceString(48395) + TextEscaper2.Escape(title) + ResourceLookup.GetResourceString(48393) + TextEscaper2.Escape(target) + ResourceLookup.GetResourceString(48395);
							listViewItem.ToolTipText = listViewItem.Text;
							this.linkItems.Add(new StringPair(title, target));
							this.PreviewListViewTwo.Items.Add(listViewItem);
						}
					}
					i++;
				}
			}
		}
	}
}
