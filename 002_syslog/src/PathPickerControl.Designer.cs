partial class PathPickerControl
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PathPickerControl));
        this.TopPanel = new Telerik.WinControls.UI.RadPanel();
        this.TopLabel = new Telerik.WinControls.UI.RadLabel();
        this.TopActionButton = new System.Windows.Forms.Button();
        this.BottomPanel = new Telerik.WinControls.UI.RadPanel();
        this.BottomActionButton = new System.Windows.Forms.Button();
        this.BottomTextBox = new Telerik.WinControls.UI.RadTextBox();
        this.BottomLabel = new Telerik.WinControls.UI.RadLabel();
        this.TopTextBox = new Telerik.WinControls.UI.RadTextBox();
        ((System.ComponentModel.ISupportInitialize)(this.TopPanel)).BeginInit();
        this.TopPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.TopLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.BottomPanel)).BeginInit();
        this.BottomPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.BottomTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.BottomLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.TopTextBox)).BeginInit();
        this.SuspendLayout();
        // 
        // TopPanel
        // 
        this.TopPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.TopPanel.Controls.Add(this.TopLabel);
        this.TopPanel.Controls.Add(this.TopActionButton);
        this.TopPanel.Controls.Add(this.BottomPanel);
        this.TopPanel.Controls.Add(this.TopTextBox);
        this.TopPanel.Location = new System.Drawing.Point(3, 2);
        this.TopPanel.Name = "TopPanel";
        this.TopPanel.Size = new System.Drawing.Size(346, 63);
        this.TopPanel.TabIndex = 27;
        this.TopPanel.GetChildAt(0).GetChildAt(1).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
        // 
        // TopLabel
        // 
        this.TopLabel.Location = new System.Drawing.Point(-4, 2);
        this.TopLabel.Name = "TopLabel";
        this.TopLabel.Size = new System.Drawing.Size(127, 18);
        this.TopLabel.TabIndex = 12;
        this.TopLabel.Text = "Hostname Management ";
        // 
        // TopActionButton
        // 
        this.TopActionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.TopActionButton.FlatAppearance.BorderSize = 0;
        this.TopActionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.TopActionButton.Image = ((System.Drawing.Image)(resources.GetObject("btnReset.Image")));
        this.TopActionButton.Location = new System.Drawing.Point(324, 0);
        this.TopActionButton.Name = "TopActionButton";
        this.TopActionButton.Size = new System.Drawing.Size(21, 21);
        this.TopActionButton.TabIndex = 236;
        this.TopActionButton.UseVisualStyleBackColor = true;
        // 
        // BottomPanel
        // 
        this.BottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.BottomPanel.Controls.Add(this.BottomActionButton);
        this.BottomPanel.Controls.Add(this.BottomTextBox);
        this.BottomPanel.Controls.Add(this.BottomLabel);
        this.BottomPanel.Location = new System.Drawing.Point(0, 25);
        this.BottomPanel.Name = "BottomPanel";
        this.BottomPanel.Size = new System.Drawing.Size(346, 27);
        this.BottomPanel.TabIndex = 27;
        this.BottomPanel.GetChildAt(0).GetChildAt(1).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
        // 
        // BottomActionButton
        // 
        this.BottomActionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.BottomActionButton.FlatAppearance.BorderSize = 0;
        this.BottomActionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.BottomActionButton.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
        this.BottomActionButton.Location = new System.Drawing.Point(324, 1);
        this.BottomActionButton.Name = "BottomActionButton";
        this.BottomActionButton.Size = new System.Drawing.Size(21, 21);
        this.BottomActionButton.TabIndex = 240;
        this.BottomActionButton.UseVisualStyleBackColor = true;
        // 
        // BottomTextBox
        // 
        this.BottomTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.BottomTextBox.Location = new System.Drawing.Point(155, 2);
        this.BottomTextBox.Name = "BottomTextBox";
        this.BottomTextBox.ReadOnly = true;
        this.BottomTextBox.Size = new System.Drawing.Size(168, 20);
        this.BottomTextBox.TabIndex = 14;
        // 
        // BottomLabel
        // 
        this.BottomLabel.Location = new System.Drawing.Point(-4, 3);
        this.BottomLabel.Name = "BottomLabel";
        this.BottomLabel.Size = new System.Drawing.Size(113, 18);
        this.BottomLabel.TabIndex = 13;
        this.BottomLabel.Text = "Hostname: ";
        // 
        // TopTextBox
        // 
        this.TopTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.TopTextBox.Location = new System.Drawing.Point(155, 0);
        this.TopTextBox.Name = "TopTextBox";
        this.TopTextBox.ReadOnly = true;
        this.TopTextBox.Size = new System.Drawing.Size(168, 20);
        this.TopTextBox.TabIndex = 13;
        // 
        // PathPickerControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.TopPanel);
        this.Name = "PathPickerControl";
        this.Size = new System.Drawing.Size(352, 70);
        ((System.ComponentModel.ISupportInitialize)(this.TopPanel)).EndInit();
        this.TopPanel.ResumeLayout(false);
        this.TopPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.TopLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.BottomPanel)).EndInit();
        this.BottomPanel.ResumeLayout(false);
        this.BottomPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.BottomTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.BottomLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.TopTextBox)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    internal Telerik.WinControls.UI.RadPanel TopPanel;
    public System.Windows.Forms.Button TopActionButton;
    internal Telerik.WinControls.UI.RadPanel BottomPanel;
    public System.Windows.Forms.Button BottomActionButton;
    private Telerik.WinControls.UI.RadLabel BottomLabel;
    private Telerik.WinControls.UI.RadLabel TopLabel;
    public Telerik.WinControls.UI.RadTextBox BottomTextBox;
    public Telerik.WinControls.UI.RadTextBox TopTextBox;
}
