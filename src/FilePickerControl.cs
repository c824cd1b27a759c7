/*
 * Entry control for a single source file: a text box with file-system autocomplete, and a browse
 * button that opens a file dialog. Its Values hold the path under SOURCE, which OleDbProvider
 * reads. TryValidate checks that a path is given and that it names an existing file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public sealed class FilePickerControl : UserControl, IEntryHandler {
	private System.ComponentModel.IContainer components;
	private Label FL_SourceLabel;
	private Button FL_Browse;
	private TextBox FL_Source;
	private OpenFileDialog FL_FileDialog;
	public FilePickerControl() {
		InitializeComponent();
	}
	private void FilePickerControl_Load(object sender, EventArgs e) {}
	public ValueMap Values {
		get {
			ValueMap returnValue = new ValueMap();
			returnValue["SOURCE"] = FL_Source.Text;
			return returnValue;
		}
		// A map without SOURCE leaves the current text as it is.
		set {
			if (value.ContainsKey("SOURCE"))
				FL_Source.Text = value["SOURCE"];
		}
	}
	public OperationStatus Kind {
		get {
			return OperationStatus.FILE;
		}
	}
	public bool TryValidate(ref List<string> ValidationErrors) {
		bool returnValue = true;
		if (string.IsNullOrEmpty(FL_Source.Text)) {
			ValidationErrors.Add("Source File is mandatory");
			returnValue = false;
		} else if (!System.IO.File.Exists(FL_Source.Text)) {
			ValidationErrors.Add("Source File does not exist");
			returnValue = false;
		}
		return returnValue;
	}
	private void FL_Browse_Click(object sender, EventArgs e) {
		FL_FileDialog.FileName = FL_Source.Text;
		FL_FileDialog.Filter = "Text Files (*.txt)|*.txt";
		FL_FileDialog.FilterIndex = 0;
		FL_FileDialog.CheckFileExists = true;
		FL_FileDialog.Title = "Select a source file";
		// Cancelling the dialog keeps the typed path.
		if (FL_FileDialog.ShowDialog(this) == DialogResult.OK)
			FL_Source.Text = FL_FileDialog.FileName;
	}
	protected override void Dispose(bool disposing) {
		if (disposing && components != null)
			components.Dispose();
		base.Dispose(disposing);
	}
	private void InitializeComponent() {
		FL_SourceLabel = new Label();
		FL_Browse = new Button();
		FL_Source = new TextBox();
		FL_FileDialog = new OpenFileDialog();
		this.SuspendLayout();
		FL_SourceLabel.AutoSize = true;
		FL_SourceLabel.Location = new System.Drawing.Point(3, 0);
		FL_SourceLabel.Name = StringResolver.ResolveString(937068764);
		FL_SourceLabel.Size = new System.Drawing.Size(55, 13);
		FL_SourceLabel.TabIndex = 1;
		FL_SourceLabel.Text = StringResolver.ResolveString(937068745);
		FL_Browse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		FL_Browse.Location = new System.Drawing.Point(346, 14);
		FL_Browse.Name = StringResolver.ResolveString(937068794);
		FL_Browse.Size = new System.Drawing.Size(28, 23);
		FL_Browse.TabIndex = 2;
		FL_Browse.Text = StringResolver.ResolveString(937068778);
		FL_Browse.UseVisualStyleBackColor = true;
		FL_Browse.Click += new EventHandler(FL_Browse_Click);
		FL_Source.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		FL_Source.AutoCompleteMode = AutoCompleteMode.Suggest;
		FL_Source.AutoCompleteSource = AutoCompleteSource.FileSystem;
		FL_Source.Location = new System.Drawing.Point(3, 16);
		FL_Source.Name = StringResolver.ResolveString(937069332);
		FL_Source.Size = new System.Drawing.Size(337, 20);
		FL_Source.TabIndex = 3;
		FL_FileDialog.FileName = StringResolver.ResolveString(937069318);
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.Controls.Add(FL_Source);
		this.Controls.Add(FL_Browse);
		this.Controls.Add(FL_SourceLabel);
		this.Name = StringResolver.ResolveString(937069372);
		this.Size = new System.Drawing.Size(377, 112);
		this.Load += new EventHandler(FilePickerControl_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
