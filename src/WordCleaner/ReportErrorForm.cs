/*
 * Shows an error dialog, collects diagnostic text in a ScintillaNET editor, and sends it to a web
 * service together with the user's contact, a description and, optionally, the bytes of the
 * template and input files. The constructor stores the error strings and disables the file
 * checkboxes when a path is blank, and Load then copies the message into the header label.
 * ShowAsSupportDialog or BtnExit_Click builds the details text from diagnostics, the exception and
 * a hashed listing of the executable's folder. BtnSend_Click reads the checked files, requires a
 * contact entry, calls ReportError and saves the contact when the call succeeds. Static helpers
 * also walk an assembly's reference graph depth-first into an indented list.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using System.Text;
using System.Text.RegularExpressions;
using System.Drawing.Drawing2D;
using ScintillaNET;


using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.Editors;
using DevComponents.DotNetBar.Validator;

namespace WordCleaner
{
	public class ReportErrorForm : DevComponents.DotNetBar.Office2007Form
	{
		private System.Windows.Forms.Label label1;
		private DevComponents.DotNetBar.ButtonX btnSendDetails;
		private DevComponents.DotNetBar.ButtonX btnCancel;
		private DevComponents.DotNetBar.ButtonX btnContinue;
		private DevComponents.DotNetBar.ButtonX btnExit;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkSendInputFile;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkSendTemplateFile;
		private DevComponents.DotNetBar.ButtonX btnSend;
		private DevComponents.DotNetBar.LabelX lblEmailAddress;
		private DevComponents.DotNetBar.Controls.TextBoxX txtDescription;
		private System.Windows.Forms.ToolTip toolTip1;
		private DevComponents.DotNetBar.Controls.TextBoxX txtEmailTo;
		private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator1;
		private DevComponents.DotNetBar.Validator.RegularExpressionValidator regularExpressionValidator1;
		private ScintillaNET.Scintilla tbInfo;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.LabelX labelX2;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// These start empty, so the parameterless constructor leaves no exception text, message or
		/// file paths to report.
		/// </summary>
		string m_FullException=string.Empty;
		string m_ErrorMessage=string.Empty;
		string m_inputDocFileName=string.Empty;
		string m_templateFileName=string.Empty;

		/// <summary>
		/// Only this constructor sets UTF-8 encoding and hides the editor's first margin; the
		/// four-argument one skips both.
		/// </summary>
		public ReportErrorForm()
		{
			InitializeComponent();

			tbInfo.Encoding = Encoding.UTF8;
			tbInfo.Margins[0].Width = 0;//hide left margin
		}

		/// <summary>
		/// A null or whitespace path both disables and unchecks its checkbox, which makes
		/// BtnSend_Click skip reading that file. The height of 282 enlarges the window well past
		/// the designer client height of 76.
		/// </summary>
		public ReportErrorForm(string errorMsg,string fullException,string inputDocFileName,string templateFileName)
		{

			InitializeComponent();

			m_FullException = fullException;
			m_ErrorMessage = errorMsg;
			m_inputDocFileName = inputDocFileName;
			if (m_inputDocFileName == null || m_inputDocFileName.Trim().Length == 0)
			{
				chkSendInputFile.Enabled = false;
				chkSendInputFile.Checked = false;
			}

			m_templateFileName = templateFileName;
			if (m_templateFileName == null || m_templateFileName.Trim().Length == 0)
			{
				chkSendTemplateFile.Enabled = false;
				chkSendTemplateFile.Checked = false;
			}

			this.Height = 282;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportErrorForm));
            label1 = new System.Windows.Forms.Label();
            btnExit = new DevComponents.DotNetBar.ButtonX();
            btnContinue = new DevComponents.DotNetBar.ButtonX();
            btnSendDetails = new DevComponents.DotNetBar.ButtonX();
            btnCancel = new DevComponents.DotNetBar.ButtonX();
            chkSendTemplateFile = new DevComponents.DotNetBar.Controls.CheckBoxX();
            chkSendInputFile = new DevComponents.DotNetBar.Controls.CheckBoxX();
            btnSend = new DevComponents.DotNetBar.ButtonX();
            lblEmailAddress = new DevComponents.DotNetBar.LabelX();
            txtDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            txtEmailTo = new DevComponents.DotNetBar.Controls.TextBoxX();
            requiredFieldValidator1 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("This field is required.");
            regularExpressionValidator1 = new DevComponents.DotNetBar.Validator.RegularExpressionValidator();
            labelX1 = new DevComponents.DotNetBar.LabelX();
            labelX2 = new DevComponents.DotNetBar.LabelX();
            tbInfo = new ScintillaNET.Scintilla();
            ((System.ComponentModel.ISupportInitialize)(tbInfo)).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Dock = System.Windows.Forms.DockStyle.Top;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(0, 0);
            label1.Name = "label1";
            label1.Padding = new System.Windows.Forms.Padding(19);
            label1.Size = new System.Drawing.Size(207, 97);
            label1.TabIndex = 3;
            label1.Text = "Error";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnExit
            // 
            btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            btnExit.Location = new System.Drawing.Point(194, 208);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(209, 24);
            btnExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            btnExit.TabIndex = 1;
            btnExit.Text = "Do not do anything";
            btnExit.Click += new System.EventHandler(BtnExit_Click);
            // 
            // btnContinue
            // 
            btnContinue.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnContinue.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            btnContinue.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnContinue.Location = new System.Drawing.Point(210, 208);
            btnContinue.Name = "btnContinue";
            btnContinue.Size = new System.Drawing.Size(211, 24);
            btnContinue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            btnContinue.TabIndex = 2;
            btnContinue.Text = "Continue";
            btnContinue.Click += new System.EventHandler(BtnContinue_Click);
            // 
            // btnSendDetails
            // 
            btnSendDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnSendDetails.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            btnSendDetails.Location = new System.Drawing.Point(6, 212);
            btnSendDetails.Name = "btnSendDetails";
            btnSendDetails.Size = new System.Drawing.Size(79, 24);
            btnSendDetails.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            btnSendDetails.TabIndex = 4;
            btnSendDetails.Text = "Details ↓";
            btnSendDetails.Click += new System.EventHandler(BtnSendDetails_Click);
            // 
            // btnCancel
            // 
            btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Abort;
            btnCancel.Location = new System.Drawing.Point(103, 212);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(213, 24);
            btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            btnCancel.TabIndex = 5;
            btnCancel.Text = "Close";
            btnCancel.Click += new System.EventHandler(BtnCancel_Click);
            // 
            // chkSendTemplateFile
            // 
            chkSendTemplateFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            chkSendTemplateFile.Checked = true;
            chkSendTemplateFile.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSendTemplateFile.CheckValue = "Y";
            chkSendTemplateFile.Location = new System.Drawing.Point(6, 42);
            chkSendTemplateFile.Name = "chkSendTemplateFile";
            chkSendTemplateFile.Size = new System.Drawing.Size(214, 23);
            chkSendTemplateFile.TabIndex = 6;
            chkSendTemplateFile.Text = "Include template file which caused the error.";
            // 
            // chkSendInputFile
            // 
            chkSendInputFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            chkSendInputFile.Checked = true;
            chkSendInputFile.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSendInputFile.CheckValue = "Y";
            chkSendInputFile.Location = new System.Drawing.Point(215, 42);
            chkSendInputFile.Name = "chkSendInputFile";
            chkSendInputFile.Size = new System.Drawing.Size(216, 23);
            chkSendInputFile.TabIndex = 7;
            chkSendInputFile.Text = "Include source file which caused the error.";
            // 
            // btnSend
            // 
            btnSend.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnSend.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            btnSend.Location = new System.Drawing.Point(217, 218);
            btnSend.Name = "btnSend";
            btnSend.Size = new System.Drawing.Size(79, 24);
            btnSend.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            btnSend.TabIndex = 9;
            btnSend.Text = "Send";
            btnSend.Click += new System.EventHandler(BtnSend_Click);
            // 
            // lblEmailAddress
            // 
            lblEmailAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblEmailAddress.Location = new System.Drawing.Point(6, 183);
            lblEmailAddress.Name = "lblEmailAddress";
            lblEmailAddress.Size = new System.Drawing.Size(219, 44);
            lblEmailAddress.TabIndex = 19;
            lblEmailAddress.Text = (string)resources.GetObject("lblEmailAddress.Text");
            lblEmailAddress.WordWrap = true;
            // 
            // txtDescription
            // 
            txtDescription.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            txtDescription.Border.Class = "TextBoxBorder";
            txtDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            txtDescription.ForeColor = System.Drawing.Color.Black;
            txtDescription.Location = new System.Drawing.Point(166, 233);
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new System.Drawing.Size(222, 41);
            txtDescription.TabIndex = 8;
            txtDescription.Text = "";
            toolTip1.SetToolTip(txtDescription, "Description about this error message.");
            txtDescription.WatermarkText = "Please describe what you did in case of this error.";
            // 
            // txtEmailTo
            // 
            txtEmailTo.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            txtEmailTo.Border.Class = "TextBoxBorder";
            txtEmailTo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            txtEmailTo.ForeColor = System.Drawing.Color.Black;
            txtEmailTo.Location = new System.Drawing.Point(166, 235);
            txtEmailTo.Name = "txtEmailTo";
            txtEmailTo.Size = new System.Drawing.Size(222, 41);
            txtEmailTo.TabIndex = 9;
            toolTip1.SetToolTip(txtEmailTo, "Your name and/or email address.");
            txtEmailTo.WatermarkText = "Your name and/or email address";
            txtEmailTo.Validating += new System.ComponentModel.CancelEventHandler(txtEmailTo_Validating);
            // 
            // requiredFieldValidator1
            // 
            requiredFieldValidator1.ErrorMessage = "This field is required.";
            requiredFieldValidator1.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            // 
            // regularExpressionValidator1
            // 
            regularExpressionValidator1.ErrorMessage = "This field is required.";
            regularExpressionValidator1.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            // 
            // labelX1
            // 
            labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX1.Location = new System.Drawing.Point(6, 227);
            labelX1.Name = "labelX1";
            labelX1.Size = new System.Drawing.Size(110, 23);
            labelX1.TabIndex = 70;
            labelX1.Text = "Description";
            // 
            // labelX2
            // 
            labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX2.Location = new System.Drawing.Point(6, 121);
            labelX2.Name = "labelX2";
            labelX2.Size = new System.Drawing.Size(79, 23);
            labelX2.TabIndex = 85;
            labelX2.Text = "Details";
            // 
            // tbInfo
            // 
            tbInfo.Location = new System.Drawing.Point(6, 37);
            tbInfo.Name = "tbInfo";
            tbInfo.Size = new System.Drawing.Size(224, 225);
            tbInfo.TabIndex = 28;
            // 
            // ReportErrorForm
            // 
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(207, 76);
            Controls.Add(labelX2);
            Controls.Add(labelX1);
            Controls.Add(tbInfo);
            Controls.Add(txtEmailTo);
            Controls.Add(txtDescription);
            Controls.Add(lblEmailAddress);
            Controls.Add(btnSend);
            Controls.Add(chkSendInputFile);
            Controls.Add(chkSendTemplateFile);
            Controls.Add(btnCancel);
            Controls.Add(btnSendDetails);
            Controls.Add(btnContinue);
            Controls.Add(btnExit);
            Controls.Add(label1);
            DoubleBuffered = true;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ReportErrorForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Report Error";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(ReportErrorForm_FormClosing);
            Load += new System.EventHandler(ReportErrorForm_Load);
            ((System.ComponentModel.ISupportInitialize)(tbInfo)).EndInit();
            ResumeLayout(false);

		}

		/// <summary>
		/// The label is filled from this value only in Load, so setting it after the form has
		/// loaded does not change what is shown.
		/// </summary>
		public string ErrorMessage
		{
			get{return m_ErrorMessage;}
			set{
				   m_ErrorMessage=value;
			   }

		}

		/// <summary>
		/// Replaces the designer text "Error" in label1 with the stored message.
		/// </summary>
		private void ReportErrorForm_Load(object sender, EventArgs e)
		{
		   label1.Text=m_ErrorMessage;
			this.Refresh();
		}

		/// <summary>
		/// Blocks in ShowDialog until the form closes. Each call appends another info block and
		/// moves the email label up another 41 pixels, so it is meant to be called once per
		/// instance. The exception and the folder listing are added only when the exception text is
		/// non-blank.
		/// </summary>
		public void ShowAsSupportDialog()
		{
			this.Text = "Report Error";
			string otherReportInfo=ContactSupportForm.GetDiagnosticsInfo()+System.Environment.NewLine;
			if(m_FullException.Trim().Length>0)
			{
				otherReportInfo=otherReportInfo + "Error : "+m_FullException+System.Environment.NewLine;
				otherReportInfo=otherReportInfo + GetWCDirFilesListWithCRC(System.Windows.Forms.Application.ExecutablePath);
			}

			tbInfo.Text=tbInfo.Text + "***************** OTHER INFO ******************"+otherReportInfo;
			tbInfo.Focus();
			
			//get name and email that typed by user before
			if(Properties.Settings.Default.ErrorReportingEmail.Trim().Length>0)
			   txtEmailTo.Text=Properties.Settings.Default.ErrorReportingEmail;			
			else
			{
				txtEmailTo.Text=AppSettings.GetString(SettingKeys.ean);
				if(txtEmailTo.Text=="[System32]")
					txtEmailTo.Text="";
			}
		   
			this.Height=282;
			this.btnSendDetails.Visible=false;
			
			this.btnCancel.Visible=false;
			this.btnContinue.Visible=false;
			this.btnExit.Visible=false;

			lblEmailAddress.Location=new Point(lblEmailAddress.Location.X,lblEmailAddress.Location.Y-41);
			this.ShowDialog();
		}

		/// <summary>
		/// Unlike ShowAsSupportDialog, this always adds the exception and folder listing and does
		/// not close the form; every click appends a further copy of the block.
		/// </summary>
		private void BtnExit_Click(object sender, EventArgs e)
		{
			string otherReportInfo=ContactSupportForm.GetDiagnosticsInfo()+System.Environment.NewLine;
			otherReportInfo=otherReportInfo + "Error : "+m_FullException+System.Environment.NewLine;
				
			otherReportInfo=otherReportInfo + GetWCDirFilesListWithCRC(System.Windows.Forms.Application.ExecutablePath);

			tbInfo.Text=tbInfo.Text + "***************** OTHER INFO ******************"+otherReportInfo;
			tbInfo.Focus();
			
			//get name and email that typed by user before
			if(Properties.Settings.Default.ErrorReportingEmail.Trim().Length>0)
			   txtEmailTo.Text=Properties.Settings.Default.ErrorReportingEmail;
		   
			this.Height=282;
		}

		/// <summary>
		/// Lists only the top-level files of the executable's folder, one line each with name,
		/// creation time, size and hash. Each hash byte becomes two lowercase hex digits, so bytes
		/// 0x0A and 0xFF give "0aff". A file that cannot be opened or hashed is skipped silently,
		/// but a failure of Directory.GetFiles itself propagates to the caller.
		/// </summary>
		public string GetWCDirFilesListWithCRC(string wcFullExePath)
		{
			string dirContent="";
			string wcDir=Path.GetDirectoryName(wcFullExePath);
			string[]files=System.IO.Directory.GetFiles(wcDir);
			dirContent=System.Environment.NewLine+wcFullExePath+System.Environment.NewLine;
				
			foreach(string file in files)
			{
				try
				{
					System.IO.FileInfo fInfo=new System.IO.FileInfo(file);
					Crc32Algorithm crc = new Crc32Algorithm();
					string result = String.Empty;
					using (System.IO.FileStream fs = fInfo.OpenRead())
					{
						byte[] fileData = crc.ComputeHash(fs);
						for(int i=0; i<fileData.Length; i++) 
						{
							byte data = fileData[i];
							result += data.ToString("x2").ToLower();
						}
					}
				 
					dirContent=dirContent+
						fInfo.Name + 
						", CreatedDate="+ fInfo.CreationTime.ToString()+
						", Size="+fInfo.Length.ToString()+
						", MD5="+result
						+System.Environment.NewLine;
				}
				catch(Exception)
				{
					
				}
			}

			return dirContent;
		}

		/// <summary>
		/// Each name gets Depth*2 leading spaces from PadLeft, so a depth-1 entry starts with two
		/// spaces; entries are joined with no separator between them.
		/// </summary>
		public static string GetReferencedAssembliesAsText(string targetAssemblyPath)
		{
			string result="";

			ArrayList assemblyReferences=StoreAssemblyReferenceInfo(targetAssemblyPath);
        
			for (int i=0;i<assemblyReferences.Count; i++)
			{
				ReportErrorForm.AssemblyNode node=(ReportErrorForm.AssemblyNode)assemblyReferences[i];
				result=result+node.DisplayText.PadLeft(node.DisplayText.Length+node.Depth*2);
				
			}

			return result;
			
		}

		/// <summary>
		/// Runs a depth-first walk with an explicit stack. References are pushed in reverse so that
		/// they pop in declared order, and referencedAssemblies stops any name from being queued
		/// twice. Load failures are not caught and propagate.
		/// </summary>
		public static ArrayList StoreAssemblyReferenceInfo(string targetAssemblyPath)
		{
			ArrayList listOfFs=new ArrayList();
			ArrayList referencedAssemblies=new ArrayList();
			Stack studyStack=new Stack();
			int indentLevelFactor=0;

			ReportErrorForm.AssemblyNode f=null;
			Assembly targetAssembly= Assembly.LoadFrom(targetAssemblyPath);
			f = new ReportErrorForm.AssemblyNode(targetAssembly.ToString(),indentLevelFactor);
			listOfFs.Add(f);
			AssemblyName[]assemblyNames = targetAssembly.GetReferencedAssemblies();
			indentLevelFactor++;
			// Direct references get depth 1 while the root stays at 0.
			for (int i=assemblyNames.Length-1;i>=0; i--)
			{
				referencedAssemblies.Add(assemblyNames[i].ToString());
				f = new ReportErrorForm.AssemblyNode(assemblyNames[i].ToString(),indentLevelFactor);
				
				studyStack.Push(f);
			}

			while (studyStack.Count>0)
			{
                
				f=(ReportErrorForm.AssemblyNode)studyStack.Pop();
				listOfFs.Add(f);
                
				// The counter rises once per popped node, not per tree level: the first popped
				// child sets it to 2, so its new references get 2, and the next pop makes it 3.
				indentLevelFactor++;

				targetAssembly = Assembly.Load(f.DisplayText);
                
				assemblyNames = targetAssembly.GetReferencedAssemblies();
				for (int i=assemblyNames.Length-1;i>=0; i--)
				{
					if (referencedAssemblies.Contains(assemblyNames[i].ToString())==false)
					{
						referencedAssemblies.Add(assemblyNames[i].ToString());
						ReportErrorForm.AssemblyNode referencedNode = new ReportErrorForm.AssemblyNode(assemblyNames[i].ToString(),indentLevelFactor);
						
						studyStack.Push(referencedNode);
					}
				}

				
			}

			return listOfFs;

		}

		/// <summary>
		/// Designer DialogResult is OK, so a modal caller sees OK.
		/// </summary>
		private void BtnContinue_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Shows the raw exception text only; nothing is appended to the editor.
		/// </summary>
		private void BtnSendDetails_Click(object sender, System.EventArgs e)
		{
			DevComponents.DotNetBar.MessageBoxEx.Show(m_FullException,"Error Details");
		}

		/// <summary>
		/// Ends the whole application rather than only this dialog, even though the designer gives
		/// the button DialogResult Abort.
		/// </summary>
		private void BtnCancel_Click(object sender, System.EventArgs e)
		{
            Application.Exit();
		}

		/// <summary>
		/// For unchecked files, null bytes and empty names go to ReportError. Files are read before
		/// the contact check, so a missing path makes ReadAllBytes throw before that check runs.
		/// </summary>
		private void BtnSend_Click(object sender, System.EventArgs e)
		{
			string templateFileName=string.Empty;
			string inputFileName=string.Empty;

			byte[] templateFileBin=null;
			if(chkSendTemplateFile.Checked==true)
			{
				templateFileBin=System.IO.File.ReadAllBytes(m_templateFileName);
				templateFileName=Path.GetFileName(m_templateFileName);
			}

			byte[] inputFileBin=null;
			if(chkSendInputFile.Checked==true)
			{
				inputFileBin=System.IO.File.ReadAllBytes(m_inputDocFileName);
				inputFileName=Path.GetFileName(m_inputDocFileName);
			}


			if (this.txtEmailTo.Text.Trim().Length==0)
			{
				DevComponents.DotNetBar.MessageBoxEx.Show("Please tell us your name and/or email address, so we can communicate with you.",MessageCaptions.DefaultValue);
				this.txtEmailTo.Focus();
				return;
			}

			WCWebService.DCPWebServiceWrapper wsClient=new WCWebService.DCPWebServiceWrapper();

			string retResult;
			retResult=wsClient.ReportError(this.tbInfo.Text,this.txtEmailTo.Text,this.txtDescription.Text,templateFileName,templateFileBin,inputFileName,inputFileBin);

			// An empty result means success; the contact is then saved so a later
			// ShowAsSupportDialog pre-fills it. Any other result is shown as the reason, and the
			// form stays open so the user can retry.
			if(retResult==string.Empty)
			{
				Properties.Settings.Default.ErrorReportingEmail=txtEmailTo.Text;
				Properties.Settings.Default.Save();


				DevComponents.DotNetBar.MessageBoxEx.Show("Report was sent to developer successfully",MessageCaptions.DefaultValue);
				this.Close();
			}
			else
			{
				DevComponents.DotNetBar.MessageBoxEx.Show("Sorry,could not report your error,try again later,thanks,\r\nMore information : "+retResult,MessageCaptions.DefaultValue);
			}
			

		}

		private void txtEmailTo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Regex emailPattern=new Regex(@"\w{1,}@[\w-]{1,}\.\w{1,}");

			// Only text with an @ is checked as an email; a name alone passes, and the send handler
			// rejects empty input.
			if (this.txtEmailTo.Text.Contains("@"))
			{
				if (emailPattern.IsMatch(txtEmailTo.Text)==false)
				{
                    MessageBox.Show("Invalid email format, must be of form : 'name@domain.suffix' ","Invalid Email Address   ",MessageBoxButtons.OK,MessageBoxIcon.Error);
					this.txtEmailTo.SelectAll();
					e.Cancel=true;
				}
			}
		}

		private void ReportErrorForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}
		

		/// <summary>
		/// Holds a full assembly name and its indent depth as filled in by
		/// StoreAssemblyReferenceInfo.
		/// </summary>
		internal class AssemblyNode
		{
			public string DisplayText;
			public int Depth;
			public AssemblyNode(string assemblyName,int indentLevel)
			{
				this.DisplayText=assemblyName;
				this.Depth=indentLevel;
			}
		}
	}
}
