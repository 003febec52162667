using System.Windows.Forms;
using Telerik.WinControls.UI;

public sealed partial class EthRiManagementControl
{
    private System.ComponentModel.IContainer components = null;
    private StatusPanel2 statusPanel;
    internal RadTextBox AddressBox;
    public Button BrowseButton;
    private RadLabel infoLabel;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.AddressBox = new RadTextBox();
        this.BrowseButton = new Button();
        this.infoLabel = new RadLabel();
        this.statusPanel = new StatusPanel2();
        ((System.ComponentModel.ISupportInitialize)(this.AddressBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.infoLabel)).BeginInit();
        this.SuspendLayout();
        // 
        // AddressBox
        // 
        this.AddressBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.AddressBox.Location = new System.Drawing.Point(158, 2);
        this.AddressBox.Name = StringTable.Get(-2109361646);
        this.AddressBox.ReadOnly = true;
        this.AddressBox.Size = new System.Drawing.Size(173, 20);
        this.AddressBox.TabIndex = 263;
        // 
        // BrowseButton
        // 
        this.BrowseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.BrowseButton.BackgroundImage = ImageResources.Browse;
        this.BrowseButton.BackgroundImageLayout = ImageLayout.Center;
        this.BrowseButton.FlatAppearance.BorderSize = 0;
        this.BrowseButton.FlatStyle = FlatStyle.Flat;
        this.BrowseButton.Location = new System.Drawing.Point(333, 1);
        this.BrowseButton.Name = StringTable.Get(-2109361661);
        this.BrowseButton.Size = new System.Drawing.Size(21, 21);
        this.BrowseButton.TabIndex = 261;
        this.BrowseButton.UseVisualStyleBackColor = true;
        // 
        // infoLabel
        // 
        this.infoLabel.Location = new System.Drawing.Point(2, 3);
        this.infoLabel.Name = StringTable.Get(-2109361545);
        this.infoLabel.Size = new System.Drawing.Size(87, 18);
        this.infoLabel.TabIndex = 265;
        this.infoLabel.Text = StringTable.Get(-2109361564);
        // 
        // statusPanel
        // 
        this.statusPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.statusPanel.Location = new System.Drawing.Point(149, 24);
        this.statusPanel.Name = StringTable.Get(-2109361571);
        this.statusPanel.Size = new System.Drawing.Size(182, 30);
        this.statusPanel.TabIndex = 264;
        this.statusPanel.Visible = false;
        // 
        // EthRiManagementControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.infoLabel);
        this.Controls.Add(this.statusPanel);
        this.Controls.Add(this.AddressBox);
        this.Controls.Add(this.BrowseButton);
        this.Name = StringTable.Get(-2109361486);
        this.Size = new System.Drawing.Size(357, 57);
        ((System.ComponentModel.ISupportInitialize)(this.AddressBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.infoLabel)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
