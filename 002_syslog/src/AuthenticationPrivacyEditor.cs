/*
 * Shows a fixed-layout form with five inputs: a user name box, an authentication digest choice, an
 * authentication password, a privacy protocol choice and a privacy password. Each input has get
 * and set methods and enabled-state accessors. The constructor builds every child control through
 * InitWinFormControls, and each accessor relies on that having run. The digest and protocol
 * choices are translated between radio buttons and AuthenticationDigests or PrivacyProtocols
 * values, with the None button as the fallback in both directions. Enabling or disabling either
 * password box also switches its masking character.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.ComponentModel;
using JALVATRA.RadioTools.Common;

/// <summary>
/// Customized authentication and privacy control
/// </summary>
public sealed class AuthenticationPrivacyEditor : UserControl
{
    // FIELDS - CONTAINER
    private System.ComponentModel.IContainer components = null;

    // WINFORM CONTROLS
    private Telerik.WinControls.UI.RadLabel radLblPassword;
    /// <summary>
    /// Every user-name accessor reads or writes this box, not one of the password boxes.
    /// </summary>
    private Telerik.WinControls.UI.RadTextBox radTbPassword;
    private Telerik.WinControls.UI.RadLabel radLblPrivacyProtocol;
    /// <summary>
    /// Parent of the three privacy radio buttons; toggling its Enabled turns the whole protocol
    /// choice on or off at once.
    /// </summary>
    private Telerik.WinControls.UI.RadPanel radPanelPrivacy;
    private Telerik.WinControls.UI.RadRadioButton radRadioPrivacyAES128;
    private Telerik.WinControls.UI.RadRadioButton radRadioPrivacyDES56;
    private Telerik.WinControls.UI.RadRadioButton radRadioPrivacyNone;
    private Telerik.WinControls.UI.RadLabel radLblAuthenticationPassword;
    /// <summary>
    /// Starts masked at design time; SetPasswordEnabled later replaces its mask character.
    /// </summary>
    private Telerik.WinControls.UI.RadTextBox radTbAuthenticationPassword;
    private Telerik.WinControls.UI.RadLabel radLblAuthenticationDigest;
    /// <summary>
    /// Parent of the three digest radio buttons; SetAuthenticationDigestEnabled works on this panel
    /// rather than on the buttons.
    /// </summary>
    private Telerik.WinControls.UI.RadPanel radPanelAuthenticationDigest;
    private Telerik.WinControls.UI.RadRadioButton radRadioAuthenticationDigestMD5;
    private Telerik.WinControls.UI.RadRadioButton radRadioAuthenticationDigestSHA;
    private Telerik.WinControls.UI.RadRadioButton radRadioAuthenticationDigestNone;
    private Telerik.WinControls.UI.RadLabel radLblPrivacyPassword;
    /// <summary>
    /// Holds the privacy key that GetPrivacyKey and SetPrivacyKey read and write; it is masked like
    /// the authentication password.
    /// </summary>
    private Telerik.WinControls.UI.RadTextBox radTbPrivacyPassword;

    /// <summary>
    /// The public constructor
    /// </summary>
    public AuthenticationPrivacyEditor()
    {
        // Must run before any accessor is used, because every control field stays null until
        // InitWinFormControls creates it.
        this.InitWinFormControls();
    }

    /// <summary>
    /// The text of user name
    /// </summary>
    /// <returns>The text</returns>
    public string GetUserName()
    {
        // The user name is read from radTbPassword, the box next to the label captioned
        // "User Name".
        return this.radTbPassword.Text;
    }

    /// <summary>
    /// Set the text of user name
    /// </summary>
    /// <param name="text">The text</param>
    public void SetUserName(string text)
    {
        // Text is passed straight through with no validation; an empty string simply clears the
        // box.
        this.radTbPassword.Text = text;
    }

    /// <summary>
    /// Check if user name text box is enabled
    /// </summary>
    /// <returns>True if it's enabled, False otherwise </returns>
    public bool IsUserNameEnabled()
    {
        // WinForms reports Enabled as false when a parent is disabled, so this reflects the
        // effective state, not only this box's own flag.
        return this.radTbPassword.Enabled;
    }

    /// <summary>
    /// Set the user name text box as enabled
    /// </summary>
    /// <param name="enabled">True if it's to enable, False otherwise</param>
    public void SetUserNameEnabled(bool enabled)
    {
        // Unlike the password setters, this changes no mask, so the user name stays readable
        // whether the box is enabled or not.
        this.radTbPassword.Enabled = enabled;        // enabled
    }

    /// <summary>
    /// The text of authentication password
    /// </summary>
    /// <returns>The text</returns>
    public string GetPassword()
    {
        return this.radTbAuthenticationPassword.Text;
    }

    /// <summary>
    /// Set the text of authentication password
    /// </summary>
    /// <param name="text">The text</param>
    public void SetPassword(string text)
    {
        // Writing the text leaves the mask alone; whether it shows as dots, '*' or plain text
        // depends on the last SetPasswordEnabled call.
        this.radTbAuthenticationPassword.Text = text;
    }

    /// <summary>
    /// Check if authentication password text box is enabled
    /// </summary>
    /// <returns>True if it's enabled, False otherwise </returns>
    public bool IsPasswordEnabled()
    {
        return this.radTbAuthenticationPassword.Enabled;
    }

    /// <summary>
    /// Set the authentication password text box as enabled
    /// </summary>
    /// <param name="enabled">True if it's to enable, False otherwise</param>
    public void SetPasswordEnabled(bool enabled)
    {
        this.radTbAuthenticationPassword.Enabled = enabled;        // enabled
        // A disabled box gets '\0', so its stored text shows unmasked; the designer's '●' is only
        // in effect until the first call here.
        this.radTbAuthenticationPassword.PasswordChar = (enabled) ? '*' : '\0';       // hide password
    }

    /// <summary>
    /// The text of privacy key
    /// </summary>
    /// <returns>The text</returns>
    public string GetPrivacyKey()
    {
        // Returns whatever is in the box, whether or not the box is enabled or masked.
        return this.radTbPrivacyPassword.Text;
    }

    /// <summary>
    /// Set the text of privacy key
    /// </summary>
    /// <param name="text">The text</param>
    public void SetPrivacyKey(string text)
    {
        // The text is written as given; the mask shown depends on the last SetPrivacyKeyEnabled
        // call.
        this.radTbPrivacyPassword.Text = text;
    }

    /// <summary>
    /// Check if privacy key text box is enabled
    /// </summary>
    /// <returns>True if it's enabled, False otherwise </returns>
    public bool IsPrivacyKeyEnabled()
    {
        return this.radTbPrivacyPassword.Enabled;
    }

    /// <summary>
    /// Set the privacy key text box as enabled
    /// </summary>
    /// <param name="enabled">True if it's to enable, False otherwise</param>
    public void SetPrivacyKeyEnabled(bool enabled)
    {
        this.radTbPrivacyPassword.Enabled = enabled;        // enabled
        // Same pairing as SetPasswordEnabled: enabled means masked with '*', disabled means plain
        // text.
        this.radTbPrivacyPassword.PasswordChar = (enabled) ? '*' : '\0';       // hide password
    }

    /// <summary>
    /// Get the selected authentication digest
    /// </summary>
    /// <returns>The authentication digest</returns>
    public AuthenticationDigests GetAuthenticationDigest()
    {
        // SHA is tested before MD5, so if both were ever checked the result would be SHA1; the SHA
        // button maps to the SHA1 value.
        if (this.radRadioAuthenticationDigestSHA.CheckState == CheckState.Checked)
        {
            return AuthenticationDigests.SHA1;
        }
        else if (this.radRadioAuthenticationDigestMD5.CheckState == CheckState.Checked)
        {
            return AuthenticationDigests.MD5;
        }

        // Reached when neither SHA nor MD5 is checked, that is with None checked or with all three
        // buttons unchecked.
        return AuthenticationDigests.None;      // default
    }

    /// <summary>
    /// Set the authentication digest to specific type for change
    /// </summary>
    /// <param name="digest">The authentication digest to set</param>
    public void SetAuthenticationDigest(AuthenticationDigests digest)
    {
        // Only the matching button is set to Checked and no other button is cleared here, so
        // clearing the others relies on the buttons sharing one panel.
        switch (digest)
        {
            case AuthenticationDigests.MD5:
                this.radRadioAuthenticationDigestMD5.CheckState = CheckState.Checked;
                return;

            case AuthenticationDigests.SHA1:
                this.radRadioAuthenticationDigestSHA.CheckState = CheckState.Checked;
                return;

            // Catches None and any other value, so an unexpected digest falls back to the None
            // button; SetAuthenticationDigest(None) followed by GetAuthenticationDigest() returns
            // None.
            default:
                this.radRadioAuthenticationDigestNone.CheckState = CheckState.Checked;
                return;
        }
    }

    /// <summary>
    /// Check if authentication digest panel is enabled
    /// </summary>
    /// <returns>True if it's enabled, False otherwise </returns>
    public bool IsAuthenticationDigestEnabled()
    {
        // Reports the panel's state, not each button's; the buttons follow their parent panel.
        return this.radPanelAuthenticationDigest.Enabled;
    }

    /// <summary>
    /// Set the authentication digest panel as enabled
    /// </summary>
    /// <param name="enabled">True if it's to enable, False otherwise</param>
    public void SetAuthenticationDigestEnabled(bool enabled)
    {
        // Disabling the panel disables its buttons but leaves their CheckState alone, so
        // GetAuthenticationDigest still reports the last choice.
        this.radPanelAuthenticationDigest.Enabled = enabled;        // enabled
    }

    /// <summary>
    /// Get the selected privacy protocol
    /// </summary>
    /// <returns>The privacy protocol</returns>
    public PrivacyProtocols GetPrivacyProtocol()
    {
        // DES is tested before AES128; the DES56 button maps to PrivacyProtocols.DES.
        if (this.radRadioPrivacyDES56.CheckState == CheckState.Checked)
        {
            return PrivacyProtocols.DES;
        }
        else if (this.radRadioPrivacyAES128.CheckState == CheckState.Checked)
        {
            return PrivacyProtocols.AES128;
        }

        // Reached with None checked or with nothing checked in the privacy panel.
        return PrivacyProtocols.None;      // default
    }

    /// <summary>
    /// Set the privacy protocol to specific type for change
    /// </summary>
    /// <param name="protocol">The privacy protocol to set</param>
    public void SetPrivacyProtocol(PrivacyProtocols protocol)
    {
        // Mirrors SetAuthenticationDigest: only the target button is checked, and the others are
        // not cleared explicitly.
        switch (protocol)
        {
            case PrivacyProtocols.AES128:
                this.radRadioPrivacyAES128.CheckState = CheckState.Checked;
                return;

            case PrivacyProtocols.DES:
                this.radRadioPrivacyDES56.CheckState = CheckState.Checked;
                return;

            // Catches None and any other protocol value, so unknown input selects the None button.
            default:
                this.radRadioPrivacyNone.CheckState = CheckState.Checked;
                return;
        }
    }

    /// <summary>
    /// Check if privacy protocol panel is enabled
    /// </summary>
    /// <returns>True if it's enabled, False otherwise </returns>
    public bool IsPrivacyProtocolEnabled()
    {
        return this.radPanelPrivacy.Enabled;
    }

    /// <summary>
    /// Set the privacy protocol panel as enabled
    /// </summary>
    /// <param name="enabled">True if it's to enable, False otherwise</param>
    public void SetPrivacyProtocolEnabled(bool enabled)
    {
        // Disabling the panel keeps the current selection, so GetPrivacyProtocol still returns it
        // while the choice is greyed out.
        this.radPanelPrivacy.Enabled = enabled;        // enabled
    }

    // METHODS - COMPONENTS
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // The container is disposed only on an explicit Dispose with managed cleanup requested,
        // and only if one exists.
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        // The base call runs in every case and also disposes the child controls held in Controls.
        base.Dispose(disposing);
    }

    /// <summary>
    /// Initialize winform controls
    /// </summary>
    private void InitWinFormControls()
    {
        // Every control is created before any BeginInit, so no reference is null when its
        // properties are set below.
        this.radLblPassword = new Telerik.WinControls.UI.RadLabel();
        this.radTbPassword = new Telerik.WinControls.UI.RadTextBox();
        this.radLblAuthenticationDigest = new Telerik.WinControls.UI.RadLabel();
        this.radPanelAuthenticationDigest = new Telerik.WinControls.UI.RadPanel();
        this.radRadioAuthenticationDigestMD5 = new Telerik.WinControls.UI.RadRadioButton();
        this.radRadioAuthenticationDigestSHA = new Telerik.WinControls.UI.RadRadioButton();
        this.radRadioAuthenticationDigestNone = new Telerik.WinControls.UI.RadRadioButton();
        this.radLblAuthenticationPassword = new Telerik.WinControls.UI.RadLabel();
        this.radTbAuthenticationPassword = new Telerik.WinControls.UI.RadTextBox();
        this.radLblPrivacyProtocol = new Telerik.WinControls.UI.RadLabel();
        this.radPanelPrivacy = new Telerik.WinControls.UI.RadPanel();
        this.radRadioPrivacyAES128 = new Telerik.WinControls.UI.RadRadioButton();
        this.radRadioPrivacyDES56 = new Telerik.WinControls.UI.RadRadioButton();
        this.radRadioPrivacyNone = new Telerik.WinControls.UI.RadRadioButton();
        this.radLblPrivacyPassword = new Telerik.WinControls.UI.RadLabel();
        this.radTbPrivacyPassword = new Telerik.WinControls.UI.RadTextBox();
        ((System.ComponentModel.ISupportInitialize)(this.radLblPassword)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radTbPassword)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radLblAuthenticationDigest)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radPanelAuthenticationDigest)).BeginInit();
        // Each panel and this control suspend layout so the many property changes below do not
        // trigger repeated layout passes; each call is matched by a ResumeLayout at the end.
        this.radPanelAuthenticationDigest.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.radRadioAuthenticationDigestMD5)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radRadioAuthenticationDigestSHA)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radRadioAuthenticationDigestNone)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radLblAuthenticationPassword)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radTbAuthenticationPassword)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radLblPrivacyProtocol)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radPanelPrivacy)).BeginInit();
        this.radPanelPrivacy.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.radRadioPrivacyAES128)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radRadioPrivacyDES56)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radRadioPrivacyNone)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radLblPrivacyPassword)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radTbPrivacyPassword)).BeginInit();
        this.SuspendLayout();

        // 
        // radLblPassword
        // 
        this.radLblPassword.AutoSize = false;
        // Labels form a left column at x=3, 176 wide and right-aligned, so their text ends just
        // before the input column at x=185; rows sit at y 5, 35, 64, 95 and 124.
        this.radLblPassword.Location = new System.Drawing.Point(3, 5);
        this.radLblPassword.Name = "radLblPassword";
        this.radLblPassword.Size = new System.Drawing.Size(176, 18);
        this.radLblPassword.TabIndex = 0;
        this.radLblPassword.Text = "User Name";
        this.radLblPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // radTbPassword
        // 
        this.radTbPassword.Location = new System.Drawing.Point(185, 4);
        this.radTbPassword.Name = "radTbPassword";
        this.radTbPassword.Size = new System.Drawing.Size(164, 20);
        this.radTbPassword.TabIndex = 1;
        // 
        // radLblAuthenticationDigest
        // 
        this.radLblAuthenticationDigest.AutoSize = false;
        this.radLblAuthenticationDigest.Location = new System.Drawing.Point(3, 35);
        this.radLblAuthenticationDigest.Name = "radLblAuthenticationDigest";
        this.radLblAuthenticationDigest.Size = new System.Drawing.Size(176, 18);
        this.radLblAuthenticationDigest.TabIndex = 2;
        this.radLblAuthenticationDigest.Text = "Authentication Digest";
        this.radLblAuthenticationDigest.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // radPanelAuthenticationDigest
        // 
        this.radPanelAuthenticationDigest.Controls.Add(this.radRadioAuthenticationDigestMD5);
        this.radPanelAuthenticationDigest.Controls.Add(this.radRadioAuthenticationDigestSHA);
        this.radPanelAuthenticationDigest.Controls.Add(this.radRadioAuthenticationDigestNone);
        this.radPanelAuthenticationDigest.Location = new System.Drawing.Point(185, 29);
        this.radPanelAuthenticationDigest.Name = "radPanelAuthenticationDigest";
        this.radPanelAuthenticationDigest.Size = new System.Drawing.Size(208, 28);
        // After the tab index, the following lines reach into the panel's element tree (child 1 of
        // its first child) and set every border width to 0, so the panel draws no frame; each cast
        // throws if that child is not a BorderPrimitive.
        this.radPanelAuthenticationDigest.TabIndex = 3;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelAuthenticationDigest.GetChildAt(0).GetChildAt(1))).Width = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelAuthenticationDigest.GetChildAt(0).GetChildAt(1))).LeftWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelAuthenticationDigest.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelAuthenticationDigest.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelAuthenticationDigest.GetChildAt(0).GetChildAt(1))).BottomWidth = 0F;
        // 
        // radRadioAuthenticationDigestMD5
        // 
        this.radRadioAuthenticationDigestMD5.Location = new System.Drawing.Point(133, 6);
        this.radRadioAuthenticationDigestMD5.Name = "radRadioAuthenticationDigestMD5";
        this.radRadioAuthenticationDigestMD5.Size = new System.Drawing.Size(52, 18);
        // Tab order inside the panel runs None (0), SHA (1), MD5 (2), matching their left-to-right
        // positions at x 2, 70 and 133.
        this.radRadioAuthenticationDigestMD5.TabIndex = 2;
        this.radRadioAuthenticationDigestMD5.Text = "MD5";
        // 
        // radRadioAuthenticationDigestSHA
        // 
        this.radRadioAuthenticationDigestSHA.Location = new System.Drawing.Point(70, 6);
        this.radRadioAuthenticationDigestSHA.Name = "radRadioAuthenticationDigestSHA";
        this.radRadioAuthenticationDigestSHA.Size = new System.Drawing.Size(44, 18);
        this.radRadioAuthenticationDigestSHA.TabIndex = 1;
        this.radRadioAuthenticationDigestSHA.Text = "SHA";
        // 
        // radRadioAuthenticationDigestNone
        // 
        this.radRadioAuthenticationDigestNone.CheckState = System.Windows.Forms.CheckState.Checked;
        this.radRadioAuthenticationDigestNone.Location = new System.Drawing.Point(2, 6);
        this.radRadioAuthenticationDigestNone.Name = "radRadioAuthenticationDigestNone";
        this.radRadioAuthenticationDigestNone.Size = new System.Drawing.Size(48, 18);
        this.radRadioAuthenticationDigestNone.TabIndex = 0;
        this.radRadioAuthenticationDigestNone.Text = "None";
        // CheckState and ToggleState are both set on, so None starts selected and a fresh editor
        // returns AuthenticationDigests.None.
        this.radRadioAuthenticationDigestNone.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
        // 
        // radLblAuthenticationPassword
        // 
        this.radLblAuthenticationPassword.AutoSize = false;
        this.radLblAuthenticationPassword.Location = new System.Drawing.Point(3, 64);
        this.radLblAuthenticationPassword.Name = "radLblAuthenticationPassword";
        this.radLblAuthenticationPassword.Size = new System.Drawing.Size(176, 18);
        this.radLblAuthenticationPassword.TabIndex = 4;
        this.radLblAuthenticationPassword.Text = "Authenetication Password";
        this.radLblAuthenticationPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // radTbAuthenticationPassword
        // 
        this.radTbAuthenticationPassword.Location = new System.Drawing.Point(185, 63);
        this.radTbAuthenticationPassword.Name = "radTbAuthenticationPassword";
        // Starts masked with '●' and the system password character; SetPasswordEnabled later swaps
        // this for '*' or no mask.
        this.radTbAuthenticationPassword.PasswordChar = '●';
        this.radTbAuthenticationPassword.Size = new System.Drawing.Size(164, 20);
        this.radTbAuthenticationPassword.TabIndex = 5;
        this.radTbAuthenticationPassword.UseSystemPasswordChar = true;
        // 
        // radLblPrivacyProtocol
        // 
        this.radLblPrivacyProtocol.AutoSize = false;
        this.radLblPrivacyProtocol.Location = new System.Drawing.Point(3, 95);
        this.radLblPrivacyProtocol.Name = "radLblPrivacyProtocol";
        this.radLblPrivacyProtocol.Size = new System.Drawing.Size(176, 18);
        this.radLblPrivacyProtocol.TabIndex = 6;
        this.radLblPrivacyProtocol.Text = "Privacy Protocol";
        this.radLblPrivacyProtocol.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // radPanelPrivacy
        // 
        this.radPanelPrivacy.Controls.Add(this.radRadioPrivacyAES128);
        this.radPanelPrivacy.Controls.Add(this.radRadioPrivacyDES56);
        this.radPanelPrivacy.Controls.Add(this.radRadioPrivacyNone);
        // Same 208 by 28 size and border treatment as the digest panel, placed 60 pixels lower.
        this.radPanelPrivacy.Location = new System.Drawing.Point(185, 89);
        this.radPanelPrivacy.Name = "radPanelPrivacy";
        this.radPanelPrivacy.Size = new System.Drawing.Size(208, 28);
        this.radPanelPrivacy.TabIndex = 7;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelPrivacy.GetChildAt(0).GetChildAt(1))).Width = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelPrivacy.GetChildAt(0).GetChildAt(1))).LeftWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelPrivacy.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelPrivacy.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelPrivacy.GetChildAt(0).GetChildAt(1))).BottomWidth = 0F;
        // 
        // radRadioPrivacyAES128
        // 
        this.radRadioPrivacyAES128.Location = new System.Drawing.Point(133, 6);
        this.radRadioPrivacyAES128.Name = "radRadioPrivacyAES128";
        this.radRadioPrivacyAES128.Size = new System.Drawing.Size(62, 18);
        // Tab order here runs None (0), DES (1), AES128 (2), left to right at x 2, 70 and 133.
        this.radRadioPrivacyAES128.TabIndex = 2;
        this.radRadioPrivacyAES128.Text = "AES128";
        // 
        // radRadioPrivacyDES56
        // 
        this.radRadioPrivacyDES56.Location = new System.Drawing.Point(70, 6);
        this.radRadioPrivacyDES56.Name = "radRadioPrivacyDES56";
        this.radRadioPrivacyDES56.Size = new System.Drawing.Size(40, 18);
        this.radRadioPrivacyDES56.TabIndex = 1;
        this.radRadioPrivacyDES56.Text = "DES";
        // 
        // radRadioPrivacyNone
        // 
        this.radRadioPrivacyNone.BackColor = System.Drawing.Color.Transparent;
        this.radRadioPrivacyNone.CheckState = System.Windows.Forms.CheckState.Checked;
        this.radRadioPrivacyNone.ForeColor = System.Drawing.Color.Black;
        this.radRadioPrivacyNone.Location = new System.Drawing.Point(2, 6);
        this.radRadioPrivacyNone.Name = "radRadioPrivacyNone";
        this.radRadioPrivacyNone.Size = new System.Drawing.Size(48, 18);
        this.radRadioPrivacyNone.TabIndex = 0;
        this.radRadioPrivacyNone.Text = "None";
        // As with the digest group, None starts selected, so a fresh editor returns
        // PrivacyProtocols.None.
        this.radRadioPrivacyNone.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
        // 
        // radLblPrivacyPassword
        // 
        this.radLblPrivacyPassword.AutoSize = false;
        this.radLblPrivacyPassword.Location = new System.Drawing.Point(3, 124);
        this.radLblPrivacyPassword.Name = "radLblPrivacyPassword";
        this.radLblPrivacyPassword.Size = new System.Drawing.Size(176, 18);
        this.radLblPrivacyPassword.TabIndex = 8;
        this.radLblPrivacyPassword.Text = "Privacy Password";
        this.radLblPrivacyPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // radTbPrivacyPassword
        // 
        this.radTbPrivacyPassword.Location = new System.Drawing.Point(185, 123);
        this.radTbPrivacyPassword.Name = "radTbPrivacyPassword";
        // Starts masked like the authentication password until SetPrivacyKeyEnabled changes the
        // mask.
        this.radTbPrivacyPassword.PasswordChar = '●';
        this.radTbPrivacyPassword.Size = new System.Drawing.Size(164, 20);
        this.radTbPrivacyPassword.TabIndex = 9;
        this.radTbPrivacyPassword.UseSystemPasswordChar = true;
        // 
        // AuthenticationPrivacyEditor
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        // Scaling is turned off just above, so the fixed pixel positions and the 416 by 158 size
        // stay as written whatever the font or DPI.
        this.BackColor = System.Drawing.Color.Transparent;
        // Adding the children to Controls shows them inside this control and ties their disposal
        // to it.
        this.Controls.Add(this.radTbPrivacyPassword);
        this.Controls.Add(this.radLblPrivacyPassword);
        this.Controls.Add(this.radPanelPrivacy);
        this.Controls.Add(this.radLblPrivacyProtocol);
        this.Controls.Add(this.radTbAuthenticationPassword);
        this.Controls.Add(this.radLblAuthenticationPassword);
        this.Controls.Add(this.radPanelAuthenticationDigest);
        this.Controls.Add(this.radLblAuthenticationDigest);
        this.Controls.Add(this.radTbPassword);
        this.Controls.Add(this.radLblPassword);
        this.Name = "CustomizedPasswordControl";
        this.Size = new System.Drawing.Size(416, 158);
        ((System.ComponentModel.ISupportInitialize)(this.radLblPassword)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radTbPassword)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radLblAuthenticationDigest)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radPanelAuthenticationDigest)).EndInit();
        // Each panel resumes layout only after its own BeginInit is closed, and PerformLayout then
        // applies the pending layout in one pass.
        this.radPanelAuthenticationDigest.ResumeLayout(false);
        this.radPanelAuthenticationDigest.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.radRadioAuthenticationDigestMD5)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radRadioAuthenticationDigestSHA)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radRadioAuthenticationDigestNone)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radLblAuthenticationPassword)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radTbAuthenticationPassword)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radLblPrivacyProtocol)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radPanelPrivacy)).EndInit();
        this.radPanelPrivacy.ResumeLayout(false);
        this.radPanelPrivacy.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.radRadioPrivacyAES128)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radRadioPrivacyDES56)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radRadioPrivacyNone)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radLblPrivacyPassword)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radTbPrivacyPassword)).EndInit();
        // The outer control resumes last, after every child's EndInit, so its single layout pass
        // sees the finished children.
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
