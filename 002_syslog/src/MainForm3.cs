/*
 * Lists RTU poll definitions and responder definitions in two grids, runs them, and shows their
 * live values, counters and logs. In each grid row, cell 0 holds the config object and the other
 * cells mirror its command, value and counters. Adding, editing and deleting go through settings
 * dialogs and keep three things in step: the grid row, the entry in logSourceListBox, and the key
 * for that object in RegisterFormatter.LogTextBySource. Start puts a poller for each active row
 * into the static RtuPoller.Pollers and ResponderPoller.Pollers lists and starts refreshTimer.
 * Each tick copies counters into the visible grid, tails the selected device log and reports
 * stopped pollers; Stop tears all of this down. startButton.Enabled serves as the single "stopped"
 * flag that UpdateButtons derives the other buttons from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;

using ModbusPollerResponder;
using JALVATRA.RadioTools.Common;


public sealed class MainForm3 : Form
{
	/// <summary>
	/// Set true at the end of StartButton_Click and false in StopButton_Click. RefreshTimer_Tick
	/// restarts the timer only while this is true, so the tick that runs after Stop is the last
	/// one.
	/// </summary>
	private bool isPolling;

	private IContainer components;

	/// <summary>
	/// Pollers already reported as stopped in a message box during this run. RefreshTimer_Tick
	/// matches entries by config, so each config is reported once; StartButton_Click empties the
	/// list.
	/// </summary>
	private List<RtuPoller> reportedPollers = new List<RtuPoller>();

	public MainForm3()
	{
		// Creates every control first; each later step reads the buttons, grids or list box.
		this.InitializeComponent();
		this.UpdateButtons();
		// Reading Handle makes the window handle exist now, so RegisterFormatter stores a real
		// handle rather than zero.
		RegisterFormatter.NullHandle = this.Handle;
		// Must run before the Log calls below. It adds the general entry at index 0 and selects
		// it, and AppendLog shows file-written lines in the text box only while index 0 is
		// selected.
		this.ResetLogSources();
		this.Log(StringTable.GetString(-2109348358), new object[0]);
		this.Log(StringTable.GetString(-2109350007), new object[0]);
		// The form title fills the single placeholder of this format.
		this.Log(StringTable.GetString(-2109349913), new object[]
		{
			this.Text
		});
	}

	/// <summary>
	/// Cell layout, which RefreshGrids and ResetCountersButton_Click index into: 0 config object, 1
	/// command text, 2 formatted value, 3 sent, 4 received, 5 timeout, 6 error, 7 active flag.
	/// Counters start at 0 here.
	/// </summary>
	private void AddRtu(ModbusPollerResponder.RTU rtu)
	{
		this.rtuGrid.Rows.Add(new object[]
		{
			rtu,
			rtu.Command(),
			RegisterFormatter.FormatRegisterValue(rtu.Func, rtu.val, rtu.valType),
			0,
			0,
			0,
			0,
			rtu.IsActive
		});
		this.logSourceListBox.Items.Add(rtu);
		// Keeps any log text already stored for this object and adds its key only once.
		if (!RegisterFormatter.LogTextBySource.ContainsKey(rtu))
		{
			RegisterFormatter.LogTextBySource.Add(rtu, string.Empty);
		}
	}

	/// <summary>
	/// Responder row layout differs from the RTU grid: 0 config, 1 hidden info column left empty, 2
	/// received, 3 sent, 4 timeout, 5 error, 6 active flag.
	/// </summary>
	private void AddResponder(Responder responder)
	{
		this.responderGrid.Rows.Add(new object[]
		{
			responder,
			string.Empty,
			0,
			0,
			0,
			0,
			responder.IsActive
		});
		this.logSourceListBox.Items.Add(responder);
		if (!RegisterFormatter.LogTextBySource.ContainsKey(responder))
		{
			RegisterFormatter.LogTextBySource.Add(responder, string.Empty);
		}
	}

	/// <summary>
	/// Opens the settings dialog that matches the visible tab, seeded with the next 1-based row
	/// number (4 when three rows exist). On OK it adds the row and log source, logs the event and
	/// updates the buttons.
	/// </summary>
	private void AddButton_Click(object sender, EventArgs e)
	{
		if (this.tabControl.SelectedTab == this.rtuTabPage)
		{
			using (RtuSettingsDialog rtuSettingsDialog = new RtuSettingsDialog(this.rtuGrid.Rows.Count + 1))
			{
				if (rtuSettingsDialog.ShowDialog() == DialogResult.OK)
				{
					this.AddRtu(rtuSettingsDialog.Config);
					this.Log(StringTable.GetString(-2109349935), new object[]
					{
						rtuSettingsDialog.Config
					});
					this.UpdateButtons();
				}
				// Leaves after the RTU dialog whatever its result, so the responder branch is
				// never checked on the RTU tab.
				return;
			}
		}
		if (this.tabControl.SelectedTab == this.responderTabPage)
		{
			using (ModbusSettingsForm modbusSettingsForm = new ModbusSettingsForm(this.responderGrid.Rows.Count + 1))
			{
				if (modbusSettingsForm.ShowDialog() == DialogResult.OK)
				{
					this.AddResponder(modbusSettingsForm.modbusResponder);
					this.Log(StringTable.GetString(-2109349940), new object[]
					{
						modbusSettingsForm.modbusResponder
					});
					this.UpdateButtons();
				}
			}
		}
	}

	private void EditButton_Click(object sender, EventArgs e)
	{
		bool flag = this.tabControl.SelectedTab == this.rtuTabPage;
		if (flag)
		{
			if (this.rtuGrid.CurrentRow != null)
			{
				RTU rtu = (RTU)this.rtuGrid.CurrentRow.Cells[0].Value;
				// The dialog receives the row's config by ref. On OK its Config is written back
				// into cell 0, since it may be a different object from the one passed in.
				using (RtuSettingsDialog rtuSettingsDialog = new RtuSettingsDialog(ref rtu))
				{
					if (sender is DataGridView && this.stopButton.Enabled)
					{
						rtuSettingsDialog.DisableConnectionSettings();
					}
					if (rtuSettingsDialog.ShowDialog() == DialogResult.OK)
					{
						// Only the identity, command and active cells are rewritten here; value
						// and counters are left for RefreshGrids.
						this.rtuGrid.CurrentRow.Cells[0].Value = rtuSettingsDialog.Config;
						this.rtuGrid.CurrentRow.Cells[1].Value = rtuSettingsDialog.Config.Command();
						this.rtuGrid.CurrentRow.Cells[7].Value = rtuSettingsDialog.Config.IsActive;
						this.UpdateButtons();
						this.Log(StringTable.GetString(-2109350356), new object[]
						{
							rtuSettingsDialog.Config
						});
						this.rtuGrid.Refresh();
					}
					return;
				}
			}
		}
		if (this.tabControl.SelectedTab == this.responderTabPage)
		{
			if (this.responderGrid.CurrentRow != null)
			{
				Responder responder = (Responder)this.responderGrid.CurrentRow.Cells[0].Value;
				using (ModbusSettingsForm modbusSettingsForm = new ModbusSettingsForm(ref responder))
				{
					// On the responder tab UpdateButtons does not tie the edit button to
					// startButton, so editing is possible during a run. While stopButton is
					// enabled a session is running, and the connection group is then locked.
					if (this.stopButton.Enabled)
					{
						modbusSettingsForm.LockConnectionGroup();
					}
					if (modbusSettingsForm.ShowDialog() == DialogResult.OK)
					{
						this.responderGrid.CurrentRow.Cells[0].Value = modbusSettingsForm.modbusResponder;
						this.responderGrid.CurrentRow.Cells[6].Value = modbusSettingsForm.modbusResponder.IsActive;
						this.UpdateButtons();
						this.Log(StringTable.GetString(-2109350390), new object[]
						{
							modbusSettingsForm.modbusResponder
						});
						this.responderGrid.Refresh();
					}
				}
			}
		}
	}

	/// <summary>
	/// Asks for confirmation, then removes the current row from the visible tab's grid, the log
	/// source list and LogTextBySource. Delete is enabled only while stopped, because UpdateButtons
	/// ties it to addButton or editButton, which both need startButton enabled.
	/// </summary>
	private void DeleteButton_Click(object sender, EventArgs e)
	{
		if (this.tabControl.SelectedTab == this.rtuTabPage)
		{
			if (this.rtuGrid.CurrentRow != null && MessageBox.Show(this, StringTable.GetString(-2109350299), StringTable.GetString(-2109350214), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				RTU rTU = this.rtuGrid.CurrentRow.Cells[0].Value as RTU;
				this.rtuGrid.Rows.Remove(this.rtuGrid.CurrentRow);
				this.logSourceListBox.Items.Remove(rTU);
				if (RegisterFormatter.LogTextBySource.ContainsKey(rTU))
				{
					RegisterFormatter.LogTextBySource.Remove(rTU);
				}
				this.UpdateButtons();
				this.rtuGrid.Refresh();
				this.Log(StringTable.GetString(-2109350229), new object[]
				{
					rTU
				});
			}
		}
		else
		{
			if (this.tabControl.SelectedTab == this.responderTabPage && this.responderGrid.CurrentRow != null && MessageBox.Show(this, StringTable.GetString(-2109350272), StringTable.GetString(-2109350214), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				Responder responder = this.responderGrid.CurrentRow.Cells[0].Value as Responder;
				this.responderGrid.Rows.Remove(this.responderGrid.CurrentRow);
				this.logSourceListBox.Items.Remove(responder);
				if (RegisterFormatter.LogTextBySource.ContainsKey(responder))
				{
					RegisterFormatter.LogTextBySource.Remove(responder);
				}
				this.UpdateButtons();
				this.responderGrid.Refresh();
				this.Log(StringTable.GetString(-2109350182), new object[]
				{
					responder
				});
			}
		}
	}

	/// <summary>
	/// Derives every toolbar and bottom button from startButton.Enabled, which means "stopped", and
	/// from the visible tab. Example: stopped on the RTU tab with two rows turns add, edit and
	/// delete on; running on the same tab turns all three off. On the log tab neither branch runs,
	/// so edit and delete keep their previous state.
	/// </summary>
	private void UpdateButtons()
	{
		this.stopButton.Enabled = !this.startButton.Enabled;
		this.resetCountersButton.Enabled = this.startButton.Enabled;
		bool flag = this.tabControl.SelectedTab == this.rtuTabPage || this.tabControl.SelectedTab == this.responderTabPage;
		this.addButton.Enabled = (this.startButton.Enabled & flag);
		if (this.tabControl.SelectedTab == this.rtuTabPage)
		{
			// Precedence: > binds tighter than &, and & binds tighter than &&, so this reads
			// addButton.Enabled && ((Count > 0) & flag).
			this.editButton.Enabled = (this.addButton.Enabled && this.rtuGrid.Rows.Count > 0 & flag);
			this.deleteButton.Enabled = (this.editButton.Enabled & flag);
		}
		else
		{
			if (this.tabControl.SelectedTab == this.responderTabPage)
			{
				this.editButton.Enabled = (this.responderGrid.Rows.Count > 0 & flag);
				this.deleteButton.Enabled = (this.addButton.Enabled && this.responderGrid.Rows.Count > 0 & flag);
			}
		}
		this.saveConfigButton.Enabled = this.startButton.Enabled;
		this.loadConfigButton.Enabled = this.saveConfigButton.Enabled;
		// Clearing the log is offered only on the log tab; saving also needs text in the box.
		this.clearLogButton.Enabled = (this.tabControl.SelectedTab == this.logTabPage);
		this.saveLogButton.Enabled = (this.clearLogButton.Enabled && this.logTextBox.TextLength > 0);
	}

	/// <summary>
	/// First copies the existing config file to a backup path made of the name plus a suffix. The
	/// old backup is deleted first, because File.Copy without overwrite throws when the target
	/// exists. The lists are then rebuilt in grid order and saved.
	/// </summary>
	private void SaveConfigButton_Click(object sender, EventArgs e)
	{
		string modbusToolConfigFileName = SettingsManager.GetModbusToolConfigFileName();
		string text = modbusToolConfigFileName + StringTable.GetString(-2109354177);
		if (File.Exists(modbusToolConfigFileName))
		{
			if (File.Exists(text))
			{
				File.Delete(text);
			}
			File.Copy(modbusToolConfigFileName, text);
			MessageBox.Show(StringTable.GetString(-2109350604) + text);
		}
		ConfigPollRespond.FilePath = modbusToolConfigFileName;
		// Reloads from disk before replacing the two lists, so any other content of the instance
		// comes from the file.
		ConfigPollRespond.Reload();
		ConfigPollRespond.Instance.ListPollers.Clear();
		ConfigPollRespond.Instance.ListResponds.Clear();
		foreach (object obj in this.rtuGrid.Rows)
		{
			DataGridViewRow dataGridViewRow = (DataGridViewRow)obj;
			// Adds the same objects the grid cells hold, not copies.
			ConfigPollRespond.Instance.ListPollers.Add(dataGridViewRow.Cells[0].Value as RTU);
		}
		foreach (object obj2 in this.responderGrid.Rows)
		{
			DataGridViewRow dataGridViewRow2 = (DataGridViewRow)obj2;
			ConfigPollRespond.Instance.ListResponds.Add(dataGridViewRow2.Cells[0].Value as Responder);
		}
		foreach (RTU rTU in ConfigPollRespond.Instance.ListPollers)
		{
			// Clears the live value on those shared objects before saving, so the grid's value
			// cell also loses its value in memory, not only in the file.
			rTU.val = null;
		}
		ConfigPollRespond.Instance.Save();
		MessageBox.Show(StringTable.GetString(-2109350645) + modbusToolConfigFileName);
		this.UpdateButtons();
	}

	/// <summary>
	/// Replaces both grids with the contents of the config file, or reports the missing path when
	/// the file does not exist.
	/// </summary>
	private void LoadConfigButton_Click(object sender, EventArgs e)
	{
		string modbusToolConfigFileName = SettingsManager.GetModbusToolConfigFileName();
		if (File.Exists(modbusToolConfigFileName))
		{
			ConfigPollRespond.FilePath = modbusToolConfigFileName;
			ConfigPollRespond.Instance.ListPollers.Clear();
			ConfigPollRespond.Instance.ListResponds.Clear();
			ConfigPollRespond.Reload();
			this.rtuGrid.Rows.Clear();
			this.responderGrid.Rows.Clear();
			// Drops every per-device log text key but keeps key 0. AddRtu and AddResponder below
			// then add fresh keys in file order.
			this.ResetLogSources();
			foreach (RTU rTU in ConfigPollRespond.Instance.ListPollers)
			{
				this.AddRtu(rTU);
			}
			foreach (Responder responder in ConfigPollRespond.Instance.ListResponds)
			{
				this.AddResponder(responder);
			}
			MessageBox.Show(StringTable.GetString(-2109350532) + modbusToolConfigFileName);
			this.UpdateButtons();
		}
		else
		{
			MessageBox.Show(StringTable.GetString(-2109350566) + modbusToolConfigFileName + StringTable.GetString(-2109350577));
		}
	}

	/// <summary>
	/// Does nothing for an empty message. With writeToFile the line gets a timestamp prefix and a
	/// suffix, goes to Logger2, and is shown only while the general source (index 0) is selected.
	/// Without it, as for messages from WndProc, the raw text is always appended.
	/// </summary>
	private void AppendLog(string message, bool writeToFile)
	{
		if (message.Length > 0)
		{
			string text = message;
			if (writeToFile)
			{
				text = DateTime.Now.ToString(StringTable.GetString(-2109350494)) + message + StringTable.GetString(-2109349959);
				Logger2.WriteLogEntry(false, text, new object[0]);
			}
			if (!writeToFile || (writeToFile && this.logSourceListBox.SelectedIndex == 0))
			{
				this.logTextBox.AppendText(text);
				this.logTextBox.Refresh();
			}
		}
	}

	/// <summary>
	/// Fills the format's placeholders from args and writes to file. Every caller in this form
	/// passes zero or one argument.
	/// </summary>
	private void Log(string format, object[] args)
	{
		this.AppendLog(string.Format(format, args), true);
	}

	/// <summary>
	/// Creates and starts a poller for one RTU and returns it so StartButton_Click can keep it in
	/// RtuPoller.Pollers.
	/// </summary>
	private RtuPoller StartRtuPoller(RTU rtu)
	{
		RtuPoller rtuPoller = new RtuPoller(rtu);
		this.Log(StringTable.GetString(-2109350512), new object[]
		{
			rtu.ToString()
		});
		rtuPoller.Start();
		return rtuPoller;
	}

	/// <summary>
	/// Same pattern for a responder; the result goes into ResponderPoller.Pollers.
	/// </summary>
	private ResponderPoller StartResponder(Responder responder)
	{
		ResponderPoller responderPoller = new ResponderPoller(responder);
		this.Log(StringTable.GetString(-2109350519), new object[]
		{
			responder.ToString()
		});
		responderPoller.Start();
		return responderPoller;
	}

	private void StartButton_Click(object sender, EventArgs e)
	{
		this.Log(StringTable.GetString(-2109350425), new object[0]);
		// Disabling startButton before UpdateButtons switches every button into the running state.
		this.startButton.Enabled = false;
		this.UpdateButtons();
		// Clearing these lets stops from an earlier run be reported again and leaves only this
		// run's pollers in the static lists.
		this.reportedPollers.Clear();
		RtuPoller.Pollers.Clear();
		foreach (object obj in this.rtuGrid.Rows)
		{
			DataGridViewRow dataGridViewRow = (DataGridViewRow)obj;
			RTU rTU = (RTU)dataGridViewRow.Cells[0].Value;
			bool isActive = rTU.IsActive;
			// Inactive rows get no poller, so RefreshGrids leaves their cells unchanged during the
			// run.
			if (isActive)
			{
				RtuPoller.Pollers.Add(this.StartRtuPoller(rTU));
			}
		}
		ResponderPoller.Pollers.Clear();
		foreach (object obj2 in this.responderGrid.Rows)
		{
			DataGridViewRow dataGridViewRow2 = (DataGridViewRow)obj2;
			Responder responder = (Responder)dataGridViewRow2.Cells[0].Value;
			bool isActive2 = responder.IsActive;
			if (isActive2)
			{
				ResponderPoller.Pollers.Add(this.StartResponder(responder));
			}
		}
		// refreshTimer is a WinForms timer that ticks on the UI thread only after this handler
		// returns, so isPolling is already true at the first tick.
		this.refreshTimer.Start();
		this.isPolling = true;
	}

	/// <summary>
	/// Also called from MainForm3_FormClosed with null sender and args, which it never reads. Each
	/// poller is stopped before the static lists are emptied, and exceptions are swallowed so the
	/// timer is still stopped.
	/// </summary>
	private void StopButton_Click(object sender, EventArgs e)
	{
		this.Log(StringTable.GetString(-2109350437), new object[0]);
		this.startButton.Enabled = true;
		this.UpdateButtons();
		this.Log(StringTable.GetString(-2109350456), new object[0]);
		try
		{
			foreach (RtuPoller rtuPoller in RtuPoller.Pollers)
			{
				rtuPoller.Stop();
			}
			RtuPoller.Pollers.Clear();
			foreach (ResponderPoller responderPoller in ResponderPoller.Pollers)
			{
				responderPoller.Stop();
			}
			ResponderPoller.Pollers.Clear();
		}
		catch
		{
		}
		try
		{
			this.isPolling = false;
			this.refreshTimer.Stop();
		}
		catch
		{
		}
	}

	/// <summary>
	/// Updates only the grid of the visible tab. A row is rewritten when a running poller holds its
	/// config, or at any time while stopped. For example, during a run an inactive RTU row keeps
	/// the numbers it had at Start.
	/// </summary>
	private void RefreshGrids()
	{
		try
		{
			if (this.tabControl.SelectedTab == this.rtuTabPage)
			{
				foreach (object obj in this.rtuGrid.Rows)
				{
					DataGridViewRow dataGridViewRow = (DataGridViewRow)obj;
					RTU rTU = (RTU)dataGridViewRow.Cells[0].Value;
					if (RtuPoller.Pollers.Find((RtuPoller x) => x.config == rTU) != null || this.startButton.Enabled)
					{
						// Cells 3 to 6 are sent, received, timeout and error, matching the RTU
						// column order.
						this.rtuGrid.Rows[dataGridViewRow.Index].Cells[2].Value = RegisterFormatter.FormatRegisterValue(rTU.Func, rTU.val, rTU.valType);
						this.rtuGrid.Rows[dataGridViewRow.Index].Cells[3].Value = rTU.SentCnt;
						this.rtuGrid.Rows[dataGridViewRow.Index].Cells[4].Value = rTU.ReceiveCnt;
						this.rtuGrid.Rows[dataGridViewRow.Index].Cells[5].Value = rTU.TimeoutCnt;
						this.rtuGrid.Rows[dataGridViewRow.Index].Cells[6].Value = rTU.ErrCnt;
					}
				}
				this.rtuGrid.Refresh();
			}
			else
			{
				if (this.tabControl.SelectedTab == this.responderTabPage)
				{
					foreach (object obj2 in this.responderGrid.Rows)
					{
						DataGridViewRow dataGridViewRow2 = (DataGridViewRow)obj2;
						Responder responder = (Responder)dataGridViewRow2.Cells[0].Value;
						if (ResponderPoller.Pollers.Find((ResponderPoller x) => x.config == responder) != null || this.startButton.Enabled)
						{
							// Responder column order puts received before sent: cell 2 received,
							// cell 3 sent.
							this.responderGrid.Rows[dataGridViewRow2.Index].Cells[2].Value = responder.ReceiveCnt;
							this.responderGrid.Rows[dataGridViewRow2.Index].Cells[3].Value = responder.SentCnt;
							this.responderGrid.Rows[dataGridViewRow2.Index].Cells[4].Value = responder.TimeoutCnt;
							this.responderGrid.Rows[dataGridViewRow2.Index].Cells[5].Value = responder.ErrCnt;
						}
					}
					this.responderGrid.Refresh();
				}
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Ticks refresh only the visible grid, so a newly shown tab is refreshed at once instead of
	/// waiting for the next tick.
	/// </summary>
	private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.UpdateButtons();
		this.RefreshGrids();
	}

	private void RefreshTimer_Tick(object sender, EventArgs e)
	{
		// Stopping first makes the 500 ms interval count from the end of this tick's work. The
		// timer is restarted only if polling is still on.
		this.refreshTimer.Stop();
		try
		{
			// Tailing applies only with file logging on and a device source selected; index 0 is
			// the general log.
			if (Config.Instance.UseLog && RegisterFormatter.SelectedLogSource != null && this.logSourceListBox.SelectedIndex > 0)
			{
				string text = string.Empty;
				if (RegisterFormatter.SelectedLogSource is RTULogger)
				{
					text = (RegisterFormatter.SelectedLogSource as RTULogger).GetFileName();
				}
				else
				{
					if (RegisterFormatter.SelectedLogSource is ResponderLogger)
					{
						text = (RegisterFormatter.SelectedLogSource as ResponderLogger).GetFileName();
					}
				}
				if (text != string.Empty)
				{
					// Reads from the offset equal to the text box length, at most 32000 bytes per
					// tick, and decodes them as ASCII, one byte per character. Example: with 1200
					// characters shown and a 1500-byte file, 300 bytes are appended. A 50000-byte
					// gap is caught up over two ticks. This relies on the box holding the file as
					// loaded by LogSourceListBox_SelectedIndexChanged.
					byte[] array = new byte[32000];
					int num = 0;
					FileStream fileStream = File.OpenRead(text);
					try
					{
						fileStream.Position = (long)this.logTextBox.TextLength;
						num = fileStream.Read(array, 0, array.Length);
					}
					finally
					{
						if (fileStream != null)
						{
							fileStream.Dispose();
						}
					}
					if (num > 0)
					{
						string @string = System.Text.Encoding.ASCII.GetString(array, 0, num);
						this.logTextBox.AppendText(@string);
						this.logTextBox.SelectionStart = this.logTextBox.TextLength;
						this.logTextBox.ScrollToCaret();
					}
				}
			}
			using (List<RtuPoller>.Enumerator enumerator = RtuPoller.Pollers.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					RtuPoller poller = enumerator.Current;
					// A poller that asks to stop is announced once, with its config text and
					// status, and then remembered in reportedPollers.
					if (poller.IsStopRequested() && !this.reportedPollers.Any((RtuPoller y) => y.config == poller.config))
					{
						this.reportedPollers.Add(poller);
						MessageBoxHelper.ShowMessage(string.Format(StringTable.GetString(-2109350869), poller.config.ToString(), poller.GetStatus()), StringTable.GetString(-2109350902));
					}
				}
			}
		}
		catch
		{
		}
		// Runs even if the body above threw, so the grids keep updating when a log file cannot be
		// read.
		this.RefreshGrids();
		if (this.isPolling)
		{
			this.refreshTimer.Start();
		}
	}

	/// <summary>
	/// Stops pollers before saving size, location and tab index to Config.Instance. The closing
	/// line is logged last.
	/// </summary>
	private void MainForm3_FormClosed(object sender, FormClosedEventArgs e)
	{
		this.StopButton_Click(null, null);
		Config.Instance.wSize = base.Size;
		Config.Instance.wPoint = base.Location;
		Config.Instance.TabNum = this.tabControl.SelectedIndex;
		Config.Instance.Save();
		this.Log(StringTable.GetString(-2109350785), new object[0]);
	}

	private void LoadSettings()
	{
		Config.Reload();
		// A stored size is applied only if it is at least 50 wide and 30 high, and a location only
		// if both coordinates are non-negative. For example, a stored point (-8, 100) keeps the
		// default location.
		if (Config.Instance.wSize.Height >= 30 && Config.Instance.wSize.Width >= 50)
		{
			base.Size = Config.Instance.wSize;
		}
		if (Config.Instance.wPoint.X >= 0 && Config.Instance.wPoint.Y >= 0)
		{
			base.Location = Config.Instance.wPoint;
		}
		// Changing the tab here raises SelectedIndexChanged. Setting the check box raises
		// CheckedChanged, which writes UseLog back and saves Config if the value changes.
		this.tabControl.SelectedIndex = Config.Instance.TabNum;
		this.useLogCheckBox.Checked = Config.Instance.UseLog;
	}

	private void MainForm3_Load(object sender, EventArgs e)
	{
		// Settings are applied on Load, after the constructor has built the controls and the log
		// sources.
		this.LoadSettings();
	}

	[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
	protected override void WndProc(ref Message m)
	{
		try
		{
			// Messages carrying Logger2.StringMessageId pass a BSTR pointer in WParam. The
			// converted text is appended as is and never written to file again. base.WndProc still
			// handles every message, this one included.
			if (m.Msg == Logger2.StringMessageId)
			{
				IntPtr wParam = m.WParam;
				if (wParam != IntPtr.Zero)
				{
					this.AppendLog(Marshal.PtrToStringBSTR(wParam), false);
				}
			}
			base.WndProc(ref m);
		}
		catch
		{
		}
	}

	private void TabControl_DrawItem(object sender, DrawItemEventArgs e)
	{
		int index = e.Index;
		if (index != 0)
		{
			if (index == 1)
			{
				e.Graphics.FillRectangle(new SolidBrush(Color.Blue), e.Bounds);
			}
		}
		else
		{
			e.Graphics.FillRectangle(new SolidBrush(Color.Red), e.Bounds);
		}
		Rectangle bounds = e.Bounds;
		bounds.Inflate(-2, -2);
		e.Graphics.DrawString(this.tabControl.TabPages[e.Index].Text, this.Font, SystemBrushes.HighlightText, bounds);
	}

	/// <summary>
	/// Enabled only while stopped. Zeroes the value and counters on each config object and in the
	/// matching cells, so both stay in agreement.
	/// </summary>
	private void ResetCountersButton_Click(object sender, EventArgs e)
	{
		this.Log(StringTable.GetString(-2109350829), new object[0]);
		foreach (object obj in this.rtuGrid.Rows)
		{
			DataGridViewRow dataGridViewRow = (DataGridViewRow)obj;
			RTU rTU = (RTU)dataGridViewRow.Cells[0].Value;
			rTU.val = 0;
			rTU.ErrCnt = 0;
			rTU.ReceiveCnt = 0;
			rTU.SentCnt = 0;
			rTU.TimeoutCnt = 0;
			dataGridViewRow.Cells[2].Value = 0;
			dataGridViewRow.Cells[3].Value = 0;
			dataGridViewRow.Cells[4].Value = 0;
			dataGridViewRow.Cells[5].Value = 0;
			dataGridViewRow.Cells[6].Value = 0;
		}
		foreach (object obj2 in this.responderGrid.Rows)
		{
			DataGridViewRow dataGridViewRow2 = (DataGridViewRow)obj2;
			Responder responder = (Responder)dataGridViewRow2.Cells[0].Value;
			responder.ErrCnt = 0;
			responder.ReceiveCnt = 0;
			responder.SentCnt = 0;
			responder.TimeoutCnt = 0;
			dataGridViewRow2.Cells[2].Value = 0;
			dataGridViewRow2.Cells[3].Value = 0;
			dataGridViewRow2.Cells[4].Value = 0;
			dataGridViewRow2.Cells[5].Value = 0;
		}
	}

	/// <summary>
	/// Rebuilds the list with only the general entry. Setting the selection raises
	/// LogSourceListBox_SelectedIndexChanged.
	/// </summary>
	private void ResetLogSources()
	{
		object selectedItem = this.logSourceListBox.SelectedItem;
		this.logSourceListBox.Items.Clear();
		this.logSourceListBox.Items.Add(StringTable.GetString(-2109350844));
		// LogTextBySource key 0 is the general log's text. It survives the reset while every per-device
		// entry is dropped. Each device is keyed by its own config object.
		if (RegisterFormatter.LogTextBySource.ContainsKey(0))
		{
			object value = RegisterFormatter.LogTextBySource[0];
			RegisterFormatter.LogTextBySource.Clear();
			RegisterFormatter.LogTextBySource.Add(0, value);
		}
		else
		{
			RegisterFormatter.LogTextBySource.Add(0, string.Empty);
		}
		foreach (object obj in this.logSourceListBox.Items)
		{
			// Both sides are typed object, so == compares references. The old selection is kept
			// only if it is the same object just added; otherwise index 0 is selected below.
			if (obj == selectedItem)
			{
				this.logSourceListBox.SelectedItem = obj;
				break;
			}
		}
		if (this.logSourceListBox.SelectedIndex < 0 && this.logSourceListBox.Items.Count > 0)
		{
			this.logSourceListBox.SelectedIndex = 0;
		}
	}

	/// <summary>
	/// With UseLog on, it loads the whole file for the new source, and that length becomes the tail
	/// offset for RefreshTimer_Tick. With it off, it shows the in-memory text from LogTextBySource:
	/// key 0 for the general entry, otherwise the selected object.
	/// </summary>
	private void LogSourceListBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		try
		{
			// SelectedLogSource tracks the selected source object. The refresh tick reads it to pick
			// which file to tail, so it must change together with the selection.
			if (RegisterFormatter.SelectedLogSource != this.logSourceListBox.SelectedItem)
			{
				RegisterFormatter.SelectedLogSource = this.logSourceListBox.SelectedItem;
				bool useLog = Config.Instance.UseLog;
				if (useLog)
				{
					string text = string.Empty;
					if (this.logSourceListBox.SelectedIndex == 0)
					{
						text = Logger2.GetLogFilePath();
					}
					else
					{
						// Items that are RTULogger or ResponderLogger supply their own file name;
						// any other item leaves text empty, and the box keeps its content.
						if (this.logSourceListBox.SelectedItem is RTULogger)
						{
							text = (this.logSourceListBox.SelectedItem as RTULogger).GetFileName();
						}
						else
						{
							if (this.logSourceListBox.SelectedItem is ResponderLogger)
							{
								text = (this.logSourceListBox.SelectedItem as ResponderLogger).GetFileName();
							}
						}
					}
					if (text != string.Empty && File.Exists(text))
					{
						string text2 = File.ReadAllText(text);
						this.logTextBox.Clear();
						this.logTextBox.Text = text2;
						this.logTextBox.SelectionStart = this.logTextBox.TextLength;
						this.logTextBox.ScrollToCaret();
					}
				}
				else
				{
					this.logTextBox.Clear();
					if (this.logSourceListBox.SelectedIndex == 0)
					{
						this.logTextBox.Text = RegisterFormatter.LogTextBySource[0].ToString();
					}
					else
					{
						this.logTextBox.Text = RegisterFormatter.LogTextBySource[RegisterFormatter.SelectedLogSource].ToString();
					}
					this.logTextBox.SelectionStart = this.logTextBox.TextLength;
					this.logTextBox.ScrollToCaret();
				}
			}
		}
		catch
		{
		}
	}

	private void RtuGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
	{
		// Edits only when the double-clicked row is the current row and the edit button is
		// enabled. The grid becomes the sender, which EditButton_Click inspects.
		if (this.rtuGrid.CurrentRow != null && this.rtuGrid.CurrentRow.Index == e.RowIndex && this.editButton.Enabled)
		{
			this.EditButton_Click(sender, null);
		}
	}

	private void ResponderGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
	{
		if (this.responderGrid.CurrentRow != null && this.responderGrid.CurrentRow.Index == e.RowIndex && this.editButton.Enabled)
		{
			this.EditButton_Click(sender, null);
		}
	}

	private void UseLogCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		// Saved at once, so the choice survives even without a normal close.
		Config.Instance.UseLog = this.useLogCheckBox.Checked;
		Config.Instance.Save();
	}

	/// <summary>
	/// Writes the text box as shown to the chosen file. A failure is logged and shown in a message
	/// box, and buttons are updated after either outcome.
	/// </summary>
	private void SaveLogButton_Click(object sender, EventArgs e)
	{
		try
		{
			using (SaveFileDialog saveFileDialog = new SaveFileDialog())
			{
				saveFileDialog.Title = StringTable.GetString(-2109350731);
				saveFileDialog.Filter = StringTable.GetString(-2109350743);
				saveFileDialog.DefaultExt = StringTable.GetString(-2109350036);
				saveFileDialog.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					File.WriteAllText(saveFileDialog.FileName, this.logTextBox.Text);
					this.Log(StringTable.GetString(-2109350756), new object[]
					{
						saveFileDialog.FileName
					});
				}
			}
		}
		catch (Exception ex)
		{
			this.Log(StringTable.GetString(-2109350661), new object[]
			{
				ex.Message
			});
			MessageBox.Show(this, ex.Message, StringTable.GetString(-2109350703), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		this.UpdateButtons();
	}

	private void ClearLogButton_Click(object sender, EventArgs e)
	{
		if (MessageBox.Show(this, StringTable.GetString(-2109350716), StringTable.GetString(-2109350214), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			// Logged before clearing, so the line reaches the file while the box is then emptied.
			this.Log(StringTable.GetString(-2109351152), new object[0]);
			// Rebuilds one empty entry per list item: key 0 for index 0, and the item object for
			// each device. With three items the keys are 0, an RTU and a responder.
			RegisterFormatter.LogTextBySource.Clear();
			for (int i = 0; i < this.logSourceListBox.Items.Count; i++)
			{
				if (i == 0)
				{
					RegisterFormatter.LogTextBySource.Add(0, string.Empty);
				}
				else
				{
					RegisterFormatter.LogTextBySource.Add(this.logSourceListBox.Items[i], string.Empty);
				}
			}
			this.logTextBox.Clear();
		}
	}

	private void DeviceSetupButton_Click(object sender, EventArgs e)
	{
		ConfigurationForm deviceSetupForm = new ConfigurationForm();
	}

	/// <summary>
	/// Flips deviceSetupButton, which starts hidden, between shown and hidden.
	/// </summary>
	private void SetupTogglePictureBox_Click(object sender, EventArgs e)
	{
		bool visible = this.deviceSetupButton.Visible;
		if (visible)
		{
			this.deviceSetupButton.Visible = false;
		}
		else
		{
			this.deviceSetupButton.Visible = true;
		}
	}

	/// <summary>
	/// components owns the image list and refreshTimer, which are disposed with the form.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Column order set here fixes the cell indexes used by AddRtu, AddResponder, RefreshGrids and
	/// ResetCountersButton_Click. refreshTimer ticks every 500 ms.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MainForm3));
		DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
		this.rtuGrid = new DataGridView();
		this.rtuNameColumn = new DataGridViewTextBoxColumn();
		this.rtuCommandColumn = new DataGridViewTextBoxColumn();
		this.rtuValueColumn = new DataGridViewTextBoxColumn();
		this.rtuSentColumn = new DataGridViewTextBoxColumn();
		this.rtuReceivedColumn = new DataGridViewTextBoxColumn();
		this.rtuTimeoutColumn = new DataGridViewTextBoxColumn();
		this.rtuErrorColumn = new DataGridViewTextBoxColumn();
		this.rtuActiveColumn = new DataGridViewCheckBoxColumn();
		this.toolStrip = new ToolStrip();
		this.addButton = new ToolStripButton();
		this.editButton = new ToolStripButton();
		this.deleteButton = new ToolStripButton();
		this.toolStripSeparator1 = new ToolStripSeparator();
		this.loadConfigButton = new ToolStripButton();
		this.saveConfigButton = new ToolStripButton();
		this.toolStripSeparator2 = new ToolStripSeparator();
		this.clearLogButton = new ToolStripButton();
		this.saveLogButton = new ToolStripButton();
		this.toolStripSeparator3 = new ToolStripSeparator();
		this.deviceSetupButton = new ToolStripButton();
		this.tabControl = new TabControl();
		this.rtuTabPage = new TabPage();
		this.responderTabPage = new TabPage();
		this.responderGrid = new DataGridView();
		this.responderNameColumn = new DataGridViewTextBoxColumn();
		this.responderInfoColumn = new DataGridViewTextBoxColumn();
		this.responderReceivedColumn = new DataGridViewTextBoxColumn();
		this.responderSentColumn = new DataGridViewTextBoxColumn();
		this.responderTimeoutColumn = new DataGridViewTextBoxColumn();
		this.responderErrorColumn = new DataGridViewTextBoxColumn();
		this.responderActiveColumn = new DataGridViewCheckBoxColumn();
		this.logTabPage = new TabPage();
		this.logSplitContainer = new SplitContainer();
		this.logSourceGroupBox = new GroupBox();
		this.logSourceListBox = new ListBox();
		this.logOptionsPanel = new Panel();
		this.logTextBox = new TextBox();
		this.tabImageList = new ImageList(this.components);
		this.bottomPanel = new Panel();
		this.setupTogglePictureBox = new PictureBox();
		this.useLogCheckBox = new CheckBox();
		this.stopButton = new Button();
		this.startButton = new Button();
		this.resetCountersButton = new Button();
		this.refreshTimer = new System.Windows.Forms.Timer(this.components);
		((ISupportInitialize)this.rtuGrid).BeginInit();
		this.toolStrip.SuspendLayout();
		this.tabControl.SuspendLayout();
		this.rtuTabPage.SuspendLayout();
		this.responderTabPage.SuspendLayout();
		((ISupportInitialize)this.responderGrid).BeginInit();
		this.logTabPage.SuspendLayout();
		((ISupportInitialize)this.logSplitContainer).BeginInit();
		this.logSplitContainer.Panel1.SuspendLayout();
		this.logSplitContainer.Panel2.SuspendLayout();
		this.logSplitContainer.SuspendLayout();
		this.logSourceGroupBox.SuspendLayout();
		this.bottomPanel.SuspendLayout();
		((ISupportInitialize)this.setupTogglePictureBox).BeginInit();
		base.SuspendLayout();
		this.rtuGrid.AllowUserToAddRows = false;
		this.rtuGrid.AllowUserToDeleteRows = false;
		this.rtuGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		this.rtuGrid.BackgroundColor = SystemColors.ButtonFace;
		dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle.BackColor = SystemColors.Control;
		dataGridViewCellStyle.Font = new Font(StringTable.GetString(-2109346597), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
		dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
		dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
		dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
		dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
		this.rtuGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
		this.rtuGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.rtuGrid.Columns.AddRange(new DataGridViewColumn[]
		{
			this.rtuNameColumn,
			this.rtuCommandColumn,
			this.rtuValueColumn,
			this.rtuSentColumn,
			this.rtuReceivedColumn,
			this.rtuTimeoutColumn,
			this.rtuErrorColumn,
			this.rtuActiveColumn
		});
		dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle2.BackColor = SystemColors.Window;
		dataGridViewCellStyle2.Font = new Font(StringTable.GetString(-2109346597), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
		dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
		dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
		dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
		dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
		this.rtuGrid.DefaultCellStyle = dataGridViewCellStyle2;
		this.rtuGrid.Dock = DockStyle.Fill;
		this.rtuGrid.Location = new Point(3, 3);
		this.rtuGrid.Name = StringTable.GetString(-2109351157);
		this.rtuGrid.ReadOnly = true;
		dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle3.BackColor = SystemColors.Control;
		dataGridViewCellStyle3.Font = new Font(StringTable.GetString(-2109346597), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
		dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
		dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
		dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
		dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
		this.rtuGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
		this.rtuGrid.RowHeadersWidth = 10;
		this.rtuGrid.Size = new Size(800, 356);
		this.rtuGrid.TabIndex = 34;
		this.rtuGrid.CellMouseDoubleClick += this.RtuGrid_CellMouseDoubleClick;
		this.rtuNameColumn.HeaderText = StringTable.GetString(-2109344742);
		this.rtuNameColumn.Name = StringTable.GetString(-2109351052);
		this.rtuNameColumn.ReadOnly = true;
		this.rtuCommandColumn.HeaderText = StringTable.GetString(-2109351071);
		this.rtuCommandColumn.Name = StringTable.GetString(-2109351085);
		this.rtuCommandColumn.ReadOnly = true;
		this.rtuValueColumn.FillWeight = 40f;
		this.rtuValueColumn.HeaderText = StringTable.GetString(-2109351076);
		this.rtuValueColumn.Name = StringTable.GetString(-2109351096);
		this.rtuValueColumn.ReadOnly = true;
		this.rtuSentColumn.FillWeight = 35f;
		this.rtuSentColumn.HeaderText = StringTable.GetString(-2109350987);
		this.rtuSentColumn.Name = StringTable.GetString(-2109351006);
		this.rtuSentColumn.ReadOnly = true;
		this.rtuReceivedColumn.FillWeight = 35f;
		this.rtuReceivedColumn.HeaderText = StringTable.GetString(-2109350994);
		this.rtuReceivedColumn.Name = StringTable.GetString(-2109351009);
		this.rtuReceivedColumn.ReadOnly = true;
		this.rtuTimeoutColumn.FillWeight = 35f;
		this.rtuTimeoutColumn.HeaderText = StringTable.GetString(-2109351025);
		this.rtuTimeoutColumn.Name = StringTable.GetString(-2109350913);
		this.rtuTimeoutColumn.ReadOnly = true;
		this.rtuErrorColumn.FillWeight = 35f;
		this.rtuErrorColumn.HeaderText = StringTable.GetString(-2109350936);
		this.rtuErrorColumn.Name = StringTable.GetString(-2109350949);
		this.rtuErrorColumn.ReadOnly = true;
		this.rtuActiveColumn.FillWeight = 25f;
		this.rtuActiveColumn.HeaderText = StringTable.GetString(-2109350970);
		this.rtuActiveColumn.Name = StringTable.GetString(-2109351375);
		this.rtuActiveColumn.ReadOnly = true;
		this.toolStrip.ImageScalingSize = new Size(24, 24);
		this.toolStrip.Items.AddRange(new ToolStripItem[]
		{
			this.addButton,
			this.editButton,
			this.deleteButton,
			this.toolStripSeparator1,
			this.loadConfigButton,
			this.saveConfigButton,
			this.toolStripSeparator2,
			this.clearLogButton,
			this.saveLogButton,
			this.toolStripSeparator3,
			this.deviceSetupButton
		});
		this.toolStrip.Location = new Point(0, 0);
		this.toolStrip.Name = StringTable.GetString(-2109351389);
		this.toolStrip.Size = new Size(841, 31);
		this.toolStrip.TabIndex = 35;
		this.addButton.AutoSize = false;
		this.addButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.addButton.Image = (Image)componentResourceManager.GetObject(StringTable.GetString(-2109351380));
		this.addButton.ImageTransparentColor = Color.Magenta;
		this.addButton.Name = StringTable.GetString(-2109351422);
		this.addButton.Size = new Size(32, 28);
		this.addButton.Text = StringTable.GetString(-2109351410);
		this.addButton.Click += this.AddButton_Click;
		this.editButton.AutoSize = false;
		this.editButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.editButton.Image = (Image)componentResourceManager.GetObject(StringTable.GetString(-2109351299));
		this.editButton.ImageTransparentColor = Color.Magenta;
		this.editButton.Name = StringTable.GetString(-2109351342);
		this.editButton.Size = new Size(32, 28);
		this.editButton.Text = StringTable.GetString(-2109351331);
		this.editButton.Click += this.EditButton_Click;
		this.deleteButton.AutoSize = false;
		this.deleteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.deleteButton.Image = (Image)componentResourceManager.GetObject(StringTable.GetString(-2109351245));
		this.deleteButton.ImageTransparentColor = Color.Magenta;
		this.deleteButton.Name = StringTable.GetString(-2109351263);
		this.deleteButton.Size = new Size(32, 28);
		this.deleteButton.Text = StringTable.GetString(-2109351251);
		this.deleteButton.Click += this.DeleteButton_Click;
		this.toolStripSeparator1.AutoSize = false;
		this.toolStripSeparator1.Name = StringTable.GetString(-2109351295);
		this.toolStripSeparator1.Size = new Size(32, 31);
		this.loadConfigButton.AutoSize = false;
		this.loadConfigButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.loadConfigButton.Image = (Image)componentResourceManager.GetObject(StringTable.GetString(-2109351169));
		this.loadConfigButton.ImageTransparentColor = Color.Magenta;
		this.loadConfigButton.Name = StringTable.GetString(-2109351216);
		this.loadConfigButton.Size = new Size(32, 28);
		this.loadConfigButton.Text = StringTable.GetString(-2109351225);
		this.loadConfigButton.Click += this.LoadConfigButton_Click;
		this.saveConfigButton.AutoSize = false;
		this.saveConfigButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.saveConfigButton.Image = (Image)componentResourceManager.GetObject(StringTable.GetString(-2109351618));
		this.saveConfigButton.ImageTransparentColor = Color.Magenta;
		this.saveConfigButton.Name = StringTable.GetString(-2109351657);
		this.saveConfigButton.Size = new Size(32, 28);
		this.saveConfigButton.Text = StringTable.GetString(-2109351674);
		this.saveConfigButton.Click += this.SaveConfigButton_Click;
		this.toolStripSeparator2.AutoSize = false;
		this.toolStripSeparator2.Name = StringTable.GetString(-2109351555);
		this.toolStripSeparator2.Size = new Size(32, 31);
		this.clearLogButton.AutoSize = false;
		this.clearLogButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.clearLogButton.Enabled = false;
		this.clearLogButton.Image = (Image)componentResourceManager.GetObject(StringTable.GetString(-2109351576));
		this.clearLogButton.ImageTransparentColor = Color.Magenta;
		this.clearLogButton.Name = StringTable.GetString(-2109351616);
		this.clearLogButton.Size = new Size(32, 28);
		this.clearLogButton.Text = StringTable.GetString(-2109351498);
		this.clearLogButton.Click += this.ClearLogButton_Click;
		this.saveLogButton.AutoSize = false;
		this.saveLogButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.saveLogButton.Enabled = false;
		this.saveLogButton.Image = (Image)componentResourceManager.GetObject(StringTable.GetString(-2109351515));
		this.saveLogButton.ImageTransparentColor = Color.Magenta;
		this.saveLogButton.Name = StringTable.GetString(-2109351521);
		this.saveLogButton.Size = new Size(32, 28);
		this.saveLogButton.Text = StringTable.GetString(-2109351537);
		this.saveLogButton.Visible = false;
		this.saveLogButton.Click += this.SaveLogButton_Click;
		this.toolStripSeparator3.AutoSize = false;
		this.toolStripSeparator3.Name = StringTable.GetString(-2109351456);
		this.toolStripSeparator3.Size = new Size(32, 31);
		this.deviceSetupButton.BackColor = Color.Gainsboro;
		this.deviceSetupButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
		this.deviceSetupButton.Font = new Font(StringTable.GetString(-2109349626), 8f, FontStyle.Bold);
		this.deviceSetupButton.Image = (Image)componentResourceManager.GetObject(StringTable.GetString(-2109351458));
		this.deviceSetupButton.ImageTransparentColor = Color.Magenta;
		this.deviceSetupButton.Name = StringTable.GetString(-2109351884);
		this.deviceSetupButton.Size = new Size(119, 28);
		this.deviceSetupButton.Text = StringTable.GetString(-2109351896);
		this.deviceSetupButton.Visible = false;
		this.deviceSetupButton.Click += this.DeviceSetupButton_Click;
		this.tabControl.Alignment = TabAlignment.Left;
		this.tabControl.Controls.Add(this.rtuTabPage);
		this.tabControl.Controls.Add(this.responderTabPage);
		this.tabControl.Controls.Add(this.logTabPage);
		this.tabControl.Dock = DockStyle.Fill;
		this.tabControl.HotTrack = true;
		this.tabControl.ImageList = this.tabImageList;
		this.tabControl.Location = new Point(0, 31);
		this.tabControl.Multiline = true;
		this.tabControl.Name = StringTable.GetString(-2109351930);
		this.tabControl.SelectedIndex = 0;
		this.tabControl.Size = new Size(841, 370);
		this.tabControl.TabIndex = 51;
		this.tabControl.SelectedIndexChanged += this.TabControl_SelectedIndexChanged;
		this.rtuTabPage.Controls.Add(this.rtuGrid);
		this.rtuTabPage.ImageKey = StringTable.GetString(-2109351923);
		this.rtuTabPage.Location = new Point(31, 4);
		this.rtuTabPage.Name = StringTable.GetString(-2109351810);
		this.rtuTabPage.Padding = new Padding(3);
		this.rtuTabPage.Size = new Size(806, 362);
		this.rtuTabPage.TabIndex = 0;
		this.rtuTabPage.Text = StringTable.GetString(-2109351825);
		this.rtuTabPage.UseVisualStyleBackColor = true;
		this.responderTabPage.Controls.Add(this.responderGrid);
		this.responderTabPage.ImageKey = StringTable.GetString(-2109351847);
		this.responderTabPage.Location = new Point(31, 4);
		this.responderTabPage.Name = StringTable.GetString(-2109351862);
		this.responderTabPage.Padding = new Padding(3);
		this.responderTabPage.Size = new Size(806, 362);
		this.responderTabPage.TabIndex = 1;
		this.responderTabPage.Text = StringTable.GetString(-2109351752);
		this.responderTabPage.UseVisualStyleBackColor = true;
		this.responderGrid.AllowUserToAddRows = false;
		this.responderGrid.AllowUserToDeleteRows = false;
		this.responderGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		this.responderGrid.BackgroundColor = SystemColors.ButtonFace;
		dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle4.BackColor = SystemColors.Control;
		dataGridViewCellStyle4.Font = new Font(StringTable.GetString(-2109346597), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
		dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
		dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
		dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
		dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
		this.responderGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
		this.responderGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.responderGrid.Columns.AddRange(new DataGridViewColumn[]
		{
			this.responderNameColumn,
			this.responderInfoColumn,
			this.responderReceivedColumn,
			this.responderSentColumn,
			this.responderTimeoutColumn,
			this.responderErrorColumn,
			this.responderActiveColumn
		});
		dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle5.BackColor = SystemColors.Window;
		dataGridViewCellStyle5.Font = new Font(StringTable.GetString(-2109346597), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
		dataGridViewCellStyle5.ForeColor = SystemColors.ControlText;
		dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
		dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
		dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
		this.responderGrid.DefaultCellStyle = dataGridViewCellStyle5;
		this.responderGrid.Dock = DockStyle.Fill;
		this.responderGrid.Location = new Point(3, 3);
		this.responderGrid.Name = StringTable.GetString(-2109351761);
		this.responderGrid.ReadOnly = true;
		dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle6.BackColor = SystemColors.Control;
		dataGridViewCellStyle6.Font = new Font(StringTable.GetString(-2109346597), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
		dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
		dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
		dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
		dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
		this.responderGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
		this.responderGrid.RowHeadersWidth = 10;
		this.responderGrid.Size = new Size(800, 356);
		this.responderGrid.TabIndex = 35;
		this.responderGrid.CellMouseDoubleClick += this.ResponderGrid_CellMouseDoubleClick;
		this.responderNameColumn.HeaderText = StringTable.GetString(-2109351779);
		this.responderNameColumn.Name = StringTable.GetString(-2109351797);
		this.responderNameColumn.ReadOnly = true;
		this.responderInfoColumn.HeaderText = StringTable.GetString(-2109351702);
		this.responderInfoColumn.Name = StringTable.GetString(-2109351718);
		this.responderInfoColumn.ReadOnly = true;
		this.responderInfoColumn.Visible = false;
		this.responderReceivedColumn.FillWeight = 35f;
		this.responderReceivedColumn.HeaderText = StringTable.GetString(-2109350994);
		this.responderReceivedColumn.Name = StringTable.GetString(-2109352135);
		this.responderReceivedColumn.ReadOnly = true;
		this.responderSentColumn.FillWeight = 35f;
		this.responderSentColumn.HeaderText = StringTable.GetString(-2109350987);
		this.responderSentColumn.Name = StringTable.GetString(-2109352168);
		this.responderSentColumn.ReadOnly = true;
		this.responderTimeoutColumn.FillWeight = 35f;
		this.responderTimeoutColumn.HeaderText = StringTable.GetString(-2109351025);
		this.responderTimeoutColumn.Name = StringTable.GetString(-2109352065);
		this.responderTimeoutColumn.ReadOnly = true;
		this.responderErrorColumn.FillWeight = 35f;
		this.responderErrorColumn.HeaderText = StringTable.GetString(-2109350936);
		this.responderErrorColumn.Name = StringTable.GetString(-2109352098);
		this.responderErrorColumn.ReadOnly = true;
		this.responderActiveColumn.FillWeight = 25f;
		this.responderActiveColumn.HeaderText = StringTable.GetString(-2109350970);
		this.responderActiveColumn.Name = StringTable.GetString(-2109352003);
		this.responderActiveColumn.ReadOnly = true;
		this.logTabPage.Controls.Add(this.logSplitContainer);
		this.logTabPage.ImageKey = StringTable.GetString(-2109352061);
		this.logTabPage.Location = new Point(31, 4);
		this.logTabPage.Name = StringTable.GetString(-2109352051);
		this.logTabPage.Padding = new Padding(3);
		this.logTabPage.Size = new Size(806, 362);
		this.logTabPage.TabIndex = 2;
		this.logTabPage.Text = StringTable.GetString(-2109351943);
		this.logTabPage.UseVisualStyleBackColor = true;
		this.logSplitContainer.Dock = DockStyle.Fill;
		this.logSplitContainer.Location = new Point(3, 3);
		this.logSplitContainer.Name = StringTable.GetString(-2109351962);
		this.logSplitContainer.Panel1.Controls.Add(this.logSourceGroupBox);
		this.logSplitContainer.Panel2.Controls.Add(this.logTextBox);
		this.logSplitContainer.Size = new Size(800, 356);
		this.logSplitContainer.SplitterDistance = 172;
		this.logSplitContainer.TabIndex = 2;
		this.logSourceGroupBox.Controls.Add(this.logSourceListBox);
		this.logSourceGroupBox.Controls.Add(this.logOptionsPanel);
		this.logSourceGroupBox.Dock = DockStyle.Fill;
		this.logSourceGroupBox.Location = new Point(0, 0);
		this.logSourceGroupBox.Name = StringTable.GetString(-2109351984);
		this.logSourceGroupBox.Size = new Size(172, 356);
		this.logSourceGroupBox.TabIndex = 1;
		this.logSourceGroupBox.TabStop = false;
		this.logSourceGroupBox.Text = StringTable.GetString(-2109351943);
		this.logSourceListBox.Dock = DockStyle.Fill;
		this.logSourceListBox.FormattingEnabled = true;
		this.logSourceListBox.Location = new Point(3, 16);
		this.logSourceListBox.Name = StringTable.GetString(-2109351972);
		this.logSourceListBox.Size = new Size(166, 274);
		this.logSourceListBox.TabIndex = 1;
		this.logSourceListBox.SelectedIndexChanged += this.LogSourceListBox_SelectedIndexChanged;
		this.logOptionsPanel.Dock = DockStyle.Bottom;
		this.logOptionsPanel.Location = new Point(3, 290);
		this.logOptionsPanel.Name = StringTable.GetString(-2109343121);
		this.logOptionsPanel.Size = new Size(166, 63);
		this.logOptionsPanel.TabIndex = 0;
		this.logOptionsPanel.Visible = false;
		this.logTextBox.BackColor = SystemColors.ButtonFace;
		this.logTextBox.Dock = DockStyle.Fill;
		this.logTextBox.Location = new Point(0, 0);
		this.logTextBox.Multiline = true;
		this.logTextBox.Name = StringTable.GetString(-2109351985);
		this.logTextBox.ScrollBars = ScrollBars.Vertical;
		this.logTextBox.Size = new Size(624, 356);
		this.logTextBox.TabIndex = 0;
		this.tabImageList.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(StringTable.GetString(-2109352390));
		this.tabImageList.TransparentColor = Color.Transparent;
		this.tabImageList.Images.SetKeyName(0, StringTable.GetString(-2109351847));
		this.tabImageList.Images.SetKeyName(1, StringTable.GetString(-2109351923));
		this.tabImageList.Images.SetKeyName(2, StringTable.GetString(-2109352061));
		this.bottomPanel.Controls.Add(this.setupTogglePictureBox);
		this.bottomPanel.Controls.Add(this.useLogCheckBox);
		this.bottomPanel.Controls.Add(this.stopButton);
		this.bottomPanel.Controls.Add(this.startButton);
		this.bottomPanel.Controls.Add(this.resetCountersButton);
		this.bottomPanel.Dock = DockStyle.Bottom;
		this.bottomPanel.Location = new Point(0, 401);
		this.bottomPanel.Name = StringTable.GetString(-2109352431);
		this.bottomPanel.Size = new Size(841, 46);
		this.bottomPanel.TabIndex = 52;
		this.setupTogglePictureBox.Location = new Point(368, 8);
		this.setupTogglePictureBox.Name = StringTable.GetString(-2109352445);
		this.setupTogglePictureBox.Size = new Size(55, 29);
		this.setupTogglePictureBox.TabIndex = 35;
		this.setupTogglePictureBox.TabStop = false;
		this.setupTogglePictureBox.Click += this.SetupTogglePictureBox_Click;
		this.useLogCheckBox.AutoSize = true;
		this.useLogCheckBox.Location = new Point(443, 17);
		this.useLogCheckBox.Name = StringTable.GetString(-2109352336);
		this.useLogCheckBox.Size = new Size(90, 17);
		this.useLogCheckBox.TabIndex = 51;
		this.useLogCheckBox.Text = StringTable.GetString(-2109352352);
		this.useLogCheckBox.UseVisualStyleBackColor = true;
		this.useLogCheckBox.Visible = false;
		this.useLogCheckBox.CheckedChanged += this.UseLogCheckBox_CheckedChanged;
		this.stopButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.stopButton.Enabled = false;
		this.stopButton.Image = (Image)componentResourceManager.GetObject(StringTable.GetString(-2109352364));
		this.stopButton.ImageAlign = ContentAlignment.MiddleLeft;
		this.stopButton.Location = new Point(110, 6);
		this.stopButton.Name = StringTable.GetString(-2109352375);
		this.stopButton.Size = new Size(93, 33);
		this.stopButton.TabIndex = 49;
		this.stopButton.Text = StringTable.GetString(-2109352268);
		this.stopButton.UseVisualStyleBackColor = true;
		this.stopButton.Click += this.StopButton_Click;
		this.startButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.startButton.Image = (Image)componentResourceManager.GetObject(StringTable.GetString(-2109352287));
		this.startButton.ImageAlign = ContentAlignment.MiddleLeft;
		this.startButton.Location = new Point(10, 6);
		this.startButton.Name = StringTable.GetString(-2109352299);
		this.startButton.Size = new Size(93, 33);
		this.startButton.TabIndex = 48;
		this.startButton.Text = StringTable.GetString(-2109352313);
		this.startButton.UseVisualStyleBackColor = true;
		this.startButton.Click += this.StartButton_Click;
		this.resetCountersButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.resetCountersButton.Image = (Image)componentResourceManager.GetObject(StringTable.GetString(-2109352205));
		this.resetCountersButton.ImageAlign = ContentAlignment.MiddleLeft;
		this.resetCountersButton.Location = new Point(211, 6);
		this.resetCountersButton.Name = StringTable.GetString(-2109352211);
		this.resetCountersButton.Size = new Size(151, 33);
		this.resetCountersButton.TabIndex = 50;
		this.resetCountersButton.Text = StringTable.GetString(-2109352251);
		this.resetCountersButton.UseVisualStyleBackColor = true;
		this.resetCountersButton.Click += this.ResetCountersButton_Click;
		this.refreshTimer.Interval = 500;
		this.refreshTimer.Tick += this.RefreshTimer_Tick;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = Color.White;
		base.ClientSize = new Size(841, 447);
		base.Controls.Add(this.tabControl);
		base.Controls.Add(this.toolStrip);
		base.Controls.Add(this.bottomPanel);
		base.Icon = (Icon)componentResourceManager.GetObject(StringTable.GetString(-2109352642));
		base.Name = StringTable.GetString(-2109352659);
		this.Text = StringTable.GetString(-2109352679);
		base.FormClosed += this.MainForm3_FormClosed;
		base.Load += this.MainForm3_Load;
		((ISupportInitialize)this.rtuGrid).EndInit();
		this.toolStrip.ResumeLayout(false);
		this.toolStrip.PerformLayout();
		this.tabControl.ResumeLayout(false);
		this.rtuTabPage.ResumeLayout(false);
		this.responderTabPage.ResumeLayout(false);
		((ISupportInitialize)this.responderGrid).EndInit();
		this.logTabPage.ResumeLayout(false);
		this.logSplitContainer.Panel1.ResumeLayout(false);
		this.logSplitContainer.Panel2.ResumeLayout(false);
		this.logSplitContainer.Panel2.PerformLayout();
		((ISupportInitialize)this.logSplitContainer).EndInit();
		this.logSplitContainer.ResumeLayout(false);
		this.logSourceGroupBox.ResumeLayout(false);
		this.bottomPanel.ResumeLayout(false);
		this.bottomPanel.PerformLayout();
		((ISupportInitialize)this.setupTogglePictureBox).EndInit();
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	/// <summary>
	/// Cell 0 of each row holds the RTU config object itself; the other cells are display copies.
	/// </summary>
	private DataGridView rtuGrid;

	private ToolStrip toolStrip;

	private ToolStripButton addButton;

	private ToolStripButton editButton;

	private ToolStripButton deleteButton;

	private Button resetCountersButton;

	private Button stopButton;

	/// <summary>
	/// Its Enabled state doubles as the "not polling" flag read by UpdateButtons, RefreshGrids and
	/// EditButton_Click.
	/// </summary>
	private Button startButton;

	private ToolStripSeparator toolStripSeparator1;

	private TabControl tabControl;

	private TabPage rtuTabPage;

	private TabPage responderTabPage;

	private ImageList tabImageList;

	private Panel bottomPanel;

	/// <summary>
	/// Cell 0 of each row holds the Responder config object.
	/// </summary>
	private DataGridView responderGrid;

	private ToolStripButton saveConfigButton;

	private ToolStripButton loadConfigButton;

	private ToolStripSeparator toolStripSeparator2;

	private TabPage logTabPage;

	/// <summary>
	/// In file mode its text length is the read offset for tailing the selected log file.
	/// </summary>
	private TextBox logTextBox;

	private System.Windows.Forms.Timer refreshTimer;

	private GroupBox logSourceGroupBox;

	/// <summary>
	/// Index 0 is the general log; each other item is a device config object that also serves as a
	/// key in LogTextBySource.
	/// </summary>
	private ListBox logSourceListBox;

	private Panel logOptionsPanel;

	private CheckBox useLogCheckBox;

	private ToolStripButton clearLogButton;

	private ToolStripButton saveLogButton;

	private ToolStripSeparator toolStripSeparator3;

	private SplitContainer logSplitContainer;

	private DataGridViewTextBoxColumn rtuNameColumn;

	private DataGridViewTextBoxColumn rtuCommandColumn;

	private DataGridViewTextBoxColumn rtuValueColumn;

	private DataGridViewTextBoxColumn rtuSentColumn;

	private DataGridViewTextBoxColumn rtuReceivedColumn;

	private DataGridViewTextBoxColumn rtuTimeoutColumn;

	private DataGridViewTextBoxColumn rtuErrorColumn;

	private DataGridViewCheckBoxColumn rtuActiveColumn;

	private DataGridViewTextBoxColumn responderNameColumn;

	private DataGridViewTextBoxColumn responderInfoColumn;

	private DataGridViewTextBoxColumn responderReceivedColumn;

	private DataGridViewTextBoxColumn responderSentColumn;

	private DataGridViewTextBoxColumn responderTimeoutColumn;

	private DataGridViewTextBoxColumn responderErrorColumn;

	private DataGridViewCheckBoxColumn responderActiveColumn;

	private ToolStripButton deviceSetupButton;

	private PictureBox setupTogglePictureBox;
}
