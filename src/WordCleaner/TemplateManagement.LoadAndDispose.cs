/*
 * Sets up the form on load, ties a numeric input's enabled state to a checkbox, and releases the
 * form's components on disposal. Loading fills the include-pattern box from a resource, refreshes
 * link state and shows a preview tab only when a looked-up constant is nonzero.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using HtmlAgilityPack;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.Editors;
using Aspose.Words;
using iTextSharp.text.pdf;
using System.Data.OleDb;
using System.Xml.Schema;
namespace WordCleaner
{
	public partial class TemplateManagement : Office2007Form
	{
		#region Methods (3) 

		// Private Methods (2) 

		private void HandleTemplateLoad(object sender, System.EventArgs e)
		{
			IncludePatternTextBox.Text = ResourceLookup.GetResourceString(39941);
			UpdateLinkEnabledState();
			PreviewTabSix.Visible = ConstantTables.GetInt(1) != 0;
		}

		private void OnEnableCheckChanged(object sender, System.EventArgs e)
		{
			// Runs on each check change, so the input is usable only while the box is ticked.
			PreviewDoubleInputSix.Enabled = PreviewCheckBoxSixtyThree.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components can be null when the form holds none, so check before disposing.
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Runs on both paths, so the base form releases its own resources.
			base.Dispose(disposing);
		}
		#endregion Methods 
	}
}
