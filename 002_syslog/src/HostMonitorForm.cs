/*
 * A Windows Forms window that runs a PingMonitor sweep over a single address, an address range or
 * an address plus prefix length. Hosts that answer are shown in a sorted list with reply time,
 * answer ratio and host name. The monitor reports from worker threads through callbacks, and each
 * callback re-posts itself to the UI thread with BeginInvoke before it touches any control. Every
 * list row keeps its PingTarget in Tag, which FindItem, the sorter and the tooltip depend on. When
 * a scan finishes, the found hosts are stored in previousHosts, so the next non-continuous range
 * or prefix scan can list hosts that have gone missing.
 */
using System.Linq;

public sealed class HostMonitorForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Created once in the constructor from the current control values and kept for the life of the
	/// form; the settings handlers and StartOrStop all act on this one instance.
	/// </summary>
	private PingMonitor monitor;
	/// <summary>
	/// Null until the first scan finishes. After that it holds a copy of the monitor's host list
	/// from the last finished scan, which is used to mark known and missing hosts and to decide
	/// whether the keep-missing box can be enabled.
	/// </summary>
	private System.Collections.Generic.List<PingTarget> previousHosts;
	/// <summary>
	/// The state cell the tooltip is currently shown for, so that mouse moves inside the same cell
	/// do not show it again; it is reset to null when the pointer leaves every state cell.
	/// </summary>
	private System.Windows.Forms.ListViewItem.ListViewSubItem hoveredSubItem;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.SplitContainer splitContainer;
	private System.Windows.Forms.ListBox logListBox;
	private DoubleBufferedListView hostListView;
	private System.Windows.Forms.ColumnHeader stateColumn;
	private System.Windows.Forms.ColumnHeader addressColumn;
	private System.Windows.Forms.ColumnHeader replyTimeColumn;
	private System.Windows.Forms.Label rangeSeparatorLabel;
	private System.Windows.Forms.TextBox endAddressTextBox;
	private System.Windows.Forms.TextBox startAddressTextBox;
	private System.Windows.Forms.ComboBox modeComboBox;
	private System.Windows.Forms.NumericUpDown packetSizeUpDown;
	private System.Windows.Forms.NumericUpDown ttlUpDown;
	private System.Windows.Forms.NumericUpDown timeoutUpDown;
	private System.Windows.Forms.Label timeoutLabel;
	private System.Windows.Forms.CheckBox dontFragmentCheckBox;
	private System.Windows.Forms.Label packetSizeLabel;
	private System.Windows.Forms.Label ttlLabel;
	private System.Windows.Forms.Label threadCountLabel;
	private System.Windows.Forms.NumericUpDown retryCountUpDown;
	private System.Windows.Forms.NumericUpDown threadCountUpDown;
	private System.Windows.Forms.Label retryCountLabel;
	private System.Windows.Forms.CheckBox continuousCheckBox;
	private System.Windows.Forms.Label endAddressLabel;
	private System.Windows.Forms.Label startAddressLabel;
	private System.Windows.Forms.Label modeLabel;
	private System.Windows.Forms.ImageList stateImageList;
	private TextProgressBar progressBar;
	private System.Windows.Forms.ColumnHeader ratioColumn;
	private System.Windows.Forms.ColumnHeader infoColumn;
	private System.Windows.Forms.ToolTip toolTip;
	private Telerik.WinControls.UI.RadButton startButton;
	private System.Windows.Forms.ComboBox prefixComboBox;
	private System.Windows.Forms.Label titleLabel;
	private System.Windows.Forms.Panel logoPanel;
	private Telerik.WinControls.UI.RadButton exportButton;
	private System.Windows.Forms.CheckBox keepMissingCheckBox;

	public HostMonitorForm()
	{
		InitializeComponent();
		endAddressLabel.Visible = false;
		rangeSeparatorLabel.Visible = false;
		endAddressTextBox.Visible = false;
		startAddressLabel.Text = StringTable.bpv(-2109417032);
		prefixComboBox.Visible = false;
		prefixComboBox.SelectedItem = StringTable.bpv(-2109380187);
		// This must follow InitializeComponent, because the monitor's thread count, retry count,
		// continuous flag, timeout, TTL, don't-fragment flag and packet size are all read from
		// controls that InitializeComponent creates.
		monitor = new PingMonitor((int)threadCountUpDown.Value, (int)retryCountUpDown.Value, continuousCheckBox.Checked, (int)timeoutUpDown.Value, (int)ttlUpDown.Value, dontFragmentCheckBox.Checked, (int)packetSizeUpDown.Value);

		monitor.AddHostFoundHandler(new PingMonitor.HostFoundHandler(OnHostFound));
		monitor.AddScanStartedHandler(new PingMonitor.MonitorRefreshHandler(OnScanStarted));
		monitor.AddScanFinishedHandler(new PingMonitor.MonitorRefreshHandler(OnScanFinished));
		monitor.AddCycleCompletedHandler(new PingMonitor.MonitorRefreshHandler(OnCycleCompleted));
		monitor.AddProgressHandler(new PingMonitor.ProgressHandler(OnProgress));
		hostListView.ListViewItemSorter = (System.Collections.IComparer)new IpAddressComparer();
		// Set last: moving the index from its initial unselected value raises OnModeChanged, which
		// lays out the address controls for mode 0 and calls SetIdle(true) to set the button and
		// progress text.
		modeComboBox.SelectedIndex = 0;
	}

	/// <summary>
	/// Tooltip text for the state icon, looked up by the row's ImageIndex. Its seven entries line
	/// up with the seven images keyed in stateImageList, so GetStateLevel values must stay between
	/// 0 and 6.
	/// </summary>
	private static string[] StateDescriptions = new string[]
	{
		StringTable.bpv(-2109436291),
		StringTable.bpv(-2109436307),
		StringTable.bpv(-2109436326),
		StringTable.bpv(-2109436345),
		StringTable.bpv(-2109436340),
		StringTable.bpv(-2109436228),
		StringTable.bpv(-2109436244)
	};

	private void OnHostFound(PingMonitor sender, PingTarget host)
	{
		// A call from a worker thread is queued onto the UI thread with BeginInvoke, so the
		// monitor is not blocked, and this call returns at once; the queued call then runs the
		// rest of the body. The other monitor and target callbacks follow the same pattern.
		if (this.InvokeRequired)
		{
			this.BeginInvoke((System.Delegate)new PingMonitor.HostFoundHandler(OnHostFound), new object[] { sender, host });

			return;
		}
		Log(StringTable.bpv(-2109436258) + host.GetAddress().ToString() + StringTable.bpv(-2109436279));
		// With keep-missing on, a host already in the previous result is added again but is not
		// highlighted as a new item.
		bool isKnown = keepMissingCheckBox.Checked && previousHosts.Any(known => known.Equals(host));
		// Sub-item 0 is the row's own cell under the state column and holds only the icon.
		// Sub-items 1 to 4, added below, are address, reply time, ratio and host name, and every
		// other method in this class uses these same indices.
		System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
		item.Tag = host;
		item.BackColor = isKnown ? System.Drawing.Color.White : System.Drawing.Color.GreenYellow;
		item.SubItems.Add(host.GetAddress().ToString());
		item.SubItems.Add(string.Empty);
		item.SubItems.Add(string.Empty);
		item.SubItems.Add(string.Empty);
		hostListView.Items.Add(item);
		// Re-sorts the whole list with IpAddressComparer, so the new row lands in address order.
		hostListView.Sort();
		// These subscriptions are removed again when the host stops answering or when the next
		// scan starts.
		host.AddJobChangedHandler(new PingTarget.HostJobChangedHandler(OnHostJobChanged));
		host.AddStateChangedHandler(new PingTarget.HostStateChangedHandler(OnHostStateChanged));
		// A host that has not answered yet gets no icon and empty cells; OnHostStateChanged fills
		// them in once its state changes.
		if (!host.HasNoAnswers())
		{
			item.ImageIndex = (int)host.GetStateLevel();
			item.SubItems[2].Text = host.GetRoundTripTime().ToString(StringTable.bpv(-2109436161)) + StringTable.bpv(-2109355070);
			// The answer ratio is shown as GetAnswers divided by GetSent, computed as a float. If GetSent is
			// zero, the float division yields infinity or NaN rather than throwing.
			item.SubItems[3].Text = ((float)host.GetAnswers() / (float)host.GetSent()).ToString(StringTable.bpv(-2109436187));
			item.SubItems[4].Text = host.GetHostName();
		}
		// Each new row gets its own one-shot timer, and after 2000 ms OnHighlightTimerTick turns
		// the row's background back to white.
		System.Windows.Forms.Timer highlightTimer = new System.Windows.Forms.Timer()
		{
			Tag = item,
			Interval = 2000
		};
		highlightTimer.Tick += new System.EventHandler(OnHighlightTimerTick);
		highlightTimer.Enabled = true;
	}

	private void OnHostJobChanged(PingTarget host)
	{
		if (this.InvokeRequired)
		{
			this.BeginInvoke((System.Delegate)new PingTarget.HostJobChangedHandler(OnHostJobChanged), new object[] { host });

			return;
		}
		System.Windows.Forms.ListViewItem item = FindItem(host);
		if (item != null)
			item.SubItems[4].Text = host.GetHostName();
	}

	private void OnHighlightTimerTick(object sender, System.EventArgs e)
	{
		System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)sender;

		// Stopping and unhooking the timer makes it fire only once; the row to reset is carried in
		// Tag.
		timer.Stop();
		timer.Tick -= new System.EventHandler(OnHighlightTimerTick);
		((System.Windows.Forms.ListViewItem)timer.Tag).BackColor = System.Drawing.Color.White;
	}

	private void OnHostStateChanged(PingTarget host, PingTarget.HostStateArgs args)
	{
		if (this.InvokeRequired)
		{
			this.BeginInvoke((System.Delegate)new PingTarget.HostStateChangedHandler(OnHostStateChanged), new object[] { host, args });

			return;
		}
		// State changes for hosts that have never answered are ignored.
		if (!host.HasNoAnswers())
		{
			System.Windows.Forms.ListViewItem item = FindItem(host);

			if (item != null)
				if (host.IsAlive())
				{
					// For a live host the icon, reply time and ratio are refreshed in place; for
					// example, 3 answers out of 4 sent gives a ratio of 0.75 before formatting.
					item.ImageIndex = (int)host.GetStateLevel();
					item.SubItems[2].Text = host.GetRoundTripTime().ToString(StringTable.bpv(-2109436161)) + StringTable.bpv(-2109355070);
					item.SubItems[3].Text = ((float)host.GetAnswers() / (float)host.GetSent()).ToString(StringTable.bpv(-2109436187));
					return;
				}
				else
				{
					// A host that has stopped answering is logged and unsubscribed, so no further
					// callbacks reach its row. The row is shown in red and removed by
					// OnRemoveTimerTick 2000 ms later.
					Log(StringTable.bpv(-2109436258) + host.GetAddress().ToString() + StringTable.bpv(-2109436179));
					host.RemoveStateChangedHandler(new PingTarget.HostStateChangedHandler(OnHostStateChanged));
					host.RemoveJobChangedHandler(new PingTarget.HostJobChangedHandler(OnHostJobChanged));
					item.BackColor = System.Drawing.Color.IndianRed;
					System.Windows.Forms.Timer removeTimer = new System.Windows.Forms.Timer()
					{
						Tag = item,
						Interval = 2000
					};
					removeTimer.Tick += new System.EventHandler(OnRemoveTimerTick);
					removeTimer.Enabled = true;
				}
		}
	}

	private void OnRemoveTimerTick(object sender, System.EventArgs e)
	{
		System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)sender;

		// The timer is stopped and unhooked first so it fires only once; the row to remove is
		// carried in Tag.
		timer.Stop();
		timer.Tick -= new System.EventHandler(OnRemoveTimerTick);
		System.Windows.Forms.ListViewItem item = (System.Windows.Forms.ListViewItem)timer.Tag;
		hostListView.Items.Remove(item);
	}

	/// <summary>
	/// A linear search that matches Tag by reference identity rather than Equals, so it finds only
	/// the row created for this exact PingTarget object. It returns null when that row is gone.
	/// </summary>
	private System.Windows.Forms.ListViewItem FindItem(PingTarget host)
	{
		foreach (System.Windows.Forms.ListViewItem item in hostListView.Items)
			if (item.Tag == (object)host)
				return item;
		return null;
	}

	/// <summary>
	/// Locks the scan settings while a scan runs and unlocks them when idle. The keep-missing box
	/// can be used only when idle, when a previous result exists, when continuous mode is off and
	/// when the mode index is 1 or 2; continuous mode or mode 0 also clears its check. The start
	/// button stays enabled in both states because it also stops a running scan.
	/// </summary>
	private void SetIdle(bool idle)
	{
		modeComboBox.Enabled = startAddressTextBox.Enabled = endAddressTextBox.Enabled = timeoutUpDown.Enabled = ttlUpDown.Enabled = packetSizeUpDown.Enabled = dontFragmentCheckBox.Enabled = threadCountUpDown.Enabled = retryCountUpDown.Enabled = continuousCheckBox.Enabled = idle;
		keepMissingCheckBox.Enabled = idle && previousHosts != null && !continuousCheckBox.Checked && modeComboBox.SelectedIndex > 0;
		if (continuousCheckBox.Checked || modeComboBox.SelectedIndex <= 0)
			keepMissingCheckBox.Checked = false;
		startButton.Text = idle ? StringTable.bpv(-2109436213) : StringTable.bpv(-2109436193);
		startButton.Enabled = true;
		if (idle)
			progressBar.Text = StringTable.bpv(-2109436618);
	}

	private void Log(string message)
	{
		logListBox.Items.Add(System.DateTime.Now.ToString(StringTable.bpv(-2109436656)) + message);
		// Scrolls so the newest line sits at the bottom. With a 95-pixel box and 13-pixel items, 7
		// rows fit, so at 20 items TopIndex becomes 13.
		logListBox.TopIndex = logListBox.Items.Count - logListBox.Height / logListBox.ItemHeight;
	}

	private void OnScanFinished(PingMonitor sender)
	{
		if (this.InvokeRequired)
		{
			this.BeginInvoke((System.Delegate)new PingMonitor.MonitorRefreshHandler(OnScanFinished), new object[] { sender });

			return;
		}
		// This first SetIdle can clear the keep-missing check before the check is read below.
		SetIdle(true);
		Log(StringTable.bpv(-2109436667));
		Log(StringTable.bpv(-2109436565) + monitor.GetHosts().Count.ToString());
		if (keepMissingCheckBox.Checked && previousHosts != null)
		{
			// Hosts from the previous scan that the current scan did not find are appended as gray
			// rows with icon 0, a ratio formatted from 1 and their old host name. These rows have
			// no event subscriptions.
			foreach (PingTarget missing in previousHosts.Where(IsMissing).ToList())
			{
				System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
				item.Tag = missing;
				item.BackColor = System.Drawing.Color.LightGray;
				item.SubItems.Add(missing.GetAddress().ToString());
				item.SubItems.Add(string.Empty);
				item.SubItems.Add(string.Empty);
				item.SubItems.Add(string.Empty);
				hostListView.Items.Add(item);
				item.ImageIndex = 0;
				item.SubItems[2].Text = StringTable.bpv(-2109361694);
				item.SubItems[3].Text = 1d.ToString(StringTable.bpv(-2109436187));
				item.SubItems[4].Text = missing.GetHostName();
			}
		}
		// The snapshot is replaced only after the missing rows are built, because those rows are
		// computed against the old snapshot. The second SetIdle then re-evaluates the keep-missing
		// box now that previousHosts is set.
		previousHosts = monitor.GetHosts().ToList();
		SetIdle(true);
		progressBar.Value = 0;
	}

	private bool IsMissing(PingTarget host)
	{
		// Compares by Equals against every current host, so the cost grows with the size of both
		// lists.
		return !monitor.GetHosts().Any(current => current.Equals(host));
	}

	private void OnScanStarted(PingMonitor sender)
	{
		if (this.InvokeRequired)
		{
			this.BeginInvoke((System.Delegate)new PingMonitor.MonitorRefreshHandler(OnScanStarted), new object[] { sender });

			return;
		}
		// Unsubscribes from every listed target before clearing the list, so callbacks from the
		// previous scan's targets do not reach the new list.
		foreach (System.Windows.Forms.ListViewItem item in hostListView.Items)
		{
			((PingTarget)item.Tag).RemoveStateChangedHandler(new PingTarget.HostStateChangedHandler(OnHostStateChanged));
			((PingTarget)item.Tag).RemoveJobChangedHandler(new PingTarget.HostJobChangedHandler(OnHostJobChanged));
		}
		hostListView.Items.Clear();
		logListBox.Items.Clear();
		Log(StringTable.bpv(-2109436577));
		progressBar.Value = 0;
		SetIdle(false);
	}

	private void OnCycleCompleted(PingMonitor sender)
	{
		if (this.InvokeRequired)
		{
			this.BeginInvoke((System.Delegate)new PingMonitor.MonitorRefreshHandler(OnCycleCompleted), new object[] { sender });

			return;
		}
		Log(StringTable.bpv(-2109436482));
		Log(StringTable.bpv(-2109436565) + monitor.GetHosts().Count.ToString());
		Log(StringTable.bpv(-2109436502));
		progressBar.Value = 0;
	}

	private void OnProgress(PingMonitor sender, System.Net.IPAddress address, ulong done, ulong total)
	{
		if (this.InvokeRequired)
		{
			this.BeginInvoke((System.Delegate)new PingMonitor.ProgressHandler(OnProgress), new object[] { sender, address, done, total });

			return;
		}
		// Multiplies before dividing, in ulong, so integer division loses only the fraction; for
		// example, 25 done of 200 gives 2500 / 200 = 12 percent.
		int percent = (int)(100ul * done / total);
		progressBar.Value = percent;
		progressBar.Text = percent.ToString() + StringTable.bpv(-2109436516) + address.ToString() + StringTable.bpv(-2109354316);
	}

	private void OnModeChanged(object sender, System.EventArgs e)
	{
		// Mode 0 scans one address from the start box, and mode 1 scans a range between the start
		// and end boxes. Any other index scans an address with a prefix length chosen in the
		// prefix box, which sits where the end box would be.
		switch (modeComboBox.SelectedIndex)
		{
			case 0:
				rangeSeparatorLabel.Visible = false;
				endAddressLabel.Visible = false;
				endAddressTextBox.Visible = false;
				startAddressLabel.Text = StringTable.bpv(-2109417032);
				prefixComboBox.Visible = false;
				break;
			case 1:
				rangeSeparatorLabel.Visible = true;
				endAddressLabel.Visible = true;
				endAddressTextBox.Visible = true;
				startAddressLabel.Text = StringTable.bpv(-2109436534);
				rangeSeparatorLabel.Text = StringTable.bpv(-2109361694);
				endAddressLabel.Text = StringTable.bpv(-2109436418);
				endAddressTextBox.Size = new System.Drawing.Size(130, endAddressTextBox.Size.Height);
				// Entering range mode empties the end box, which may still hold a copied start
				// address or prefix from an earlier scan.
				endAddressTextBox.Text = string.Empty;
				prefixComboBox.Visible = false;
				break;
			default:
				endAddressTextBox.Visible = true;
				rangeSeparatorLabel.Visible = true;
				endAddressLabel.Visible = true;
				// The end box is shown and then hidden again, so its net state in this mode is
				// hidden.
				endAddressTextBox.Visible = false;
				prefixComboBox.Visible = true;
				startAddressLabel.Text = StringTable.bpv(-2109367840);
				rangeSeparatorLabel.Text = StringTable.bpv(-2109396203);
				endAddressLabel.Text = StringTable.bpv(-2109436436);
				break;
		}
		SetIdle(true);
	}

	private void OnTimeoutChanged(object sender, System.EventArgs e)
	{
		// Each settings handler passes the new value to the monitor at once; SetIdle disables
		// these controls while a scan runs.
		monitor.SetTimeout((int)timeoutUpDown.Value);
	}

	private void OnTtlChanged(object sender, System.EventArgs e)
	{
		monitor.SetTtl((int)ttlUpDown.Value);
	}

	private void OnPacketSizeChanged(object sender, System.EventArgs e)
	{
		monitor.SetPacketSize((int)packetSizeUpDown.Value);
	}

	private void OnDontFragmentChanged(object sender, System.EventArgs e)
	{
		monitor.SetDontFragment(dontFragmentCheckBox.Checked);
	}

	private void OnThreadCountChanged(object sender, System.EventArgs e)
	{
		monitor.SetThreadCount((int)threadCountUpDown.Value);
	}

	private void OnRetryCountChanged(object sender, System.EventArgs e)
	{
		monitor.SetRetryCount((int)retryCountUpDown.Value);
	}

	private void OnContinuousChanged(object sender, System.EventArgs e)
	{
		monitor.SetContinuous(continuousCheckBox.Checked);
		if (continuousCheckBox.Checked)
			keepMissingCheckBox.Checked = false;
		// Uses the same enable rule as SetIdle but without the idle term, since the continuous box
		// itself can only be clicked while idle.
		keepMissingCheckBox.Enabled = previousHosts != null && !continuousCheckBox.Checked && modeComboBox.SelectedIndex > 0;
	}

	private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		// Stops the monitor when the window closes, passing true, whereas the stop path in
		// StartOrStop passes false.
		monitor.Stop(true);
	}

	private void OnHostListMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		System.Windows.Forms.ListViewItem item = hostListView.HitTest(e.Location).Item;

		if (item != null)
		{
			System.Windows.Forms.ListViewItem.ListViewSubItem subItem = hostListView.HitTest(e.Location).SubItem;

			// Only the first cell of a row that has an icon shows the tooltip, which is placed at
			// the left edge of the address column on the same row.
			if (subItem != null && item.SubItems.IndexOf(subItem) == 0 && item.ImageIndex >= 0)
			{
				if ((object)hoveredSubItem != (object)subItem)
				{
					toolTip.Show(StringTable.bpv(-2109436480) + StateDescriptions[item.ImageIndex], hostListView, item.SubItems[1].Bounds.X, subItem.Bounds.Y);
					hoveredSubItem = subItem;
				}
				return;
			}
		}
		hoveredSubItem = null;
		toolTip.Hide(hostListView);
	}

	/// <summary>
	/// Both text fields always feed one IpAddressRange. Mode 0 copies the start address into the
	/// end box to make a one-address range, mode 2 copies the chosen prefix into the end box and
	/// parses it as an int, and mode 1 uses both boxes as typed.
	/// </summary>
	private void StartOrStop()
	{
		if (!monitor.IsRunning())
		{
			if (modeComboBox.SelectedIndex == 0)
				endAddressTextBox.Text = startAddressTextBox.Text;
			if (modeComboBox.SelectedIndex == 2)
			{
				if (prefixComboBox.SelectedItem == null)
				{
					// With no prefix chosen, no scan is started; OnStartButtonClick then
					// re-enables the button because the monitor is not running.
					System.Windows.Forms.MessageBox.Show(this, StringTable.bpv(-2109436880));

					return;
				}
				endAddressTextBox.Text = prefixComboBox.SelectedItem.ToString();
			}
			try
			{
				// A parse failure in either address or in the prefix shows a fixed message, and
				// any other exception from the range or from Start shows its own message. In both
				// cases no scan runs.
				monitor.Start(modeComboBox.SelectedIndex == 2
					? new IpAddressRange(System.Net.IPAddress.Parse(startAddressTextBox.Text), int.Parse(endAddressTextBox.Text))
					: new IpAddressRange(System.Net.IPAddress.Parse(startAddressTextBox.Text), System.Net.IPAddress.Parse(endAddressTextBox.Text)));
			}
			catch (System.FormatException)
			{
				System.Windows.Forms.MessageBox.Show(this, StringTable.bpv(-2109436863), StringTable.bpv(-2109436780), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(this, ex.Message, StringTable.bpv(-2109436780), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}
		else
		{
			monitor.Stop(false);
		}
	}

	private void OnStartButtonClick(object sender, System.EventArgs e)
	{
		// The button is disabled until SetIdle re-enables it through the monitor's callbacks. It
		// is re-enabled here if StartOrStop throws or started no scan (its own error paths).
		startButton.Enabled = false;
		try
		{
			StartOrStop();
			startButton.Enabled = !monitor.IsRunning();
		}
		catch
		{
			startButton.Enabled = true;
		}
	}

	/// <summary>
	/// Writes every current row, including the gray missing rows, as fixed-width text. Header
	/// titles and row cells are padded to set widths, with the address left-aligned and the other
	/// columns right-aligned. An existing file of the chosen name is overwritten.
	/// </summary>
	private void OnExportButtonClick(object sender, System.EventArgs e)
	{
		System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog()
		{
			Filter = StringTable.bpv(-2109355823)
		};

		if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append(StringTable.bpv(-2109363233).PadRight(16));
			builder.Append(StringTable.bpv(-2109365362).PadLeft(11));
			builder.Append(StringTable.bpv(-2109436793).PadLeft(9));
			builder.Append(StringTable.bpv(-2109436686).PadLeft(12));
			builder.AppendLine();
			foreach (System.Windows.Forms.ListViewItem item in hostListView.Items)
			{
				builder.Append(item.SubItems[1].Text.PadRight(16));
				builder.Append(item.SubItems[2].Text.PadLeft(10));
				builder.Append(item.SubItems[3].Text.PadLeft(11));
				builder.Append(item.SubItems[4].Text.PadLeft(13));
				builder.AppendLine();
			}
			System.IO.File.WriteAllText(dialog.FileName, builder.ToString());
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
			components.Dispose();
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the control tree. The ranges set here limit what reaches the monitor: threads 1 to
	/// 256 (default 64), retries 1 to 32 (default 2), timeout 10 to 10000 (default 1500), TTL 1 to
	/// 255 (default 32) and packet size 1 to 256 (default 32). The don't-fragment box is hidden.
	/// The host list sorts ascending using the comparer set in the constructor and takes its icons
	/// from stateImageList.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostMonitorForm));

		splitContainer = new System.Windows.Forms.SplitContainer();
		keepMissingCheckBox = new System.Windows.Forms.CheckBox();
		titleLabel = new System.Windows.Forms.Label();
		logoPanel = new System.Windows.Forms.Panel();
		prefixComboBox = new System.Windows.Forms.ComboBox();
		startButton = new Telerik.WinControls.UI.RadButton();
		endAddressLabel = new System.Windows.Forms.Label();
		startAddressLabel = new System.Windows.Forms.Label();
		modeLabel = new System.Windows.Forms.Label();
		continuousCheckBox = new System.Windows.Forms.CheckBox();
		retryCountLabel = new System.Windows.Forms.Label();
		threadCountLabel = new System.Windows.Forms.Label();
		retryCountUpDown = new System.Windows.Forms.NumericUpDown();
		threadCountUpDown = new System.Windows.Forms.NumericUpDown();
		packetSizeLabel = new System.Windows.Forms.Label();
		ttlLabel = new System.Windows.Forms.Label();
		timeoutLabel = new System.Windows.Forms.Label();
		dontFragmentCheckBox = new System.Windows.Forms.CheckBox();
		packetSizeUpDown = new System.Windows.Forms.NumericUpDown();
		ttlUpDown = new System.Windows.Forms.NumericUpDown();
		timeoutUpDown = new System.Windows.Forms.NumericUpDown();
		rangeSeparatorLabel = new System.Windows.Forms.Label();
		endAddressTextBox = new System.Windows.Forms.TextBox();
		startAddressTextBox = new System.Windows.Forms.TextBox();
		modeComboBox = new System.Windows.Forms.ComboBox();
		exportButton = new Telerik.WinControls.UI.RadButton();
		progressBar = new TextProgressBar();
		logListBox = new System.Windows.Forms.ListBox();
		hostListView = new DoubleBufferedListView();
		stateColumn = new System.Windows.Forms.ColumnHeader();
		addressColumn = new System.Windows.Forms.ColumnHeader();
		replyTimeColumn = new System.Windows.Forms.ColumnHeader();
		ratioColumn = new System.Windows.Forms.ColumnHeader();
		infoColumn = new System.Windows.Forms.ColumnHeader();
		stateImageList = new System.Windows.Forms.ImageList(components);
		toolTip = new System.Windows.Forms.ToolTip(components);
		((System.ComponentModel.ISupportInitialize)splitContainer).BeginInit();
		splitContainer.Panel1.SuspendLayout();
		splitContainer.Panel2.SuspendLayout();
		splitContainer.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)startButton).BeginInit();
		((System.ComponentModel.ISupportInitialize)retryCountUpDown).BeginInit();
		((System.ComponentModel.ISupportInitialize)threadCountUpDown).BeginInit();
		((System.ComponentModel.ISupportInitialize)packetSizeUpDown).BeginInit();
		((System.ComponentModel.ISupportInitialize)ttlUpDown).BeginInit();
		((System.ComponentModel.ISupportInitialize)timeoutUpDown).BeginInit();
		((System.ComponentModel.ISupportInitialize)exportButton).BeginInit();
		SuspendLayout();
		splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
		splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		splitContainer.IsSplitterFixed = true;
		splitContainer.Location = new System.Drawing.Point(0, 0);
		splitContainer.Name = StringTable.bpv(-2109436701);
		splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
		splitContainer.Panel1.BackColor = System.Drawing.Color.White;
		splitContainer.Panel1.Controls.Add(keepMissingCheckBox);
		splitContainer.Panel1.Controls.Add(titleLabel);
		splitContainer.Panel1.Controls.Add(logoPanel);
		splitContainer.Panel1.Controls.Add(prefixComboBox);
		splitContainer.Panel1.Controls.Add(startButton);
		splitContainer.Panel1.Controls.Add(endAddressLabel);
		splitContainer.Panel1.Controls.Add(startAddressLabel);
		splitContainer.Panel1.Controls.Add(modeLabel);
		splitContainer.Panel1.Controls.Add(continuousCheckBox);
		splitContainer.Panel1.Controls.Add(retryCountLabel);
		splitContainer.Panel1.Controls.Add(threadCountLabel);
		splitContainer.Panel1.Controls.Add(retryCountUpDown);
		splitContainer.Panel1.Controls.Add(threadCountUpDown);
		splitContainer.Panel1.Controls.Add(packetSizeLabel);
		splitContainer.Panel1.Controls.Add(ttlLabel);
		splitContainer.Panel1.Controls.Add(timeoutLabel);
		splitContainer.Panel1.Controls.Add(dontFragmentCheckBox);
		splitContainer.Panel1.Controls.Add(packetSizeUpDown);
		splitContainer.Panel1.Controls.Add(ttlUpDown);
		splitContainer.Panel1.Controls.Add(timeoutUpDown);
		splitContainer.Panel1.Controls.Add(rangeSeparatorLabel);
		splitContainer.Panel1.Controls.Add(endAddressTextBox);
		splitContainer.Panel1.Controls.Add(startAddressTextBox);
		splitContainer.Panel1.Controls.Add(modeComboBox);
		splitContainer.Panel2.BackColor = System.Drawing.Color.White;
		splitContainer.Panel2.Controls.Add(exportButton);
		splitContainer.Panel2.Controls.Add(progressBar);
		splitContainer.Panel2.Controls.Add(logListBox);
		splitContainer.Panel2.Controls.Add(hostListView);
		splitContainer.Size = new System.Drawing.Size(665, 475);
		splitContainer.SplitterDistance = 240;
		splitContainer.TabIndex = 0;
		keepMissingCheckBox.AutoSize = true;
		keepMissingCheckBox.Enabled = false;
		keepMissingCheckBox.Location = new System.Drawing.Point(414, 210);
		keepMissingCheckBox.Name = StringTable.bpv(-2109436718);
		keepMissingCheckBox.Size = new System.Drawing.Size(206, 17);
		keepMissingCheckBox.TabIndex = 25;
		keepMissingCheckBox.Text = StringTable.bpv(-2109436729);
		keepMissingCheckBox.UseVisualStyleBackColor = true;
		titleLabel.AutoSize = true;
		titleLabel.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		titleLabel.Location = new System.Drawing.Point(83, 36);
		titleLabel.Name = StringTable.bpv(-2109349513);
		titleLabel.Size = new System.Drawing.Size(44, 20);
		titleLabel.TabIndex = 24;
		titleLabel.Text = StringTable.bpv(-2109437165);
		logoPanel.BackgroundImage = (System.Drawing.Image)ImageResources.jdw();
		logoPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		logoPanel.Location = new System.Drawing.Point(12, 13);
		logoPanel.Name = StringTable.bpv(-2109343121);
		logoPanel.Size = new System.Drawing.Size(64, 64);
		logoPanel.TabIndex = 23;
		prefixComboBox.FormattingEnabled = true;
		prefixComboBox.Items.AddRange(new object[]
		{
			StringTable.bpv(-2109349018),
			StringTable.bpv(-2109349036),
			StringTable.bpv(-2109368933),
			StringTable.bpv(-2109379936),
			StringTable.bpv(-2109348978),
			StringTable.bpv(-2109348986),
			StringTable.bpv(-2109348962),
			StringTable.bpv(-2109348970),
			StringTable.bpv(-2109380223),
			StringTable.bpv(-2109367229),
			StringTable.bpv(-2109379877),
			StringTable.bpv(-2109380094),
			StringTable.bpv(-2109380057),
			StringTable.bpv(-2109379736),
			StringTable.bpv(-2109367222),
			StringTable.bpv(-2109380145),
			StringTable.bpv(-2109380141),
			StringTable.bpv(-2109380347),
			StringTable.bpv(-2109380310),
			StringTable.bpv(-2109367119),
			StringTable.bpv(-2109379971),
			StringTable.bpv(-2109379674),
			StringTable.bpv(-2109379765),
			StringTable.bpv(-2109380187),
			StringTable.bpv(-2109380279),
			StringTable.bpv(-2109379848),
			StringTable.bpv(-2109379939),
			StringTable.bpv(-2109379644),
			StringTable.bpv(-2109379607),
			StringTable.bpv(-2109379815),
			StringTable.bpv(-2109379778),
			StringTable.bpv(-2109437160)
		});
		prefixComboBox.Location = new System.Drawing.Point(345, 103);
		prefixComboBox.Name = StringTable.bpv(-2109437177);
		prefixComboBox.Size = new System.Drawing.Size(45, 21);
		prefixComboBox.TabIndex = 22;
		startButton.Font = new System.Drawing.Font(StringTable.bpv(-2109349626), 8.25f, System.Drawing.FontStyle.Bold);
		startButton.Location = new System.Drawing.Point(494, 101);
		startButton.Name = StringTable.bpv(-2109437072);
		startButton.Size = new System.Drawing.Size(89, 24);
		startButton.TabIndex = 20;
		startButton.Text = StringTable.bpv(-2109352313);
		startButton.Click += new System.EventHandler(OnStartButtonClick);
		endAddressLabel.AutoSize = true;
		endAddressLabel.Location = new System.Drawing.Point(342, 88);
		endAddressLabel.Name = StringTable.bpv(-2109437077);
		endAddressLabel.Size = new System.Drawing.Size(64, 13);
		endAddressLabel.TabIndex = 4;
		endAddressLabel.Text = StringTable.bpv(-2109436418);
		startAddressLabel.AutoSize = true;
		startAddressLabel.Location = new System.Drawing.Point(197, 88);
		startAddressLabel.Name = StringTable.bpv(-2109367333);
		startAddressLabel.Size = new System.Drawing.Size(67, 13);
		startAddressLabel.TabIndex = 2;
		startAddressLabel.Text = StringTable.bpv(-2109437094);
		modeLabel.AutoSize = true;
		modeLabel.Location = new System.Drawing.Point(109, 88);
		modeLabel.Name = StringTable.bpv(-2109362487);
		modeLabel.Size = new System.Drawing.Size(34, 13);
		modeLabel.TabIndex = 0;
		modeLabel.Text = StringTable.bpv(-2109437106);
		continuousCheckBox.AutoSize = true;
		continuousCheckBox.Location = new System.Drawing.Point(414, 186);
		continuousCheckBox.Name = StringTable.bpv(-2109436999);
		continuousCheckBox.Size = new System.Drawing.Size(107, 17);
		continuousCheckBox.TabIndex = 17;
		continuousCheckBox.Text = StringTable.bpv(-2109437039);
		continuousCheckBox.UseVisualStyleBackColor = true;
		continuousCheckBox.CheckedChanged += new System.EventHandler(OnContinuousChanged);
		retryCountLabel.Location = new System.Drawing.Point(289, 158);
		retryCountLabel.Name = StringTable.bpv(-2109349690);
		retryCountLabel.Size = new System.Drawing.Size(116, 20);
		retryCountLabel.TabIndex = 15;
		retryCountLabel.Text = StringTable.bpv(-2109437046);
		retryCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		threadCountLabel.Location = new System.Drawing.Point(286, 132);
		threadCountLabel.Name = StringTable.bpv(-2109349161);
		threadCountLabel.Size = new System.Drawing.Size(119, 20);
		threadCountLabel.TabIndex = 13;
		threadCountLabel.Text = StringTable.bpv(-2109436954);
		threadCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		retryCountUpDown.Location = new System.Drawing.Point(414, 158);
		retryCountUpDown.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
		retryCountUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
		retryCountUpDown.Name = StringTable.bpv(-2109436963);
		retryCountUpDown.Size = new System.Drawing.Size(64, 20);
		retryCountUpDown.TabIndex = 16;
		retryCountUpDown.Value = new decimal(new int[] { 2, 0, 0, 0 });
		retryCountUpDown.ValueChanged += new System.EventHandler(OnRetryCountChanged);
		threadCountUpDown.Location = new System.Drawing.Point(414, 132);
		threadCountUpDown.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
		threadCountUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
		threadCountUpDown.Name = StringTable.bpv(-2109437386);
		threadCountUpDown.Size = new System.Drawing.Size(64, 20);
		threadCountUpDown.TabIndex = 14;
		threadCountUpDown.Value = new decimal(new int[] { 64, 0, 0, 0 });
		threadCountUpDown.ValueChanged += new System.EventHandler(OnThreadCountChanged);
		packetSizeLabel.Location = new System.Drawing.Point(112, 184);
		packetSizeLabel.Name = StringTable.bpv(-2109349729);
		packetSizeLabel.Size = new System.Drawing.Size(82, 20);
		packetSizeLabel.TabIndex = 10;
		packetSizeLabel.Text = StringTable.bpv(-2109437396);
		packetSizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		ttlLabel.Location = new System.Drawing.Point(112, 158);
		ttlLabel.Name = StringTable.bpv(-2109349662);
		ttlLabel.Size = new System.Drawing.Size(82, 20);
		ttlLabel.TabIndex = 8;
		ttlLabel.Text = StringTable.bpv(-2109437440);
		ttlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		timeoutLabel.Location = new System.Drawing.Point(115, 134);
		timeoutLabel.Name = StringTable.bpv(-2109349401);
		timeoutLabel.Size = new System.Drawing.Size(79, 18);
		timeoutLabel.TabIndex = 6;
		timeoutLabel.Text = StringTable.bpv(-2109437428);
		timeoutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		dontFragmentCheckBox.AutoSize = true;
		dontFragmentCheckBox.Location = new System.Drawing.Point(203, 210);
		dontFragmentCheckBox.Name = StringTable.bpv(-2109437316);
		dontFragmentCheckBox.Size = new System.Drawing.Size(98, 17);
		dontFragmentCheckBox.TabIndex = 12;
		dontFragmentCheckBox.Text = StringTable.bpv(-2109437354);
		dontFragmentCheckBox.UseVisualStyleBackColor = true;
		dontFragmentCheckBox.Visible = false;
		dontFragmentCheckBox.CheckedChanged += new System.EventHandler(OnDontFragmentChanged);
		packetSizeUpDown.Location = new System.Drawing.Point(203, 184);
		packetSizeUpDown.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
		packetSizeUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
		packetSizeUpDown.Name = StringTable.bpv(-2109437368);
		packetSizeUpDown.Size = new System.Drawing.Size(64, 20);
		packetSizeUpDown.TabIndex = 11;
		packetSizeUpDown.Value = new decimal(new int[] { 32, 0, 0, 0 });
		packetSizeUpDown.ValueChanged += new System.EventHandler(OnPacketSizeChanged);
		ttlUpDown.Location = new System.Drawing.Point(203, 158);
		ttlUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
		ttlUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
		ttlUpDown.Name = StringTable.bpv(-2109437277);
		ttlUpDown.Size = new System.Drawing.Size(64, 20);
		ttlUpDown.TabIndex = 9;
		ttlUpDown.Value = new decimal(new int[] { 32, 0, 0, 0 });
		ttlUpDown.ValueChanged += new System.EventHandler(OnTtlChanged);
		timeoutUpDown.Location = new System.Drawing.Point(203, 132);
		timeoutUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
		timeoutUpDown.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
		timeoutUpDown.Name = StringTable.bpv(-2109437267);
		timeoutUpDown.Size = new System.Drawing.Size(64, 20);
		timeoutUpDown.TabIndex = 7;
		timeoutUpDown.Value = new decimal(new int[] { 1500, 0, 0, 0 });
		timeoutUpDown.ValueChanged += new System.EventHandler(OnTimeoutChanged);
		rangeSeparatorLabel.AutoSize = true;
		rangeSeparatorLabel.Location = new System.Drawing.Point(332, 108);
		rangeSeparatorLabel.Name = StringTable.bpv(-2109437309);
		rangeSeparatorLabel.Size = new System.Drawing.Size(10, 13);
		rangeSeparatorLabel.TabIndex = 19;
		rangeSeparatorLabel.Text = StringTable.bpv(-2109361694);
		endAddressTextBox.Location = new System.Drawing.Point(345, 104);
		endAddressTextBox.Name = StringTable.bpv(-2109437198);
		endAddressTextBox.Size = new System.Drawing.Size(130, 20);
		endAddressTextBox.TabIndex = 5;
		startAddressTextBox.Location = new System.Drawing.Point(199, 104);
		startAddressTextBox.Name = StringTable.bpv(-2109437216);
		startAddressTextBox.Size = new System.Drawing.Size(130, 20);
		startAddressTextBox.TabIndex = 3;
		modeComboBox.BackColor = System.Drawing.Color.White;
		modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		modeComboBox.FormattingEnabled = true;
		modeComboBox.Items.AddRange(new object[]
		{
			StringTable.bpv(-2109437228),
			StringTable.bpv(-2109437244),
			StringTable.bpv(-2109437643)
		});
		modeComboBox.Location = new System.Drawing.Point(112, 104);
		modeComboBox.Name = StringTable.bpv(-2109437659);
		modeComboBox.Size = new System.Drawing.Size(81, 21);
		modeComboBox.TabIndex = 1;
		modeComboBox.SelectedIndexChanged += new System.EventHandler(OnModeChanged);
		exportButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		exportButton.Font = new System.Drawing.Font(StringTable.bpv(-2109349626), 8.25f, System.Drawing.FontStyle.Bold);
		exportButton.Location = new System.Drawing.Point(527, 96);
		exportButton.Name = StringTable.bpv(-2109364990);
		exportButton.Size = new System.Drawing.Size(126, 24);
		exportButton.TabIndex = 21;
		exportButton.Text = StringTable.bpv(-2109391360);
		exportButton.Click += new System.EventHandler(OnExportButtonClick);
		progressBar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		progressBar.Font = new System.Drawing.Font(StringTable.bpv(-2109346597), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		progressBar.Location = new System.Drawing.Point(12, 97);
		progressBar.Name = StringTable.bpv(-2109437671);
		progressBar.Size = new System.Drawing.Size(410, 23);
		progressBar.TabIndex = 5;
		progressBar.Text = StringTable.bpv(-2109437582);
		progressBar.SetTextColor(System.Drawing.Color.Navy);
		logListBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		logListBox.FormattingEnabled = true;
		logListBox.Location = new System.Drawing.Point(13, 126);
		logListBox.Name = StringTable.bpv(-2109437587);
		logListBox.Size = new System.Drawing.Size(640, 95);
		logListBox.TabIndex = 3;
		hostListView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		hostListView.BackColor = System.Drawing.Color.White;
		hostListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
		{
			stateColumn,
			addressColumn,
			replyTimeColumn,
			ratioColumn,
			infoColumn
		});
		hostListView.FullRowSelect = true;
		hostListView.GridLines = true;
		hostListView.Location = new System.Drawing.Point(12, 3);
		hostListView.MultiSelect = false;
		hostListView.Name = StringTable.bpv(-2109437608);
		hostListView.Size = new System.Drawing.Size(641, 88);
		hostListView.SmallImageList = stateImageList;
		hostListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
		hostListView.TabIndex = 0;
		hostListView.UseCompatibleStateImageBehavior = false;
		hostListView.View = System.Windows.Forms.View.Details;
		hostListView.MouseMove += new System.Windows.Forms.MouseEventHandler(OnHostListMouseMove);
		stateColumn.Text = StringTable.bpv(-2109437620);
		stateColumn.Width = 27;
		addressColumn.Text = StringTable.bpv(-2109417032);
		addressColumn.Width = 108;
		replyTimeColumn.Text = StringTable.bpv(-2109437516);
		replyTimeColumn.Width = 91;
		ratioColumn.Text = StringTable.bpv(-2109436793);
		ratioColumn.Width = 56;
		infoColumn.Text = StringTable.bpv(-2109437522);
		infoColumn.Width = 319;
		stateImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject(StringTable.bpv(-2109437538));
		stateImageList.TransparentColor = System.Drawing.Color.White;
		stateImageList.Images.SetKeyName(0, StringTable.bpv(-2109361336));
		stateImageList.Images.SetKeyName(1, StringTable.bpv(-2109349018));
		stateImageList.Images.SetKeyName(2, StringTable.bpv(-2109349036));
		stateImageList.Images.SetKeyName(3, StringTable.bpv(-2109368933));
		stateImageList.Images.SetKeyName(4, StringTable.bpv(-2109379936));
		stateImageList.Images.SetKeyName(5, StringTable.bpv(-2109348978));
		stateImageList.Images.SetKeyName(6, StringTable.bpv(-2109348986));
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		BackColor = System.Drawing.Color.White;
		ClientSize = new System.Drawing.Size(665, 475);
		Controls.Add(splitContainer);
		MaximizeBox = false;
		MinimizeBox = false;
		Name = StringTable.bpv(-2109437447);
		ShowIcon = false;
		ShowInTaskbar = false;
		StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		Text = StringTable.bpv(-2109437165);

		FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnFormClosing);
		splitContainer.Panel1.ResumeLayout(false);
		splitContainer.Panel1.PerformLayout();
		splitContainer.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)splitContainer).EndInit();
		splitContainer.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)startButton).EndInit();
		((System.ComponentModel.ISupportInitialize)retryCountUpDown).EndInit();
		((System.ComponentModel.ISupportInitialize)threadCountUpDown).EndInit();
		((System.ComponentModel.ISupportInitialize)packetSizeUpDown).EndInit();
		((System.ComponentModel.ISupportInitialize)ttlUpDown).EndInit();
		((System.ComponentModel.ISupportInitialize)timeoutUpDown).EndInit();
		((System.ComponentModel.ISupportInitialize)exportButton).EndInit();
		ResumeLayout(false);
	}

	private sealed class IpAddressComparer : System.Collections.IComparer
	{
		public IpAddressComparer()
		{
		}

		public int Compare(object x, object y)
		{
			byte[] first = ((PingTarget)((System.Windows.Forms.ListViewItem)x).Tag).GetAddress().GetAddressBytes(),
				second = ((PingTarget)((System.Windows.Forms.ListViewItem)y).Tag).GetAddress().GetAddressBytes();
			int index = first.Length - 1;
			for (; index > 0 && first[index] == second[index]; index--)
				;
			return first[index] - second[index];
		}
	}
}
