/*
 * Builds a support dialog that shows the product's license status and version, and offers buttons
 * to copy diagnostics, open the output folder, start external targets, change the license or
 * register. The constructor asks LicenseStatusSource for the app type once and uses it to set the
 * labels and to enable or disable controls. GetDiagnosticsInfo is static and queries the license
 * source again on its own. IsUpgraded is the only result the form reports back, and it is set only
 * by a successful registration.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace WordCleaner
{
	public class ContactSupportForm : DevComponents.DotNetBar.Office2007Form
	{
		/// <summary>
		/// Stays Unregistered if GetAppType throws, so the form then falls back to the unregistered
		/// layout.
		/// </summary>
		private RegisteredAppType appType = RegisteredAppType.Unregistered;

		/// <summary>
		/// Becomes true only when the registration dialog returns OK, so a caller can check it
		/// after this form closes.
		/// </summary>
		public bool IsUpgraded;
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.LabelX supportInfoLabel;
		private DevComponents.DotNetBar.ButtonX copyInfoButton;
		private DevComponents.DotNetBar.ButtonX openFolderButton;
		private DevComponents.DotNetBar.ButtonX closeButton;
		private DevComponents.DotNetBar.ButtonX contactButton;
		private DevComponents.DotNetBar.LabelX websiteLabel;
		private DevComponents.DotNetBar.LabelX licenseStatusLabel;
		private DevComponents.DotNetBar.LabelX versionLabel;
		private DevComponents.DotNetBar.ButtonX licenseButton;
		private DevComponents.DotNetBar.LabelX registerLabel;

		public ContactSupportForm()
		{
			// Must run first, because the controls used below are created here and are null before
			// it.
			InitializeComponent();
			try
			{
				appType = LicenseStatusSource.GetAppType();
			}
			catch (Exception x)
			{
				MessageBox.Show(x.Message, MessageCaptions.PrimaryValue);
			}
			// The register link shows for every type except SERVER, Unregistered included.
			if (appType != RegisteredAppType.SERVER)
			{
				registerLabel.Visible = true;
			}
			else
			{
				registerLabel.Visible = false;
			}
			// These defaults stay for Unregistered, and also for any registered type not matched
			// by the three branches below.
			string text = ResourceLookup.GetResourceString(6571);
			string text2 = ResourceLookup.GetResourceString(6581);
			if (appType != RegisteredAppType.Unregistered)
			{
				text2 = ResourceLookup.GetResourceString(6585) + TrialDaysText.GetText();
				licenseButton.Enabled = true;
				if (appType == RegisteredAppType.SERVER)
				{
					text = ResourceLookup.GetResourceString(6734);
				}
				else if (appType == RegisteredAppType.Professional)
				{
					text = ResourceLookup.GetResourceString(6743);
				}
				else if (appType == RegisteredAppType.Standalone)
				{
					text = ResourceLookup.GetResourceString(6748);
				}
			}
			else
			{
				licenseButton.Enabled = false;
			}
			licenseStatusLabel.Text = text2;
			versionLabel.Text = ResourceLookup.GetResourceString(6745) + text + ResourceLookup.GetResourceString(6772) + Application.ProductVersion;
		}

		/// <summary>
		/// Builds one multi-line report with a NewLine after each entry. A failed license query
		/// adds an error line instead of throwing, and the type is then reported as Unregistered.
		/// </summary>
		public static string GetDiagnosticsInfo()
		{
			string text = "";
			RegisteredAppType registeredAppType = RegisteredAppType.Unregistered;
			try
			{
				registeredAppType = LicenseStatusSource.GetAppType();
			}
			catch (Exception ex)
			{
				text = text + ResourceLookup.GetResourceString(6770) + ex.Message + Environment.NewLine;
			}
			text = text + ResourceLookup.GetResourceString(6658) + registeredAppType + ResourceLookup.GetResourceString(6681) + Application.ProductVersion + Environment.NewLine;
			// The trial-days line is added only for registered types, just as in the constructor.
			if (registeredAppType != RegisteredAppType.Unregistered)
			{
				text = text + ResourceLookup.GetResourceString(6692) + TrialDaysText.GetText() + Environment.NewLine;
			}
			text = text + ResourceLookup.GetResourceString(6701) + RuntimeInformation.OSDescription + Environment.NewLine;
			// Adds the service pack line only when the OS reports a non-empty one.
			if (!string.IsNullOrEmpty(Environment.OSVersion.ServicePack))
			{
				text = text + ResourceLookup.GetResourceString(6718) + Environment.OSVersion.ServicePack + Environment.NewLine;
			}
			text = text + ResourceLookup.GetResourceString(6848) + Environment.Version.ToString() + Environment.NewLine;
			text = text + ResourceLookup.GetResourceString(6868) + ComputerIdText.GetText() + Environment.NewLine;
			return text;
		}

		private void CopyInfoButton_Click(object sender, EventArgs e)
		{
			Clipboard.SetText(GetDiagnosticsInfo());
		}
		private void OpenFolderButton_Click(object sender, EventArgs e)
		{
			OutputFolder folder = new OutputFolder();
			Process.Start(folder.OutputPath);
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ContactButton_Click(object sender, EventArgs e)
		{
			Process.Start(ResourceLookup.GetResourceString(6887));
		}

		private void WebsiteLabel_MarkupLinkClick(object sender, DevComponents.DotNetBar.MarkupLinkClickEventArgs e)
		{
			Process.Start(ResourceLookup.GetResourceString(6798));
		}

		private void SupportInfoLabel_MarkupLinkClick(object sender, DevComponents.DotNetBar.MarkupLinkClickEventArgs e)
		{
			Process.Start(ResourceLookup.GetResourceString(6825));
		}

		private void LicenseButton_Click(object sender, EventArgs e)
		{
			// Nothing happens on No. On Yes, the app exits only if ProductSelector.Select returns
			// a string equal to resource 6967.
			if (MessageBox.Show(ResourceLookup.GetResourceString(7024), MessageCaptions.TertiaryValue, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				if (ProductSelector.Select() == ResourceLookup.GetResourceString(6967))
				{
					Application.Exit();
				}
			}
		}

		private void RegisterLabel_MarkupLinkClick(object sender, DevComponents.DotNetBar.MarkupLinkClickEventArgs e)
		{
			RegistrationForm registrationForm = new RegistrationForm();
			registrationForm.Text = ResourceLookup.GetResourceString(6962);
			// Only OK hides the link, sets IsUpgraded and closes the form. Any other result leaves
			// the form open and unchanged.
			if (registrationForm.ShowDialog() == DialogResult.OK)
			{
				registerLabel.Visible = false;
				IsUpgraded = true;
				Close();
			}
		}

		/// <summary>
		/// The designer container is disposed only on an explicit dispose, not during finalization.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and places every control, with sizes and texts read from ConstantTables and
		/// ResourceLookup. SuspendLayout and ResumeLayout hold back layout until all controls are
		/// added.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ContactSupportForm));
			supportInfoLabel = new DevComponents.DotNetBar.LabelX();
			copyInfoButton = new DevComponents.DotNetBar.ButtonX();
			openFolderButton = new DevComponents.DotNetBar.ButtonX();
			closeButton = new DevComponents.DotNetBar.ButtonX();
			contactButton = new DevComponents.DotNetBar.ButtonX();
			websiteLabel = new DevComponents.DotNetBar.LabelX();
			licenseStatusLabel = new DevComponents.DotNetBar.LabelX();
			versionLabel = new DevComponents.DotNetBar.LabelX();
			licenseButton = new DevComponents.DotNetBar.ButtonX();
			registerLabel = new DevComponents.DotNetBar.LabelX();
			SuspendLayout();
			supportInfoLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			supportInfoLabel.Font = new System.Drawing.Font(ResourceLookup.GetResourceString(7240), ConstantTables.GetFloat(7), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)ConstantTables.GetInt(40));
			supportInfoLabel.Location = new System.Drawing.Point(ConstantTables.GetInt(41), ConstantTables.GetInt(42));
			supportInfoLabel.Name = ResourceLookup.GetResourceString(7269);
			supportInfoLabel.Size = new System.Drawing.Size(ConstantTables.GetInt(43), ConstantTables.GetInt(44));
			supportInfoLabel.TabIndex = 0;
			supportInfoLabel.Text = componentResourceManager.GetString(ResourceLookup.GetResourceString(7453));
			supportInfoLabel.TextLineAlignment = System.Drawing.StringAlignment.Near;
			supportInfoLabel.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(SupportInfoLabel_MarkupLinkClick);
			copyInfoButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			copyInfoButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			copyInfoButton.Location = new System.Drawing.Point(ConstantTables.GetInt(41), ConstantTables.GetInt(45));
			copyInfoButton.Name = ResourceLookup.GetResourceString(7403);
			copyInfoButton.Size = new System.Drawing.Size(ConstantTables.GetInt(46), ConstantTables.GetInt(47));
			copyInfoButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			copyInfoButton.TabIndex = 2;
			copyInfoButton.Text = ResourceLookup.GetResourceString(7277);
			copyInfoButton.Click += new EventHandler(CopyInfoButton_Click);
			openFolderButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			openFolderButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			openFolderButton.Location = new System.Drawing.Point(ConstantTables.GetInt(48), ConstantTables.GetInt(49));
			openFolderButton.Name = ResourceLookup.GetResourceString(7478);
			openFolderButton.Size = new System.Drawing.Size(ConstantTables.GetInt(50), ConstantTables.GetInt(51));
			openFolderButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			openFolderButton.TabIndex = 3;
			openFolderButton.Text = ResourceLookup.GetResourceString(7209);
			openFolderButton.Click += new EventHandler(OpenFolderButton_Click);
			closeButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			closeButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			closeButton.Location = new System.Drawing.Point(ConstantTables.GetInt(52), ConstantTables.GetInt(45));
			closeButton.Name = ResourceLookup.GetResourceString(7308);
			closeButton.Size = new System.Drawing.Size(ConstantTables.GetInt(22), ConstantTables.GetInt(51));
			closeButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			closeButton.TabIndex = 4;
			closeButton.Text = ResourceLookup.GetResourceString(7360);
			closeButton.Click += new EventHandler(CloseButton_Click);
			contactButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			contactButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			contactButton.Location = new System.Drawing.Point(ConstantTables.GetInt(53), ConstantTables.GetInt(45));
			contactButton.Name = ResourceLookup.GetResourceString(7674);
			contactButton.Size = new System.Drawing.Size(ConstantTables.GetInt(54), ConstantTables.GetInt(51));
			contactButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			contactButton.TabIndex = ConstantTables.GetInt(55);
			contactButton.Text = ResourceLookup.GetResourceString(7565);
			contactButton.Click += new EventHandler(ContactButton_Click);
			websiteLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			websiteLabel.Font = new System.Drawing.Font(ResourceLookup.GetResourceString(7240), ConstantTables.GetFloat(7), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)ConstantTables.GetInt(40));
			websiteLabel.Location = new System.Drawing.Point(ConstantTables.GetInt(17), ConstantTables.GetInt(56));
			websiteLabel.Name = ResourceLookup.GetResourceString(7470);
			websiteLabel.Size = new System.Drawing.Size(ConstantTables.GetInt(57), ConstantTables.GetInt(41));
			websiteLabel.TabIndex = ConstantTables.GetInt(23);
			websiteLabel.Text = ResourceLookup.GetResourceString(7337);
			websiteLabel.TextLineAlignment = System.Drawing.StringAlignment.Near;
			websiteLabel.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(WebsiteLabel_MarkupLinkClick);
			licenseStatusLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			licenseStatusLabel.Font = new System.Drawing.Font(ResourceLookup.GetResourceString(7240), ConstantTables.GetFloat(7), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)ConstantTables.GetInt(40));
			licenseStatusLabel.Location = new System.Drawing.Point(ConstantTables.GetInt(41), ConstantTables.GetInt(58));
			licenseStatusLabel.Name = ResourceLookup.GetResourceString(7399);
			licenseStatusLabel.Size = new System.Drawing.Size(ConstantTables.GetInt(59), ConstantTables.GetInt(23));
			licenseStatusLabel.TabIndex = ConstantTables.GetInt(29);
			licenseStatusLabel.Text = ResourceLookup.GetResourceString(7598);
			licenseStatusLabel.TextAlignment = System.Drawing.StringAlignment.Center;
			versionLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			versionLabel.Font = new System.Drawing.Font(ResourceLookup.GetResourceString(7240), ConstantTables.GetFloat(8), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)ConstantTables.GetInt(40));
			versionLabel.Location = new System.Drawing.Point(ConstantTables.GetInt(41), ConstantTables.GetInt(6));
			versionLabel.Name = ResourceLookup.GetResourceString(7317);
			versionLabel.Size = new System.Drawing.Size(ConstantTables.GetInt(59), ConstantTables.GetInt(23));
			versionLabel.TabIndex = ConstantTables.GetInt(60);
			versionLabel.Text = ResourceLookup.GetResourceString(7332);
			versionLabel.TextAlignment = System.Drawing.StringAlignment.Center;
			licenseButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			licenseButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			licenseButton.Location = new System.Drawing.Point(ConstantTables.GetInt(61), ConstantTables.GetInt(49));
			licenseButton.Name = ResourceLookup.GetResourceString(7180);
			licenseButton.Size = new System.Drawing.Size(ConstantTables.GetInt(32), ConstantTables.GetInt(51));
			licenseButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			licenseButton.TabIndex = ConstantTables.GetInt(33);
			licenseButton.Text = ResourceLookup.GetResourceString(7371);
			licenseButton.Click += new EventHandler(LicenseButton_Click);
			registerLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			registerLabel.Font = new System.Drawing.Font(ResourceLookup.GetResourceString(7240), ConstantTables.GetFloat(7), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)ConstantTables.GetInt(40));
			registerLabel.Location = new System.Drawing.Point(ConstantTables.GetInt(62), ConstantTables.GetInt(56));
			registerLabel.Name = ResourceLookup.GetResourceString(7659);
			registerLabel.Size = new System.Drawing.Size(ConstantTables.GetInt(63), ConstantTables.GetInt(41));
			registerLabel.TabIndex = ConstantTables.GetInt(64);
			registerLabel.Text = ResourceLookup.GetResourceString(7150);
			registerLabel.TextLineAlignment = System.Drawing.StringAlignment.Near;
			registerLabel.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(RegisterLabel_MarkupLinkClick);
			AutoScaleDimensions = new System.Drawing.SizeF(ConstantTables.GetFloat(5), ConstantTables.GetFloat(6));
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(ConstantTables.GetInt(65), ConstantTables.GetInt(66));
			Controls.Add(registerLabel);
			Controls.Add(licenseButton);
			Controls.Add(versionLabel);
			Controls.Add(licenseStatusLabel);
			Controls.Add(websiteLabel);
			Controls.Add(contactButton);
			Controls.Add(closeButton);
			Controls.Add(openFolderButton);
			Controls.Add(copyInfoButton);
			Controls.Add(supportInfoLabel);
			DoubleBuffered = true;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Icon = (System.Drawing.Icon)componentResourceManager.GetObject(ResourceLookup.GetResourceString(7202));
			MaximizeBox = false;
			MinimizeBox = false;
			Name = ResourceLookup.GetResourceString(7628);
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = ResourceLookup.GetResourceString(7643);
			ResumeLayout(false);
		}
	}
}
