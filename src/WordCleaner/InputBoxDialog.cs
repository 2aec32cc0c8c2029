/*
 * A modal text prompt: the caller sets the prompt, caption and default text through the
 * constructor or properties before showing it, and the Load handler copies them into the controls.
 * OK or Enter stores the typed text in InputResponse, which ReturnString hands back. Cancel closes
 * without touching InputResponse, so it keeps its earlier value, which is empty unless set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WordCleaner;

public class InputBoxDialog : Office2007Form
{
	private ButtonX btnOK;

	private ButtonX btnCancel;

	private TextBox txtInput;

	private LabelX lblPrompt;

	private Container components = null;

	private string formCaption = string.Empty;

	private string formPrompt = string.Empty;

	private string inputResponse = string.Empty;

	private string defaultValue = string.Empty;

	public InputBoxDialog()
	{
		InitializeComponent();
	}

	public InputBoxDialog(string prompt, string title, string defaultValue)
	{
		InitializeComponent();
		formPrompt = prompt;
		formCaption = title;
		this.defaultValue = defaultValue;
	}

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

	private void InitializeComponent()
	{
		btnOK = new ButtonX();
		btnCancel = new ButtonX();
		txtInput = new TextBox();
		lblPrompt = new LabelX();
		SuspendLayout();
		btnOK.AccessibleRole = AccessibleRole.PushButton;
		btnOK.DialogResult = DialogResult.OK;
		btnOK.Location = new System.Drawing.Point(140, 100);
		btnOK.Name = "btnOK";
		btnOK.Size = new System.Drawing.Size(79, 24);
		btnOK.TabIndex = 1;
		btnOK.Text = "OK";
		btnOK.Click += btnOK_Click;
		btnCancel.AccessibleRole = AccessibleRole.PushButton;
		btnCancel.DialogResult = DialogResult.Cancel;
		btnCancel.Location = new System.Drawing.Point(226, 100);
		btnCancel.Name = "btnCancel";
		btnCancel.Size = new System.Drawing.Size(79, 24);
		btnCancel.TabIndex = 2;
		btnCancel.Text = "Cancel";
		btnCancel.Click += btnCancel_Click;
		txtInput.Location = new System.Drawing.Point(12, 66);
		txtInput.Name = "txtInput";
		txtInput.Size = new System.Drawing.Size(293, 20);
		txtInput.TabIndex = 0;
		txtInput.KeyUp += txtInput_KeyUp;
		lblPrompt.Location = new System.Drawing.Point(12, 12);
		lblPrompt.Name = "lblPrompt";
		lblPrompt.Size = new System.Drawing.Size(293, 48);
		lblPrompt.TabIndex = 3;
		base.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		base.ClientSize = new System.Drawing.Size(317, 136);
		base.Controls.Add(lblPrompt);
		base.Controls.Add(txtInput);
		base.Controls.Add(btnCancel);
		base.Controls.Add(btnOK);
		base.FormBorderStyle = FormBorderStyle.FixedDialog;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "dlgInputBox";
		base.StartPosition = FormStartPosition.CenterScreen;
		Text = "InputBox";
		base.Load += InputBoxDialog_Load;
		ResumeLayout(false);
		PerformLayout();
	}

	public string FormCaption
	{
		get
		{
			return formCaption;
		}
		set
		{
			formCaption = value;
		}
	}

	public string FormPrompt
	{
		get
		{
			return formPrompt;
		}
		set
		{
			formPrompt = value;
		}
	}

	public string InputResponse
	{
		get
		{
			return inputResponse;
		}
		set
		{
			inputResponse = value;
		}
	}

	public string DefaultValue
	{
		get
		{
			return defaultValue;
		}
		set
		{
			defaultValue = value;
		}
	}

	/// <summary>
	/// The stored values are read only here, so changing the properties after the form has loaded
	/// does not update the controls.
	/// </summary>
	private void InputBoxDialog_Load(object sender, EventArgs e)
	{
		txtInput.Text = defaultValue;
		lblPrompt.Text = formPrompt;
		Text = formCaption;
		// Selecting the whole default text lets the first keystroke replace it.
		txtInput.SelectionStart = 0;
		txtInput.SelectionLength = txtInput.Text.Length;
		txtInput.Focus();
	}

	private void btnOK_Click(object sender, EventArgs e)
	{
		InputResponse = txtInput.Text;
		Close();
	}

	private void btnCancel_Click(object sender, EventArgs e)
	{
		Close();
	}

	public string ReturnString()
	{
		return InputResponse;
	}

	private void txtInput_KeyUp(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			InputResponse = txtInput.Text;
			// Enter bypasses the OK button, whose DialogResult setting would otherwise supply OK,
			// so it is set here explicitly.
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
