/*
 * A modal dialog lists the names of the files found directly in one folder that match a wildcard
 * mask, with no directory part, and returns the one the user picks. ChooseFile builds that list,
 * binds it to the list control, preselects the caller's current value and shows the form. OK
 * starts disabled, and the selection handler enables it only while a row is selected. On OK the
 * ref argument receives the chosen name and the method returns true; on Cancel the argument is
 * left as it was and false is returned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.IO;

public sealed class ItemPickerForm : RadForm
{
    /// <summary>
    /// Container for designer components; Dispose releases it when it is non-null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private RadButton RadButtonCancel;
    private RadButton RadButtonOK;
    private RadListControl RadListControlSelect;
    private RadLabel RadLabelTitle;
    private RadLabel RadLabelExit;

    /// <summary>
    /// Constructor
    /// </summary>
    public ItemPickerForm()
    {
        InitializeComponent();
    }


    /// <summary>
    /// Show a selection
    /// </summary>
    /// <param name="fileDir"></param>
    /// <param name="fileMask"></param>
    /// <param name="info"></param>
    /// <param name="selectedItem"></param>
    /// <returns></returns>
    public static bool ChooseFile(string fileDir, string fileMask, string info, ref string selectedItem)
    {
        // get the list of file matching the mask
        System.Collections.Generic.List<String> list = new System.Collections.Generic.List<String>(
                                                                                                    System.Linq.Enumerable.Select(System.IO.Directory.EnumerateFiles(fileDir, fileMask,System.IO.SearchOption.TopDirectoryOnly), 
                                                                                                                              path => Path.GetFileName(path))
                                                                                                    );

        ItemPickerForm f = new ItemPickerForm();

        // set the title
        if (info != null)
            f.RadLabelExit.Text = info;

        // but are there any files
        f.RadListControlSelect.DataSource = list;

        // look for the selected item
        for (int idx = 0; idx < list.Count; idx++)
        {
            // The match ignores case, so a current value of "Log.TXT" preselects "log.txt", and
            // only the first match is used; a null selectedItem matches no row, so nothing is
            // preselected.
            if (list[idx].Equals(selectedItem, System.StringComparison.OrdinalIgnoreCase))
            {
                f.RadListControlSelect.SelectedIndex = idx;
                break;
            }
        }

        // are we a go?
        if ( f.ShowDialog() ==DialogResult.OK)
        {
            // could the index be -1
            int selectedIndex = f.RadListControlSelect.SelectedIndex;
            // An index of -1 means no row is selected, so selectedItem becomes null even though
            // the method still reports OK.
            if( selectedIndex != -1)
                selectedItem = list[selectedIndex];
            else
                selectedItem = null;

            return true;
        }


        // no
        return false;
    }

    /// <summary>
    /// Leaves the explanatory label with its designer text because a null info skips the
    /// assignment.
    /// </summary>
    public static bool ChooseFile(string fileDir, string fileMask, ref string selectedItem)
    {
        return ChooseFile(fileDir, fileMask, (string) null, ref selectedItem);
    }

    /// <summary>
    /// Position is -1 when no row is selected, which keeps OK disabled so the dialog cannot be
    /// confirmed without a choice.
    /// </summary>
    private void RadListControlSelect_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
    {
        // if there are no selections, then turn off OK
        RadButtonOK.Enabled = (e.Position != -1);
    }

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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemPickerForm));
        this.RadButtonCancel = new RadButton();
        this.RadButtonOK = new RadButton();
        this.RadListControlSelect = new RadListControl();
        this.RadLabelTitle = new RadLabel();
        this.RadLabelExit = new RadLabel();
        ((System.ComponentModel.ISupportInitialize)(this.RadButtonCancel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.RadButtonOK)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.RadListControlSelect)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.RadLabelTitle)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.RadLabelExit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // RadButtonCancel
        // 
        this.RadButtonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.RadButtonCancel.DialogResult = DialogResult.Cancel;
        this.RadButtonCancel.Location = new Point(299, 269);
        this.RadButtonCancel.Name = "";
        this.RadButtonCancel.Size = new Size(91, 24);
        this.RadButtonCancel.TabIndex = 0;
        this.RadButtonCancel.Text = "";
        // 
        // RadButtonOK
        // 
        this.RadButtonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.RadButtonOK.DialogResult = DialogResult.OK;
        this.RadButtonOK.Enabled = false;
        this.RadButtonOK.Location = new Point(202, 269);
        this.RadButtonOK.Name = "";
        this.RadButtonOK.Size = new Size(91, 24);
        this.RadButtonOK.TabIndex = 1;
        this.RadButtonOK.Text = "";
        // 
        // RadListControlSelect
        // 
        this.RadListControlSelect.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
        | AnchorStyles.Left) 
        | AnchorStyles.Right)));
        this.RadListControlSelect.Location = new Point(12, 29);
        this.RadListControlSelect.Name = "";
        this.RadListControlSelect.Size = new Size(378, 181);
        this.RadListControlSelect.TabIndex = 2;
        this.RadListControlSelect.Text = "";
        this.RadListControlSelect.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.RadListControlSelect_SelectedIndexChanged);
        // 
        // RadLabelTitle
        // 
        this.RadLabelTitle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
        | AnchorStyles.Right)));
        this.RadLabelTitle.AutoSize = false;
        this.RadLabelTitle.Location = new Point(12, 3);
        this.RadLabelTitle.Name = "";
        this.RadLabelTitle.Size = new Size(378, 20);
        this.RadLabelTitle.TabIndex = 3;
        this.RadLabelTitle.Text = "";
        this.RadLabelTitle.TextAlignment = ContentAlignment.BottomLeft;
        // 
        // RadLabelExit
        // 
        this.RadLabelExit.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
        | AnchorStyles.Right)));
        this.RadLabelExit.AutoSize = false;
        this.RadLabelExit.Location = new Point(12, 212);
        this.RadLabelExit.Name = "";
        this.RadLabelExit.Size = new Size(378, 51);
        this.RadLabelExit.TabIndex = 4;
        this.RadLabelExit.Text = "";
        this.RadLabelExit.TextAlignment = ContentAlignment.MiddleLeft;
        // 
        // ItemPickerForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(402, 295);
        this.Controls.Add(this.RadLabelExit);
        this.Controls.Add(this.RadLabelTitle);
        this.Controls.Add(this.RadListControlSelect);
        this.Controls.Add(this.RadButtonOK);
        this.Controls.Add(this.RadButtonCancel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Icon = ((Icon)(resources.GetObject("")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.MinimumSize = new Size(410, 325);
        this.Name = "";
        this.RootElement.ApplyShapeToControl = true;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "";
        ((System.ComponentModel.ISupportInitialize)(this.RadButtonCancel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.RadButtonOK)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.RadListControlSelect)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.RadLabelTitle)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.RadLabelExit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
    }
}
