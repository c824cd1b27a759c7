/*
 * Shows an About dialog for the application. When the form loads, its caption and two labels are
 * rebuilt from AssemblyInfo.AppIdentity values joined with resolved strings, replacing the
 * designer text. Ok closes the form, and Website passes a resolved target to Launcher.OpenTarget.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class AboutForm : Form
{
    /// <summary>
    /// Initializes a new instance of the AboutForm class.
    /// </summary>
    public AboutForm()
    {
        // Builds the controls and hooks Load to AboutForm_Load, so the labels are filled just
        // before the form is first shown.
        this.InitializeComponent();
    }

    private void AboutForm_Load(object sender, EventArgs e)
    {
        this.Text = StringResolver.ResolveString(937071662) + AssemblyInfo.AppIdentity.GetProduct();
        this.labelProductName.Text = AssemblyInfo.AppIdentity.GetProduct() + StringResolver.ResolveString(937071707) + AssemblyInfo.AppIdentity.GetVersion();
        this.labelCopyright.Text = AssemblyInfo.AppIdentity.GetCopyright() + StringResolver.ResolveString(937071683) + AssemblyInfo.AppIdentity.GetCompany();
    }

    private void buttonOk_Click(object sender, EventArgs e)
    {
        // buttonOk is also the form's AcceptButton and CancelButton, so Enter and Esc run this
        // same close path.
        this.Close();
    }

    private void buttonWebsite_Click(object sender, EventArgs e)
    {
        Launcher.OpenTarget(StringResolver.ResolveString(937071693));
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
        label1 = new System.Windows.Forms.Label();
        buttonOk = new System.Windows.Forms.Button();
        labelProductName = new System.Windows.Forms.Label();
        labelCopyright = new System.Windows.Forms.Label();
        buttonWebsite = new System.Windows.Forms.Button();
        SuspendLayout();
        // 
        // label1
        // 
        label1.Location = new System.Drawing.Point(12, 55);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(336, 61);
        label1.TabIndex = 2;
        label1.Text = "NAV Finder is a tool to search for codeunit, page, report or table using a hotkey or from the Windows notification area. Happy NAV'ing!";
        // 
        // buttonOk
        // 
        buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        buttonOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonOk.Location = new System.Drawing.Point(273, 132);
        buttonOk.Name = "buttonOk";
        buttonOk.Size = new System.Drawing.Size(75, 23);
        buttonOk.TabIndex = 4;
        buttonOk.Text = "&Ok";
        buttonOk.UseVisualStyleBackColor = true;
        buttonOk.Click += new System.EventHandler(buttonOk_Click);
        // 
        // labelProductName
        // 
        labelProductName.AutoSize = true;
        labelProductName.Location = new System.Drawing.Point(12, 9);
        labelProductName.Name = "labelProductName";
        labelProductName.Size = new System.Drawing.Size(131, 13);
        labelProductName.TabIndex = 0;
        labelProductName.Text = "NavFinder.exe - Version";
        // 
        // labelCopyright
        // 
        labelCopyright.AutoSize = true;
        labelCopyright.Location = new System.Drawing.Point(12, 22);
        labelCopyright.Name = "labelCopyright";
        labelCopyright.Size = new System.Drawing.Size(51, 13);
        labelCopyright.TabIndex = 1;
        labelCopyright.Text = "Copyright";
        // 
        // buttonWebsite
        // 
        buttonWebsite.Location = new System.Drawing.Point(192, 132);
        buttonWebsite.Name = "buttonWebsite";
        buttonWebsite.Size = new System.Drawing.Size(75, 23);
        buttonWebsite.TabIndex = 3;
        buttonWebsite.Text = "&Website";
        buttonWebsite.UseVisualStyleBackColor = true;
        buttonWebsite.Click += new System.EventHandler(buttonWebsite_Click);
        // 
        // AboutForm
        // 
        AcceptButton = buttonOk;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        CancelButton = buttonOk;
        ClientSize = new System.Drawing.Size(360, 169);
        Controls.Add(buttonWebsite);
        Controls.Add(labelCopyright);
        Controls.Add(labelProductName);
        Controls.Add(buttonOk);
        Controls.Add(label1);
        Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("$this.Icon")));
        Name = "FormHotkey";
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "NavFinder - About";
        Load += new System.EventHandler(AboutForm_Load);
        ResumeLayout(false);
        PerformLayout();

    }

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button buttonOk;
    private System.Windows.Forms.Label labelProductName;
    private System.Windows.Forms.Label labelCopyright;
    private System.Windows.Forms.Button buttonWebsite;
}
