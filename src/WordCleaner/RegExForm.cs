/*
 * Regular-expression test window. ShowRegExpForm loads the sample text and the find and replace
 * patterns, then shows the form. Find runs the pattern over the upper editor and writes a
 * per-match report into the lower editor, optionally highlighting the matches in the upper one.
 * Replace writes the replaced text into the lower editor and leaves the sample unchanged. Both use
 * the options from GetFlags, and the footnote menu items fill in fixed find/replace pairs.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ScintillaNET;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WordCleaner
{
	public partial class RegExForm : Office2007Form
	{
		public RegExForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A null, empty or whitespace-only argument leaves that box's current text in place, so a
		/// repeat call keeps what the user typed earlier.
		/// </summary>
		public void ShowRegExpForm(string input, string findRegExp, string replaceRegExp)
		{

			if (input != null && input.Trim().Length > 0)
			{
				EditorTest.Text = input;
			}


			if (findRegExp != null && findRegExp.Trim().Length > 0)
			{
				this.txtbFindRegEx.Text = findRegExp;
			}

			if (replaceRegExp != null && replaceRegExp.Trim().Length > 0)
			{
				this.txtbReplaceRegEx.Text = replaceRegExp;
			}

			 

			btonTestka.Focus();
			this.Show();
		}

		private void RegEx_Load(object o_sender, System.EventArgs e)
		{

			// INITIAL VIEW CONFIG

			EditorTest.Margins[0].Width = 73;
			EditorRegEx.Margins[0].Width = 73;


			EditorTest.LineWrapping.Mode = LineWrappingMode.Word;
			EditorRegEx.LineWrapping.Mode = LineWrappingMode.Word;

			EditorTest.ConfigurationManager.Language = "helpReplace";
			EditorRegEx.ConfigurationManager.Language = "helpReplace";

			EditorRegEx.LineWrapping.VisualFlags = LineWrappingVisualFlags.End | LineWrappingVisualFlags.Start;

			EditorTest.LineWrapping.VisualFlags = LineWrappingVisualFlags.End | LineWrappingVisualFlags.Start;



		}

		private System.Text.RegularExpressions.RegexOptions GetFlags()
		{
			// Starts with IgnoreCase set, and the XOR removes it when the box is unchecked:
			// unchecked gives Multiline|Compiled. Multiline lets ^ and $ match at every line
			// break.
			RegexOptions flags = RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.IgnoreCase;

			if (!cb_IgnoreCase.Checked)
			{
				flags ^= RegexOptions.IgnoreCase;
			}
			return flags;
		}

		private void btonTestka_Click(object c_sender, EventArgs e)
		{

			// The raw length is checked, so a pattern of only spaces gets past this guard and is
			// searched literally.
			if (txtbFindRegEx.Text.Length == 0)
			{
				MessageBoxEx.Show("Введите регулярное выражение для поиска", MessageCaptions.TertiaryValue);
				txtbFindRegEx.Focus();
				return;
			}

			if (EditorTest.Text.Length == 0)
			{
				MessageBoxEx.Show("Нет данных для обработки, нужно добавить данных в окно слева", MessageCaptions.TertiaryValue);
				EditorTest.Focus();
				return;
			}



			try
			{


				var matches = Regex.Matches(EditorTest.Text, txtbFindRegEx.Text, GetFlags());

				if (matches.Count <= 0)
				{
					MessageBoxEx.Show("Совпадений не найдено", MessageCaptions.TertiaryValue);
					return;
				}

				string text = EditorTest.Text;
				EditorTest.Text = "";
				EditorTest.Text = text;

				if (cb_highLight.Checked)
				{
					if (txtbFindRegEx.Text != "^")
					{
						// Highlighting builds a second Regex with the same pattern and flags, so
						// its ranges match the report below.
						List<Range> ranges = EditorTest.FindReplace.FindAll(new Regex(txtbFindRegEx.Text, GetFlags()));
						EditorTest.FindReplace.HighlightAll(ranges);
					}
					else
					{
						MessageBox.Show("Для этого выражения подсветка недоступна", MessageCaptions.TertiaryValue);
					}
				}


				// Ordinal number of the match (1, 2, 3…), not its character offset in the text.
				int count = 1;
				string result = "";
				foreach (Match m in matches)
				{
					if (m.Success)
					{
						result += "Match found at position " + count + ": " + m.Value + Environment.NewLine;
						result += "Match contains " + m.Groups.Count + Environment.NewLine;

						// Groups.Count includes group 0, the whole match, so the labels are
						// shifted by one. For example, (a)(b) on "ab" gives a count of 3: Group #1
						// "ab", #2 "a", #3 "b".
						for (int i = 0; i < m.Groups.Count; i++)
						{
							result += "Group #" + (i + 1) + ": " + m.Groups[i].Value + Environment.NewLine;
						}

						result += Environment.NewLine;
					}

					count++;
				}

				EditorRegEx.Text = result;
			}
			catch (Exception ex)
			{
				// Reached when the pattern does not parse, because Regex.Matches throws
				// ArgumentException.
				MessageBoxEx.Show(ex.Message, MessageCaptions.PrimaryValue);
			}



		}

		private void RegEx_FormClosing(object c_sender, FormClosingEventArgs e)
		{
			// Closing by the user only hides the form, so ShowRegExpForm can show the same instance
			// again with its text kept. Application exit and shutdown close it for real.
			if (e.CloseReason != CloseReason.UserClosing)
				return;
			e.Cancel = true;
			Hide();
		}

		private void btnReplace_Click(object c_sender, EventArgs e)
		{
			try
			{
				// With an empty find pattern, Regex.Replace matches at every position. "ab" with
				// replacement "-" becomes "-a-b-".
				EditorRegEx.Text = Regex.Replace(EditorTest.Text, txtbFindRegEx.Text, txtbReplaceRegEx.Text, GetFlags());

			}
			catch (Exception ex)
			{
				MessageBoxEx.Show(ex.Message, MessageCaptions.PrimaryValue);
			}


		}

		/// <summary>
		/// Each template item overwrites both pattern boxes and copies its own caption into the
		/// hidden labelTemplate.
		/// </summary>
		private void FootnoteStartTemplate_Click(object c_sender, EventArgs e)
		{
			LabelItem menuItem = (LabelItem)c_sender;

			txtbReplaceRegEx.Text = "<div id=\"FN_7.5_18_1\" epub:type=\"footnote\">";
			labelTemplate.Text = menuItem.Text;
			txtbFindRegEx.Text = "id=\"ftn_[\\d\\w]*\"";
		}

		private void FootnoteEndTemplate_Click(object c_sender, EventArgs e)
		{
			LabelItem menuItem = (LabelItem)c_sender;

			txtbFindRegEx.Text = "id=\"fnr_[\\d\\w]*\"";
			labelTemplate.Text = menuItem.Text;
			txtbReplaceRegEx.Text = "</div>";
		}

		private void FootnoteLinkTemplate_Click(object c_sender, EventArgs e)
		{
			LabelItem menuItem = (LabelItem)c_sender;

			txtbFindRegEx.Text = "href=\"#ftn_[\\d\\w]*\"|href=\"#fnr_[\\d\\w]*\"";
			labelTemplate.Text = menuItem.Text;
			txtbReplaceRegEx.Text = "<a epub:type=\"noteref\">3</a>";
		}
	}
}
