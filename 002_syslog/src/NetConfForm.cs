/*
 * This form fetches a device's configuration over NETCONF using SSH.NET, based on the host, port,
 * user and password fields. It shows the result as indented XML and can save it to a file. A Load
 * click validates the inputs, and LoadConfiguration then runs ReadConfiguration on a background
 * worker while the UI keeps pumping messages. The reply document passes through regex stripping
 * and reparsing, then removal of nodes matched by XPath, and finally formatting.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using Renci.SshNet;

using Telerik.WinControls.UI;

#endregion

public sealed partial class NetConfForm:RadForm {
	public NetConfForm() {
		InitializeComponent();
	}

	/// <summary>
	/// With rethrow true the caller gets the exception; otherwise a message box is shown and null
	/// returned. Both timeouts are 10,000 seconds. With automatic message-id handling off, the RPC
	/// text sent must carry its own message-id.
	/// </summary>
	private NetConfClient ConnectClient(string host, int port, string user, string password, bool rethrow) {
		try {
			var client = new NetConfClient(JALVATRA.RadioTools.Core.SshConnectionBuilder.Build(host, port, user, password));
			client.ConnectionInfo.Timeout = TimeSpan.FromSeconds(1E4);
			client.OperationTimeout = TimeSpan.FromSeconds(1E4);
			client.AutomaticMessageIdHandling = false;
			client.Connect();

			return client;
		} catch(Exception exception) {
			if(rethrow) {
				throw;
			}
			MessageBox.Show(exception.Message, StringTable.Get(-2109429804), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		return null;
	}

	private NetConfClient ConnectClient(bool rethrow) { return ConnectClient(hostTextBox.Text, (int)portSpinEditor.Value, userTextBox.Text, passwordTextBox.Text, rethrow); }

	/// <summary>
	/// These are XPath expressions run by RemoveExcludedNodes. One entry appears twice, and the
	/// second pass finds nothing left to remove.
	/// </summary>
	private string[] excludedPaths = new[]{StringTable.Get(-2109418838), StringTable.Get(-2109418811), StringTable.Get(-2109419166), StringTable.Get(-2109419105), StringTable.Get(-2109419468), StringTable.Get(-2109419439), StringTable.Get(-2109419378), StringTable.Get(-2109427925), StringTable.Get(-2109427904), StringTable.Get(-2109427715), StringTable.Get(-2109428198), StringTable.Get(-2109428048), StringTable.Get(-2109428014), StringTable.Get(-2109428468), StringTable.Get(-2109428376), StringTable.Get(-2109428320), StringTable.Get(-2109428226), StringTable.Get(-2109428264), StringTable.Get(-2109428696), StringTable.Get(-2109428646), StringTable.Get(-2109428564), StringTable.Get(-2109428528), StringTable.Get(-2109428969), StringTable.Get(-2109428902), StringTable.Get(-2109428849), StringTable.Get(-2109429213), StringTable.Get(-2109428646), StringTable.Get(-2109429162), StringTable.Get(-2109429084), StringTable.Get(-2109428996), StringTable.Get(-2109429448)};
	/// <summary>
	/// Prefix and URI pairs are registered by CreateNamespaceManager. Any prefix used in
	/// excludedPaths must be defined here, or SelectNodes throws XPathException.
	/// </summary>
	private List<KeyValuePair<string, string>> namespaces = new List<KeyValuePair<string, string>>{new KeyValuePair<string, string>(StringTable.Get(-2109429474), StringTable.Get(-2109429492)), new KeyValuePair<string, string>(StringTable.Get(-2109429438), StringTable.Get(-2109429426)), new KeyValuePair<string, string>(StringTable.Get(-2109429356), StringTable.Get(-2109429371)), new KeyValuePair<string, string>(StringTable.Get(-2109429279), StringTable.Get(-2109429295)), new KeyValuePair<string, string>(StringTable.Get(-2109429304), StringTable.Get(-2109429704)), new KeyValuePair<string, string>(StringTable.Get(-2109429733), StringTable.Get(-2109429755)), new KeyValuePair<string, string>(StringTable.Get(-2109429662), StringTable.Get(-2109429650)), new KeyValuePair<string, string>(StringTable.Get(-2109429688), StringTable.Get(-2109429594)), new KeyValuePair<string, string>(StringTable.Get(-2109429531), StringTable.Get(-2109429568)), new KeyValuePair<string, string>(StringTable.Get(-2109430012), StringTable.Get(-2109429915)), new KeyValuePair<string, string>(StringTable.Get(-2109429841), StringTable.Get(-2109429859))};

	/// <summary>
	/// The three regex passes edit the raw text, which is then reparsed into the same document, so
	/// the patterns must leave well-formed XML or LoadXml throws. Blank input gives an empty
	/// string.
	/// </summary>
	private string CleanConfiguration(XmlDocument document) {
		string xml = document.OuterXml;
		if(document == null || String.IsNullOrWhiteSpace(document.OuterXml)) {
			return String.Empty;
		}

		var firstPattern = new Regex(StringTable.Get(-2109430162));
		xml = firstPattern.Replace(xml, String.Empty);

		var secondPattern = new Regex(StringTable.Get(-2109430204));
		xml = secondPattern.Replace(xml, String.Empty);

		var thirdPattern = new Regex(StringTable.Get(-2109430082));
		xml = thirdPattern.Replace(xml, String.Empty);

		document.LoadXml(xml);

		XmlNamespaceManager namespaceManager = CreateNamespaceManager(document);

		if(document != null) {
			RemoveExcludedNodes(document, namespaceManager);
		}

		return FormatXml(document);
	}

	private XmlNamespaceManager CreateNamespaceManager(XmlDocument document) {
		var namespaceManager = new XmlNamespaceManager(document.NameTable);
		foreach(var entry in namespaces) {
			namespaceManager.AddNamespace(entry.Key, entry.Value);
		}

		return namespaceManager;
	}

	private void RemoveExcludedNodes(XmlNode root, XmlNamespaceManager namespaceManager) {
		foreach(var path in excludedPaths) {
			XmlNodeList nodes = root.SelectNodes(path, namespaceManager);
			if(nodes == null || nodes.Count <= 0) {
				continue;
			}

			// A node whose ancestor was already detached still has a parent, so removing it does
			// no harm.
			foreach(XmlNode node in nodes) {
				if(node != null && node.ParentNode != null) {
					node.ParentNode.RemoveChild(node);
				}
			}
		}
	}

	/// <summary>
	/// WriteContentTo writes the node's children rather than the node itself. ConformanceLevel.Auto
	/// accepts either a full document or a fragment.
	/// </summary>
	private string FormatXml(XmlNode node) {
		var builder = new StringBuilder();
		var settings = new XmlWriterSettings{Indent = true, IndentChars = StringTable.Get(-2109364284), NewLineChars = StringTable.Get(-2109349959), NewLineHandling = NewLineHandling.Replace, ConformanceLevel = ConformanceLevel.Auto};
		using(XmlWriter writer = XmlWriter.Create(builder, settings)) {
			node.WriteContentTo(writer);
		}

		return builder.ToString();
	}

	private void SaveButton_Click(object sender, EventArgs e) {
		var dialog = new SaveFileDialog{Filter = StringTable.Get(-2109355823)};
		if(dialog.ShowDialog() == DialogResult.OK) {
			// The shown text is written exactly as it is, without re-checking the XML.
			File.WriteAllText(dialog.FileName, resultTextBox.Text);
		}
	}

	private void LoadButton_Click(object sender, EventArgs e) {
		if(!AddressValidator.IsValid(hostTextBox.Text)) {
			return;
		}

		if(String.IsNullOrWhiteSpace(userTextBox.Text)) {
			MessageBox.Show(StringTable.Get(-2109430228));
			return;
		}

		if(String.IsNullOrWhiteSpace(passwordTextBox.Text)) {
			MessageBox.Show(StringTable.Get(-2109430259));
			return;
		}

		// Clearing the box first keeps the save button hidden when the load fails.
		resultTextBox.Text = String.Empty;

		try {
			LoadConfiguration();
		} catch(Exception exception) {
			MessageBoxHelper.ShowMessage(exception.Message, StringTable.Get(-2109367099));
		}

		saveButton.Visible = !String.IsNullOrWhiteSpace(resultTextBox.Text);
	}

	private void NetConfForm_Load(object sender, EventArgs e) { }

	/// <summary>
	/// Reads the configuration on a background worker, keeping the form responsive meanwhile, and
	/// shows it in the result box; the worker's progress messages go to the log. Returns once the
	/// worker is done and throws what it threw.
	/// </summary>
	private void LoadConfiguration() {
		RunWorkerCompletedEventArgs completed = null;
		using(var worker = new BackgroundWorker{WorkerReportsProgress = true}) {
			worker.DoWork += (sender, e) => e.Result = ReadConfiguration(worker);
			worker.ProgressChanged += (sender, e) => AppContext.GetLogger().Info(e.UserState);
			worker.RunWorkerCompleted += (sender, e) => completed = e;
			worker.RunWorkerAsync();
			// DoEvents lets RunWorkerCompleted run on this thread and set completed; the sleep
			// keeps the loop from spinning hard.
			while(completed == null) {
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		if(completed.Error != null) {
			// Capture rethrows the worker's exception with its original stack trace.
			ExceptionDispatchInfo.Capture(completed.Error).Throw();
		}
		resultTextBox.Text = (string)completed.Result;
	}

	private string ReadConfiguration(BackgroundWorker worker) {
		worker.ReportProgress(0, StringTable.Get(-2109383018));
		// With rethrow true a connection failure throws, so it reaches completed.Error rather than
		// showing a message box.
		NetConfClient client = ConnectClient(true);
		if(client == null) {
			return null;
		}

		worker.ReportProgress(0, StringTable.Get(-2109429811));

		try {
			XmlDocument document = client.SendReceiveRpc(StringTable.Get(-2109430484));

			return CleanConfiguration(document);
		} finally {
			client.Disconnect();
			client.Dispose();
		}
	}

	protected override void Dispose(bool disposing) {
		if(disposing && components != null) {
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	#region Designer generated code

	/// <summary>
	/// The port editor is limited to 1 through 65535 and starts at 830.
	/// </summary>
	private void InitializeComponent() {
		this.portSpinEditor = new Telerik.WinControls.UI.RadSpinEditor();
		this.portLabel = new Telerik.WinControls.UI.RadLabel();
		this.hostTextBox = new Telerik.WinControls.UI.RadTextBox();
		this.hostLabel = new Telerik.WinControls.UI.RadLabel();
		this.userTextBox = new Telerik.WinControls.UI.RadTextBox();
		this.userLabel = new Telerik.WinControls.UI.RadLabel();
		this.passwordTextBox = new Telerik.WinControls.UI.RadTextBox();
		this.passwordLabel = new Telerik.WinControls.UI.RadLabel();
		this.resultTextBox = new Telerik.WinControls.UI.RadTextBox();
		this.saveButton = new Telerik.WinControls.UI.RadButton();
		this.titleLabel = new Telerik.WinControls.UI.RadLabel();
		this.logoPanel = new Telerik.WinControls.UI.RadPanel();
		this.loadButton = new Telerik.WinControls.UI.RadButton();
		((System.ComponentModel.ISupportInitialize)(this.portSpinEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.portLabel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.hostTextBox)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.hostLabel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.userTextBox)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.userLabel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.passwordTextBox)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.passwordLabel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.resultTextBox)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.saveButton)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.titleLabel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.logoPanel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.loadButton)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
		this.SuspendLayout();
		this.portSpinEditor.BackColor = System.Drawing.Color.White;
		this.portSpinEditor.ForeColor = System.Drawing.Color.Black;
		this.portSpinEditor.Location = new System.Drawing.Point(285, 91);
		this.portSpinEditor.Maximum = new decimal(new int[] {
        65535,
        0,
        0,
        0});
		this.portSpinEditor.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
		this.portSpinEditor.Name = StringTable.Get(-2109430128);
		this.portSpinEditor.NullableValue = new decimal(new int[] {
        830,
        0,
        0,
        0});
		this.portSpinEditor.Size = new System.Drawing.Size(76, 20);
		this.portSpinEditor.TabIndex = 67;
		this.portSpinEditor.TabStop = false;
		this.portSpinEditor.Value = new decimal(new int[] {
        830,
        0,
        0,
        0});
		this.portLabel.AutoSize = false;
		this.portLabel.Location = new System.Drawing.Point(246, 94);
		this.portLabel.Name = StringTable.Get(-2109430144);
		this.portLabel.Size = new System.Drawing.Size(33, 18);
		this.portLabel.TabIndex = 66;
		this.portLabel.Text = StringTable.Get(-2109368689);
		this.portLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
		this.hostTextBox.Location = new System.Drawing.Point(86, 91);
		this.hostTextBox.Name = StringTable.Get(-2109383750);
		this.hostTextBox.Size = new System.Drawing.Size(157, 20);
		this.hostTextBox.TabIndex = 65;
		this.hostLabel.AutoSize = false;
		this.hostLabel.Location = new System.Drawing.Point(12, 94);
		this.hostLabel.Name = StringTable.Get(-2109368679);
		this.hostLabel.Size = new System.Drawing.Size(68, 18);
		this.hostLabel.TabIndex = 64;
		this.hostLabel.Text = StringTable.Get(-2109349182);
		this.hostLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
		this.userTextBox.Location = new System.Drawing.Point(86, 120);
		this.userTextBox.Name = StringTable.Get(-2109360652);
		this.userTextBox.Size = new System.Drawing.Size(157, 20);
		this.userTextBox.TabIndex = 69;
		this.userLabel.AutoSize = false;
		this.userLabel.Location = new System.Drawing.Point(12, 121);
		this.userLabel.Name = StringTable.Get(-2109430032);
		this.userLabel.Size = new System.Drawing.Size(68, 18);
		this.userLabel.TabIndex = 68;
		this.userLabel.Text = StringTable.Get(-2109373611);
		this.userLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
		this.passwordTextBox.Location = new System.Drawing.Point(86, 149);
		this.passwordTextBox.Name = StringTable.Get(-2109361086);
		this.passwordTextBox.PasswordChar = '●';
		this.passwordTextBox.Size = new System.Drawing.Size(157, 20);
		this.passwordTextBox.TabIndex = 71;
		this.passwordTextBox.UseSystemPasswordChar = true;
		this.passwordLabel.AutoSize = false;
		this.passwordLabel.Location = new System.Drawing.Point(12, 150);
		this.passwordLabel.Name = StringTable.Get(-2109430041);
		this.passwordLabel.Size = new System.Drawing.Size(68, 18);
		this.passwordLabel.TabIndex = 70;
		this.passwordLabel.Text = StringTable.Get(-2109373532);
		this.passwordLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
		this.resultTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)));
		this.resultTextBox.AutoSize = false;
		this.resultTextBox.Location = new System.Drawing.Point(21, 193);
		this.resultTextBox.MaxLength = 2147483646;
		this.resultTextBox.Multiline = true;
		this.resultTextBox.Name = StringTable.Get(-2109416644);
		this.resultTextBox.ReadOnly = true;
		this.resultTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
		this.resultTextBox.Size = new System.Drawing.Size(889, 325);
		this.resultTextBox.TabIndex = 72;
		this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.saveButton.Location = new System.Drawing.Point(926, 495);
		this.saveButton.Name = StringTable.Get(-2109364990);
		this.saveButton.Size = new System.Drawing.Size(107, 23);
		this.saveButton.TabIndex = 73;
		this.saveButton.Text = StringTable.Get(-2109357069);
		this.saveButton.Visible = false;
		this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
		this.titleLabel.Font = new System.Drawing.Font(StringTable.Get(-2109346597), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.titleLabel.Location = new System.Drawing.Point(109, 31);
		this.titleLabel.Name = StringTable.Get(-2109349662);
		this.titleLabel.Size = new System.Drawing.Size(180, 22);
		this.titleLabel.TabIndex = 75;
		this.titleLabel.Text = StringTable.Get(-2109430058);
		((Telerik.WinControls.UI.RadLabelElement)(this.titleLabel.GetChildAt(0))).Text = StringTable.Get(-2109430058);
		((Telerik.WinControls.UI.RadLabelElement)(this.titleLabel.GetChildAt(0))).Font = new System.Drawing.Font(StringTable.Get(-2109346597), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.logoPanel.BackgroundImage = ImageResources.GetIcon64();
		this.logoPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.logoPanel.Location = new System.Drawing.Point(21, 12);
		this.logoPanel.Name = StringTable.Get(-2109343121);
		this.logoPanel.Size = new System.Drawing.Size(64, 64);
		this.logoPanel.TabIndex = 74;
		((Telerik.WinControls.Primitives.BorderPrimitive)(this.logoPanel.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
		this.loadButton.BackColor = System.Drawing.Color.White;
		this.loadButton.Location = new System.Drawing.Point(254, 148);
		this.loadButton.Name = StringTable.Get(-2109372636);
		this.loadButton.Size = new System.Drawing.Size(141, 23);
		this.loadButton.TabIndex = 76;
		this.loadButton.Text = StringTable.Get(-2109372644);
		this.loadButton.Click += new System.EventHandler(this.LoadButton_Click);
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(1045, 530);
		this.Controls.Add(this.loadButton);
		this.Controls.Add(this.titleLabel);
		this.Controls.Add(this.logoPanel);
		this.Controls.Add(this.resultTextBox);
		this.Controls.Add(this.saveButton);
		this.Controls.Add(this.passwordTextBox);
		this.Controls.Add(this.passwordLabel);
		this.Controls.Add(this.userTextBox);
		this.Controls.Add(this.userLabel);
		this.Controls.Add(this.portSpinEditor);
		this.Controls.Add(this.portLabel);
		this.Controls.Add(this.hostTextBox);
		this.Controls.Add(this.hostLabel);
		this.Name = StringTable.Get(-2109430478);
		this.RootElement.ApplyShapeToControl = true;
		this.Text = StringTable.Get(-2109430058);
		this.Load += new System.EventHandler(this.NetConfForm_Load);
		((System.ComponentModel.ISupportInitialize)(this.portSpinEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.portLabel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.hostTextBox)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.hostLabel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.userTextBox)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.userLabel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.passwordTextBox)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.passwordLabel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.resultTextBox)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.saveButton)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.titleLabel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.logoPanel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.loadButton)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	#endregion

	/// <summary>
	/// InitializeComponent never assigns this field, so Dispose skips it.
	/// </summary>
	private IContainer components = null;
	private RadLabel portLabel;
	private RadLabel hostLabel;
	private RadLabel userLabel;
	private RadLabel passwordLabel;
	private RadButton saveButton;
	private RadLabel titleLabel;
	private RadPanel logoPanel;
	private RadButton loadButton;
	private RadTextBox hostTextBox;
	private RadTextBox userTextBox;
	private RadTextBox passwordTextBox;
	private RadTextBox resultTextBox;
	private RadSpinEditor portSpinEditor;
}
