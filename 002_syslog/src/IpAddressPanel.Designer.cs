using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

using JALVATRA.RadioTools.Utilities;

internal sealed class IpAddressPanel : ValueEditorBase{
    private System.ComponentModel.IContainer components;
    private Telerik.WinControls.UI.RadLabel radLabel1;
    private Telerik.WinControls.UI.RadLabel radLabel2;
    private Telerik.WinControls.UI.RadLabel radLabel3;
    private Telerik.WinControls.UI.RadMaskedEditBox rmebIP1;
    private Telerik.WinControls.UI.RadMaskedEditBox rmebIP3;
    private Telerik.WinControls.UI.RadMaskedEditBox rmebIP2;

    public IpAddressPanel(){
        InitializeComponent();
    }

    #region Getters Setter

    public string FirstIpAddress(){
        return (this.rmebIP1.Text ?? string.Empty).Replace(" ", string.Empty);
    }

    public void FirstIpAddress(string ip1){
        this.rmebIP1.Value = ip1;
    }

    public string SecondIpAddress(){
        return (this.rmebIP2.Text ?? string.Empty).Replace(" ", string.Empty);
    }

    public void SecondIpAddress(string ip2){
        this.rmebIP2.Value = ip2;
    }

    public string ThirdIpAddress(){
        return (this.rmebIP3.Text ?? string.Empty).Replace(" ", string.Empty);
    }

    public void ThirdIpAddress(string ip3){
        this.rmebIP3.Value = ip3;
    }

    #endregion
    #region Value editor

    public override void BindControl(MetricDefinition definition, string value){

        var ips = value.Split(',').Select(s => s.Trim()).Where(ss => ss.Length > 0).ToList();

        if (ips.Count > 0)
            this.FirstIpAddress(ips[0]);
        if (ips.Count > 1)
            this.SecondIpAddress(ips[1]);
        if (ips.Count > 2)
            this.ThirdIpAddress(ips[2]);

    }

    public override string GetControlValue() {
        return string.Join(",", this.FirstIpAddress(), this.SecondIpAddress(), this.ThirdIpAddress());
    }

    public override bool ValidateControl(out string err){
        err = null;
        if (!JALVATRA.RadioTools.Utilities.DataValidation.IsValidIP(this.FirstIpAddress())){
            err = "Unit IP1 invalid.";
        }

        if (err == null){
            if (!JALVATRA.RadioTools.Utilities.DataValidation.IsValidIP(this.SecondIpAddress())){
                err = "Unit IP2 invalid.";
            }
        }

        if (err == null)
        {
            if (!JALVATRA.RadioTools.Utilities.DataValidation.IsValidIP(this.ThirdIpAddress())){
                err = "Unit IP3 invalid.";
            }
        }

        return err == null;
    }
    #endregion

    protected override void Dispose(bool disposing){
        if (disposing && (components != null)){
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Component Designer generated code
    private void InitializeComponent(){
        this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
        this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
        this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
        this.rmebIP1 = new Telerik.WinControls.UI.RadMaskedEditBox();
        this.rmebIP2 = new Telerik.WinControls.UI.RadMaskedEditBox();
        this.rmebIP3 = new Telerik.WinControls.UI.RadMaskedEditBox();
        ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rmebIP1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rmebIP2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rmebIP3)).BeginInit();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.radLabel1.AutoSize = false;
        this.radLabel1.Location = new System.Drawing.Point(3, 4);
        this.radLabel1.Name = "label1";
        this.radLabel1.Size = new System.Drawing.Size(100, 18);
        this.radLabel1.TabIndex = 0;
        this.radLabel1.Text = "Unit IP 1:";
        this.radLabel1.TextAlignment=System.Drawing.ContentAlignment.MiddleRight;
        // 
        // radLabel2
        // 
        this.radLabel2.AutoSize = false;
        this.radLabel2.Location = new System.Drawing.Point(3, 28);
        this.radLabel2.Name = "radLabel2";
        this.radLabel2.Size = new System.Drawing.Size(100, 18);
        this.radLabel2.TabIndex = 2;
        this.radLabel2.Text = "Unit IP 2:";
        this.radLabel2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // radLabel3
        // 
        this.radLabel3.AutoSize = false;
        this.radLabel3.Location = new System.Drawing.Point(3, 52);
        this.radLabel3.Name = "radLabel3";
        this.radLabel3.Size = new System.Drawing.Size(100, 18);
        this.radLabel3.TabIndex = 2;
        this.radLabel3.Text = "Unit IP 3:";
        this.radLabel3.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // rmebIP1
        // 
        this.rmebIP1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.rmebIP1.Location = new System.Drawing.Point(109, 3);
        this.rmebIP1.MaskType = Telerik.WinControls.UI.MaskType.IP;
        this.rmebIP1.Name = "rmebIP1";
        this.rmebIP1.Size = new System.Drawing.Size(118, 20);
        this.rmebIP1.TabIndex = 4;
        this.rmebIP1.TabStop = false;
        this.rmebIP1.Text = "   .   .   .";
        this.rmebIP1.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
        // 
        // rmebIP2
        // 
        this.rmebIP2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.rmebIP2.Location = new System.Drawing.Point(109, 27);
        this.rmebIP2.MaskType = Telerik.WinControls.UI.MaskType.IP;
        this.rmebIP2.Name = "rmebIP2";
        this.rmebIP2.Size = new System.Drawing.Size(118, 20);
        this.rmebIP2.TabIndex = 5;
        this.rmebIP2.TabStop = false;
        this.rmebIP2.Text = "   .   .   .";
        this.rmebIP2.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
        // 
        // rmebIP3
        // 
        this.rmebIP3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.rmebIP3.Location = new System.Drawing.Point(109, 51);
        this.rmebIP3.MaskType = Telerik.WinControls.UI.MaskType.IP;
        this.rmebIP3.Name = "rmebIP3";
        this.rmebIP3.Size = new System.Drawing.Size(118, 20);
        this.rmebIP3.TabIndex = 6;
        this.rmebIP3.TabStop = false;
        this.rmebIP3.Text = "   .   .   .";
        this.rmebIP3.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
        // 
        // IpAddressPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.rmebIP3);
        this.Controls.Add(this.rmebIP2);
        this.Controls.Add(this.rmebIP1);
        this.Controls.Add(this.radLabel3);
        this.Controls.Add(this.radLabel2);
        this.Controls.Add(this.radLabel1);
        this.MinimumSize = new System.Drawing.Size(246, 80);
        this.Name = "LlIpUc";
        this.Size = new System.Drawing.Size(246, 80);
        ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rmebIP1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rmebIP2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rmebIP3)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
}
