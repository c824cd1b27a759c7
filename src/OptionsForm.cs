/*
 * Options dialog laid out entirely by InitializeComponent: a tree of page names on the left, a
 * highlighted header strip, a content panel, and OK and Cancel buttons. The tree holds two
 * top-level nodes, the second with three children, and selection is routed to
 * treeView_AfterSelect.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class OptionsForm : Form
{
    // Fields
    private IContainer components;
    private TreeView treeView;
    private Panel contentPanel;
    private PictureBox headerPictureBox;
    private Label headerLabel;
    private Button cancelButton;
    private Button okButton;

    // Methods
    public OptionsForm()
    {
        this.InitializeComponent();
    }

    private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
    {
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode(StringResolver.ResolveString(937078175));
        System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode(StringResolver.ResolveString(937078157));
        System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode(StringResolver.ResolveString(937078206));
        System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode(StringResolver.ResolveString(937078185));
        System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode(StringResolver.ResolveString(937071628), new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode3,
            treeNode4});
        this.treeView = new System.Windows.Forms.TreeView();
        this.contentPanel = new System.Windows.Forms.Panel();
        this.headerPictureBox = new System.Windows.Forms.PictureBox();
        this.headerLabel = new System.Windows.Forms.Label();
        this.cancelButton = new System.Windows.Forms.Button();
        this.okButton = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
        this.SuspendLayout();
        // 
        // treeView
        // 
        this.treeView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.treeView.Location = new System.Drawing.Point(12, 12);
        this.treeView.Name = StringResolver.ResolveString(937078235);
        treeNode1.Name = StringResolver.ResolveString(937078219);
        treeNode1.Text = StringResolver.ResolveString(937078175);
        treeNode2.Name = StringResolver.ResolveString(937078263);
        treeNode2.Text = StringResolver.ResolveString(937078157);
        treeNode3.Name = StringResolver.ResolveString(937078243);
        treeNode3.Text = StringResolver.ResolveString(937078206);
        treeNode4.Name = StringResolver.ResolveString(937078255);
        treeNode4.Text = StringResolver.ResolveString(937078185);
        treeNode5.Name = StringResolver.ResolveString(937071628);
        treeNode5.Text = StringResolver.ResolveString(937071628);
        this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode5});
        this.treeView.ShowLines = false;
        this.treeView.Size = new System.Drawing.Size(139, 359);
        this.treeView.TabIndex = 0;
        this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
        // 
        // contentPanel
        // 
        this.contentPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.contentPanel.Location = new System.Drawing.Point(157, 47);
        this.contentPanel.Name = StringResolver.ResolveString(937077787);
        this.contentPanel.Size = new System.Drawing.Size(397, 323);
        this.contentPanel.TabIndex = 1;
        // 
        // headerPictureBox
        // 
        this.headerPictureBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.headerPictureBox.BackColor = System.Drawing.SystemColors.Highlight;
        this.headerPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.headerPictureBox.Location = new System.Drawing.Point(157, 12);
        this.headerPictureBox.Name = StringResolver.ResolveString(937073019);
        this.headerPictureBox.Size = new System.Drawing.Size(397, 29);
        this.headerPictureBox.TabIndex = 2;
        this.headerPictureBox.TabStop = false;
        // 
        // headerLabel
        // 
        this.headerLabel.AutoSize = true;
        this.headerLabel.BackColor = System.Drawing.SystemColors.Highlight;
        this.headerLabel.Font = new System.Drawing.Font(StringResolver.ResolveString(937077768), 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.headerLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
        this.headerLabel.Location = new System.Drawing.Point(166, 17);
        this.headerLabel.Name = StringResolver.ResolveString(937068764);
        this.headerLabel.Size = new System.Drawing.Size(185, 18);
        this.headerLabel.TabIndex = 3;
        this.headerLabel.Text = StringResolver.ResolveString(937077812);
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.cancelButton.Location = new System.Drawing.Point(477, 379);
        this.cancelButton.Name = StringResolver.ResolveString(937077843);
        this.cancelButton.Size = new System.Drawing.Size(77, 31);
        this.cancelButton.TabIndex = 4;
        this.cancelButton.Text = StringResolver.ResolveString(937073053);
        this.cancelButton.UseVisualStyleBackColor = true;
        // 
        // okButton
        // 
        this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.okButton.Location = new System.Drawing.Point(394, 379);
        this.okButton.Name = StringResolver.ResolveString(937077825);
        this.okButton.Size = new System.Drawing.Size(77, 31);
        this.okButton.TabIndex = 5;
        this.okButton.Text = StringResolver.ResolveString(937072429);
        this.okButton.UseVisualStyleBackColor = true;
        // 
        // OptionsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(566, 417);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.headerLabel);
        this.Controls.Add(this.headerPictureBox);
        this.Controls.Add(this.contentPanel);
        this.Controls.Add(this.treeView);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResolver.ResolveString(937077839);
        this.Text = StringResolver.ResolveString(937077857);
        ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
