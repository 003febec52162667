/*
 * A modal login form with a username box and a password box. ShowCredentialsDialog fills both
 * boxes from the caller's ref arguments and shows the form. It writes the edited text back only
 * when the form closes with OK. The password-only overload passes a throwaway empty username and
 * disables the username box, so only the password is returned.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;

public sealed class CredentialsDialog : RadForm
{
    private System.ComponentModel.IContainer components;
    private RadButton btnOk;
    private RadButton btnCancel;
    private RadLabel lblDriveForm;
    internal RadTextBox userNameTextBox;
    internal RadTextBox passwordTextBox;
    private RadLabel lblTitle;
    private RadLabel lblUser;

    public CredentialsDialog()
    {
        InitializeComponent();
    }

    public static bool ShowCredentialsDialog(ref string username, ref string password, bool readonly_username, string headertext)
    {
        using (var form = new CredentialsDialog())
        {
            form.Text = headertext;
            form.userNameTextBox.Text = username;
            form.passwordTextBox.Text = password;
            form.userNameTextBox.Enabled = !readonly_username;
            // btnOk carries DialogResult.OK, so clicking it closes the form with that result.
            // Cancel or closing the window leaves both ref values untouched and returns false.
            if (form.ShowDialog() == DialogResult.OK)
            {
                username = form.userNameTextBox.Text;
                password = form.passwordTextBox.Text;
                return true;
            }
        }
        return false;
    }

    public static bool ShowCredentialsDialog(ref string password, string headerText)
    {
        var temp = string.Empty;
        return ShowCredentialsDialog(ref temp, ref password, true, headerText);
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
        btnOk = new RadButton();
        btnCancel = new RadButton();
        lblDriveForm = new RadLabel();
        userNameTextBox = new RadTextBox();
        passwordTextBox = new RadTextBox();
        lblTitle = new RadLabel();
        lblUser = new RadLabel();
        ((System.ComponentModel.ISupportInitialize)(btnOk)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(btnCancel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(lblDriveForm)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(userNameTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(passwordTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(lblTitle)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(lblUser)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        SuspendLayout();
        // 
        // btnOk
        // 
        btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        btnOk.DialogResult = DialogResult.OK;
        btnOk.Location = new System.Drawing.Point(151, 115);
        btnOk.Name = "btnOk";
        btnOk.Size = new System.Drawing.Size(82, 24);
        btnOk.TabIndex = 4;
        btnOk.Text = "&OK";
        // 
        // btnCancel
        // 
        btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        btnCancel.DialogResult = DialogResult.Cancel;
        btnCancel.Location = new System.Drawing.Point(239, 115);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new System.Drawing.Size(82, 24);
        btnCancel.TabIndex = 3;
        btnCancel.Text = "&Cancel";
        // 
        // lblDriveForm
        // 
        lblDriveForm.AutoSize = false;
        lblDriveForm.Location = new System.Drawing.Point(24, 12);
        lblDriveForm.Name = "lblDriveForm";
        lblDriveForm.Size = new System.Drawing.Size(297, 32);
        lblDriveForm.TabIndex = 5;
        lblDriveForm.Text = "text";
        lblDriveForm.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // userNameTextBox
        // 
        userNameTextBox.Location = new System.Drawing.Point(106, 50);
        userNameTextBox.Name = "txtTitle";
        userNameTextBox.Size = new System.Drawing.Size(215, 20);
        userNameTextBox.TabIndex = 6;
        // 
        // passwordTextBox
        // 
        passwordTextBox.Location = new System.Drawing.Point(106, 76);
        passwordTextBox.Name = "txtUsername";
        passwordTextBox.PasswordChar = '●';
        passwordTextBox.Size = new System.Drawing.Size(215, 20);
        passwordTextBox.TabIndex = 7;
        passwordTextBox.UseSystemPasswordChar = true;
        // 
        // lblTitle
        // 
        lblTitle.AutoSize = false;
        lblTitle.Location = new System.Drawing.Point(24, 52);
        lblTitle.Name = "lblTitle";
        lblTitle.Size = new System.Drawing.Size(77, 18);
        lblTitle.TabIndex = 8;
        lblTitle.Text = "Username";
        lblTitle.TextAlignment = System.Drawing.ContentAlignment.TopRight;
        // 
        // lblUser
        // 
        lblUser.AutoSize = false;
        lblUser.Location = new System.Drawing.Point(25, 77);
        lblUser.Name = "lblUser";
        lblUser.Size = new System.Drawing.Size(76, 18);
        lblUser.TabIndex = 9;
        lblUser.Text = "Password";
        lblUser.TextAlignment = System.Drawing.ContentAlignment.TopRight;
        // 
        // CredentialsDialog
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(349, 151);
        Controls.Add(lblUser);
        Controls.Add(lblTitle);
        Controls.Add(passwordTextBox);
        Controls.Add(userNameTextBox);
        Controls.Add(lblDriveForm);
        Controls.Add(btnOk);
        Controls.Add(btnCancel);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Name = "DriveForm";
        RootElement.ApplyShapeToControl = true;
        ShowIcon = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Login";
        ((System.ComponentModel.ISupportInitialize)(btnOk)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(btnCancel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(lblDriveForm)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(userNameTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(passwordTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(lblTitle)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(lblUser)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
