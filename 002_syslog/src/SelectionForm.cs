/*
 * A fixed-size dialog that lets the user pick one entry from a drop-down list; OK and Cancel set
 * its DialogResult, and callers fill and read ProfileCombo.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed class SelectionForm : Form
{
    private IContainer components;
    private Button m_OkButton;
    private Button m_CancelBtn;
    private Label label1;
    internal ComboBox ProfileCombo;

    public SelectionForm()
    {
        InitializeComponent();
    }

    protected override void Dispose(Boolean disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.m_OkButton = new System.Windows.Forms.Button();
        this.m_CancelBtn = new System.Windows.Forms.Button();
        this.label1 = new System.Windows.Forms.Label();
        this.ProfileCombo = new System.Windows.Forms.ComboBox();
        this.SuspendLayout();
        // m_OkButton
        this.m_OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.m_OkButton.Location = new System.Drawing.Point(100, 84);
        this.m_OkButton.Name = "m_OkButton";
        this.m_OkButton.Size = new System.Drawing.Size(75, 23);
        this.m_OkButton.TabIndex = 0;
        this.m_OkButton.Text = "&OK";
        this.m_OkButton.UseVisualStyleBackColor = true;
        // m_CancelBtn
        this.m_CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.m_CancelBtn.Location = new System.Drawing.Point(181, 84);
        this.m_CancelBtn.Name = "m_CancelBtn";
        this.m_CancelBtn.Size = new System.Drawing.Size(75, 23);
        this.m_CancelBtn.TabIndex = 1;
        this.m_CancelBtn.Text = "&Cancelar";
        this.m_CancelBtn.UseVisualStyleBackColor = true;
        // label1
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 21);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(257, 13);
        this.label1.TabIndex = 2;
        this.label1.Text = "Escolha as configuração a serem usadas";
        // ProfileCombo
        this.ProfileCombo.DisplayMember = "Text";
        this.ProfileCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ProfileCombo.FormattingEnabled = true;
        this.ProfileCombo.Location = new System.Drawing.Point(83, 43);
        this.ProfileCombo.Name = "m_cbChannels";
        this.ProfileCombo.Size = new System.Drawing.Size(200, 21);
        this.ProfileCombo.TabIndex = 3;
        this.ProfileCombo.ValueMember = "Value";
        // SelectionForm
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(357, 119);
        this.Controls.Add(this.ProfileCombo);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.m_CancelBtn);
        this.Controls.Add(this.m_OkButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ZChannelSettingsForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Canal";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
