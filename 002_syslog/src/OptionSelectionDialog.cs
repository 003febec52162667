/*
 * Shows a modal picker whose drop-down is filled by a constructor with key/value pairs or plain
 * strings. The OK button stays disabled until an item is selected. OK and Cancel set the dialog
 * result, so the caller should check for OK before reading the selection properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

public sealed class OptionSelectionDialog : Telerik.WinControls.UI.RadForm
{

    #region Construction
    public OptionSelectionDialog()
    {
        InitializeComponent();
    }
    /// <summary>
    /// Each pair becomes an item showing Key as its text and carrying Value, which
    /// SelectedOptionValue returns.
    /// </summary>
    public OptionSelectionDialog(string title, string description, IEnumerable<KeyValuePair<String, Object>> options)
        : this()
    {
        this.Text = title;
        this.lblDescription.Text = description;
        foreach (KeyValuePair<String, Object> option in options)
        {
            this.cbOptions.Items.Add(new RadListDataItem(option.Key, option.Value));
        }
    }
    /// <summary>
    /// Strings are added directly, with no separate value.
    /// </summary>
    public OptionSelectionDialog(string title, string description, IEnumerable<String> options)
        : this()
    {
        this.Text = title;
        this.lblDescription.Text = description;
        foreach (String option in options)
        {
            this.cbOptions.Items.Add(option);
        }
    }
    #endregion

    #region Result Proerties
    public int SelectedOptionIndex
    {
        get
        {
            // Returns -1 while nothing is selected.
            return this.cbOptions.SelectedIndex;
        }
    }
    public Object SelectedOptionValue
    {
        get
        {
            Object result = this.cbOptions.SelectedValue;

            // If SelectedValue is null, the value stored on the selected item itself is returned
            // instead.
            if (result == null)
            {
                if (this.cbOptions.SelectedItem == null)
                {
                    return null;
                }

                result = this.cbOptions.SelectedItem.Value;
            }

            return result;
        }
    }
    public String SelectionOptionText
    {
        get
        {
            // Uses the control's selected text when it is not blank, otherwise the selected item's
            // Text.
            if (!String.IsNullOrWhiteSpace(this.cbOptions.SelectedText))
            {
                return this.cbOptions.SelectedText;
            }

            if (this.cbOptions.SelectedItem == null)
            {
                return null;
            }

            return this.cbOptions.SelectedItem.Text;
        }
    }
    #endregion

    #region UI Events
    private void cbOptions_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
    {
        // OK stays disabled at index -1, so an empty choice cannot be confirmed.
        this.btnOk.Enabled = this.cbOptions.SelectedIndex != -1;
    }
    #endregion

    #region Clean Up, UI Initialization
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
        this.cbOptions = new RadDropDownList();
        this.btnCancel = new RadButton();
        this.btnOk = new RadButton();
        this.lblDescription = new RadLabel();
        ((System.ComponentModel.ISupportInitialize)(this.cbOptions)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();

        // cbOptions
        this.cbOptions.DropDownStyle = RadDropDownStyle.DropDownList;
        this.cbOptions.Location = new System.Drawing.Point(28, 45);
        this.cbOptions.Name = "cbOptions";
        this.cbOptions.Size = new System.Drawing.Size(290, 20);
        this.cbOptions.TabIndex = 0;
        this.cbOptions.SelectedIndexChanged += new PositionChangedEventHandler(cbOptions_SelectedIndexChanged);

    
        // btnCancel
        this.btnCancel.DialogResult = DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(236, 79);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(82, 24);
        this.btnCancel.TabIndex = 1;
        this.btnCancel.Text = "Cancel";
        
        // btnOk
        this.btnOk.DialogResult = DialogResult.OK;
        this.btnOk.Enabled = false;
        this.btnOk.Location = new System.Drawing.Point(148, 79);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new System.Drawing.Size(82, 24);
        this.btnOk.TabIndex = 2;
        this.btnOk.Text = "OK";

        // lblDescription
        this.lblDescription.AutoSize = false;
        this.lblDescription.Location = new System.Drawing.Point(28, 7);
        this.lblDescription.Name = "lblDescription";
        this.lblDescription.Size = new System.Drawing.Size(290, 32);
        this.lblDescription.TabIndex = 3;
        this.lblDescription.Text = "Please select an option:";
        this.lblDescription.TextAlignment = ContentAlignment.BottomLeft;

        // OptionSelectionDialog
        this.AcceptButton = this.btnOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(349, 112);
        this.Controls.Add(this.lblDescription);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.cbOptions);
        this.Cursor = System.Windows.Forms.Cursors.Default;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "SelectListItemForm";
        this.RootElement.ApplyShapeToControl = true;
        this.ShowIcon = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Select Options";
        
        ((System.ComponentModel.ISupportInitialize)(this.cbOptions)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    private IContainer components;
    /// <summary>
    /// Holds the options; its selection enables btnOk and feeds every result property.
    /// </summary>
    private RadDropDownList cbOptions;
    private RadButton btnCancel;
    private RadButton btnOk;
    private RadLabel lblDescription;
    #endregion

}
