/*
 * A filter dialog has rows that the caller adds at run time. Each AddFilter call appends a group
 * box holding an operator drop-down and a value control, and returns a 1-based index for that row.
 * ShowItems optionally reveals a column chooser. It has to be called before any AddFilter, because
 * each row's position is computed from showsRequirement at the time it is added. OK validates the
 * chosen column and every value, then sets DialogResult.OK to close the dialog. After that the
 * caller reads the choices back through GetSelectedItem, GetOperator and GetValueText.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Devices.v2;
using Telerik.WinControls;
using Telerik.WinControls.UI;

internal sealed class MetricFilterDialog : Form
{
    /// <summary>
    /// Set only by ShowItems. It makes ValidateInput demand a column and pushes new filter rows
    /// below the chooser.
    /// </summary>
    private bool showsRequirement;
    /// <summary>
    /// Keyed by the index AddFilter returns. Item1 is the operator list and Item2 is the value
    /// control, whose Tag holds its MetricValueType.
    /// </summary>
    private Dictionary<int, Tuple<RadDropDownList, Control>> filterControls;
    private System.ComponentModel.IContainer components;
    private RadButton cancelButton;
    private RadButton okButton;
    private RadGroupBox requirementGroupBox;
    private RadDropDownList customColumns;

    public MetricFilterDialog()
    {
        InitializeComponent();
         filterControls = new Dictionary<int, Tuple<RadDropDownList, Control>>();
    }

    /// <summary>
    /// Rows already added are not moved when the chooser becomes visible.
    /// </summary>
    public void ShowItems(IEnumerable<string> columnNames)
    {
        customColumns.Items.Clear();
        customColumns.Items.AddRange(columnNames);
        requirementGroupBox.Visible = true;
        showsRequirement = true;
    }

    private bool ValidateInput(out string errorMessage)
    {
        errorMessage = null;
        if (showsRequirement && customColumns.SelectedIndex == -1)
        {
            errorMessage = StringTable.bpv(-2109394197);
            return false;
        }

        // Stops at the first value that TryValidateMetricValue rejects and reports only that one.
        foreach (var element in filterControls)
        {
            var value = element.Value.Item2.Text;
            if (!DeviceMetricQuery.TryValidateMetricValue((MetricValueType)element.Value.Item2.Tag, value, out errorMessage))
            {
                // Parent is the row's group box, so the message is prefixed with the caption
                // passed to AddFilter.
                errorMessage = element.Value.Item2.Parent.Text + StringTable.bpv(-2109357854) +
                               errorMessage;
                return false;
            }
        }
        return true;
    }

    public string GetSelectedItem()
    {
        if (customColumns.SelectedItem != null)
        {
            return customColumns.SelectedItem.Text;
        }
        return null;
    }

    public Threshold.ComparisonOperator GetOperator(int index)
    {
        // Throws KeyNotFoundException for an index AddFilter never returned. SelectedItem is null
        // if the operator passed to AddFilter was not among those offered, and then this line
        // throws.
        return (Threshold.ComparisonOperator)filterControls[index].Item1.SelectedItem.Value;
    }

    public string GetValueText(int index)
    {
        return filterControls[index].Item2.Text;
    }

    public int AddFilter(string headerCaption, MetricValueType valueType, Threshold.ComparisonOperator comparisonOperator,
        string value, IEnumerable<string> options)
    {
        var groupBox = new RadGroupBox();
        groupBox.Text = headerCaption;
        const int groupBoxHeight = 80;
        // Rows are 80 high with 10 pixels between them. Without the chooser the first two rows sit
        // at 10 and 100; with it (Top 10, Height 64) they sit at 84 and 174.
        groupBox.Top = 10 + (filterControls.Count * (groupBoxHeight + 10)) + (showsRequirement ? requirementGroupBox.Top + requirementGroupBox.Height : 0);
        groupBox.Height = groupBoxHeight;
        groupBox.Left = 10;
        groupBox.Width = Width - 30;
        Controls.Add(groupBox);
        // The form grows with each row, and OK and Cancel are anchored bottom-right, so they stay
        // below the last row.
        Height = groupBox.Bottom + 70;

        var comboBox = new RadDropDownList();
        comboBox.DropDownStyle = RadDropDownStyle.DropDownList;
        comboBox.Top = 25;
        comboBox.Left = 15;
        comboBox.Width = 110;
        foreach (Threshold.ComparisonOperator element in DeviceMetricQuery.GetOperatorsByValueType()[valueType])
        {
            // Each item shows the enum name and carries the enum value, which GetOperator casts
            // back.
            comboBox.Items.Add(new RadListDataItem(Enum.GetName(typeof(Threshold.ComparisonOperator), element), element));
        }
        comboBox.SelectedItem = comboBox.Items.FirstOrDefault(item => (Threshold.ComparisonOperator)(item.Value) == comparisonOperator);
        groupBox.Controls.Add(comboBox);
        Control valueControl;

        if (options != null)
        {
            RadDropDownList dropDown = new RadDropDownList { DropDownStyle = RadDropDownStyle.DropDownList };
            dropDown.Items.AddRange(options);
            // A value not found in options leaves nothing selected.
            dropDown.SelectedItem = dropDown.Items.FirstOrDefault(item => item.Text == value);
            valueControl = dropDown;
        }
        else
        {
            valueControl = new RadTextBox();
            valueControl.Text = value;
        }

        valueControl.Top = 25;
        valueControl.Left = 135;
        valueControl.Width = groupBox.Width - 150;
        // ValidateInput reads this Tag to choose the validation rule for the row.
        valueControl.Tag = valueType;
        groupBox.Controls.Add(valueControl);

        var descriptionLabel = new Label();
        descriptionLabel.AutoSize = false;
        descriptionLabel.Left = 15;
        descriptionLabel.Top = valueControl.Bottom + 5;
        descriptionLabel.Width = groupBox.Width - 30;
        descriptionLabel.Height = 40;
        descriptionLabel.Text = DeviceMetricQuery.GetValueTypeHint(valueType);
        descriptionLabel.Font = new System.Drawing.Font(descriptionLabel.Font, System.Drawing.FontStyle.Italic);

        groupBox.Controls.Add(descriptionLabel);

        // Rows are never removed, so keys run 1..n and the returned count equals the key just
        // added.
        filterControls.Add(filterControls.Keys.Count() + 1, new Tuple<RadDropDownList, Control>(comboBox, valueControl));

        return filterControls.Keys.Count();
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        string errorMessage;
        if (ValidateInput(out errorMessage))
        {
            DialogResult = DialogResult.OK;
        }
        else
        {
            // DialogResult stays unset on failure, so the dialog remains open for correction.
            MessageBoxHelper.ShowMessage(errorMessage, StringTable.bpv(-2109394231));
        }
    }

    #region WindowsFormsDesigner Code

    /// <summary>
    /// Disposes resources used by the form.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent()
    {
        this.cancelButton = new RadButton();
        this.okButton = new RadButton();
        this.requirementGroupBox = new RadGroupBox();
        this.customColumns = new RadDropDownList();
        ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.requirementGroupBox)).BeginInit();
        this.requirementGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.customColumns)).BeginInit();
        this.SuspendLayout();
        //
        // cancelButton
        //
        this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(251, 91);
        this.cancelButton.Name = StringTable.bpv(-2109367750);
        this.cancelButton.Size = new System.Drawing.Size(86, 24);
        this.cancelButton.TabIndex = 3;
        this.cancelButton.Text = StringTable.bpv(-2109342184);
        //
        // okButton
        //
        this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.okButton.Location = new System.Drawing.Point(159, 91);
        this.okButton.Name = StringTable.bpv(-2109359592);
        this.okButton.Size = new System.Drawing.Size(86, 24);
        this.okButton.TabIndex = 2;
        this.okButton.Text = StringTable.bpv(-2109341747);
        this.okButton.Click += this.okButton_Click;
        //
        // requirementGroupBox
        //
        this.requirementGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.requirementGroupBox.Controls.Add(this.customColumns);
        this.requirementGroupBox.HeaderText = StringTable.bpv(-2109394636);
        this.requirementGroupBox.Location = new System.Drawing.Point(10, 10);
        this.requirementGroupBox.Name = StringTable.bpv(-2109394647);
        this.requirementGroupBox.Size = new System.Drawing.Size(326, 64);
        this.requirementGroupBox.TabIndex = 4;
        this.requirementGroupBox.Text = StringTable.bpv(-2109394636);
        this.requirementGroupBox.Visible = false;
        //
        // customColumns
        //
        this.customColumns.DropDownStyle = RadDropDownStyle.DropDownList;
        this.customColumns.Location = new System.Drawing.Point(15, 30);
        this.customColumns.Name = StringTable.bpv(-2109394662);
        this.customColumns.Size = new System.Drawing.Size(295, 20);
        this.customColumns.TabIndex = 0;
        //
        // MetricFilterDialog
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(349, 128);
        this.Controls.Add(this.requirementGroupBox);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.bpv(-2109394675);
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.bpv(-2109393681);
        ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.requirementGroupBox)).EndInit();
        this.requirementGroupBox.ResumeLayout(false);
        this.requirementGroupBox.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.customColumns)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion
}
