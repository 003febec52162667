/*
 * User control that groups a read-only address box, a browse button, an info label and a status
 * panel that starts hidden; the controls are created in the designer partial. Read-only properties
 * expose each control, and their attributes let a form designer edit the controls' own properties
 * and serialize them as content.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using JALVATRA.RadioTools.Utilities;
using Telerik.WinControls.UI;

[Designer("RadioAdmin.Controls.EthRIMgmtControlDesigner", typeof(IDesigner))]
public sealed partial class EthRiManagementControl : UserControl
{
    public EthRiManagementControl()
    {
        // Must run first: it creates every control the properties return, so they would be null
        // without it.
        this.InitializeComponent();
    }

    #region public properties

    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [SettingsBindable(true)]
    public RadTextBox AddressTextBox
    {
        get { return this.AddressBox; }
    }

    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [SettingsBindable(true)]
    public StatusPanel2 StatusPanel
    {
        get { return this.statusPanel; }
    }

    [Browsable(true)]
    [SettingsBindable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public Button BrowseButtonControl
    {
        get { return this.BrowseButton; }
    }

    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [SettingsBindable(true)]
    public RadLabel InfoLabel
    {
        get { return this.infoLabel; }
    }
    #endregion
}
