/*
 * Buffers rows of strings per session key and flushes them on a thread-pool timer to the storer of
 * the matching session. RegisterSession must run for a key before Enqueue can add rows to it.
 * Enqueue and ProcessQueue share each key's list and lock on that list, and the flush copies and
 * empties it under the lock so storing happens outside it.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;

#endregion

internal sealed partial class MessageQueue {
	/// <summary>
	/// The list for each key also serves as that key's lock object.
	/// </summary>
	private Dictionary<string, List<String[]>> queues = new Dictionary<String, List<String[]>>();

	/// <summary>
	/// Keyed the same as queues; supplies the storer for each flush.
	/// </summary>
	private Dictionary<String, FourFieldRecord> sessions = new Dictionary<String, FourFieldRecord>();
	private System.Threading.Timer timer;
	private int intervalMilliseconds;

	/// <summary>
	/// A value of zero or below falls back to 30 seconds, so 5 gives a 5000 ms period. The timer is
	/// still null here, so SetInterval only stores the period and the first tick comes one period
	/// after construction.
	/// </summary>
	public MessageQueue(int intervalSeconds) {
		if(intervalSeconds > 0) {
			SetInterval(intervalSeconds);
		} else {
			SetInterval(30);
		}

		timer = new System.Threading.Timer(OnTimerTick, null, intervalMilliseconds, intervalMilliseconds);
	}

	public MessageQueue():this(30) { }

	public int GetInterval() { return intervalMilliseconds; }

	public void SetInterval(int intervalSeconds) {
		intervalMilliseconds = intervalSeconds * 1000;
		// Once the timer exists, a new interval also triggers an immediate flush because the due
		// time is 0.
		if(timer != null) {
			timer.Change(0, intervalMilliseconds);
		}
	}

	/// <summary>
	/// Registering the same key again keeps the first session object.
	/// </summary>
	public void RegisterSession(FourFieldRecord session) {
		if(!queues.ContainsKey(session.GetKey())) {
			queues.Add(session.GetKey(), new List<String[]>());
		}

		if(!sessions.ContainsKey(session.GetKey())) {
			sessions.Add(session.GetKey(), session);
		}
	}

	/// <summary>
	/// An unregistered key makes the indexer throw KeyNotFoundException, which is caught and logged
	/// as a warning. Pulse wakes one thread waiting on the list, if any.
	/// </summary>
	public void Enqueue(String key, String[] message) {
		try {
			lock(queues[key]) {
				if(queues.ContainsKey(key)) {
					queues[key].Add(message);
				}

				System.Threading.Monitor.Pulse(queues[key]);
			}
		} catch(Exception exception) {
			EventLogWriter.WriteEntry(StringTable.Get(-2109235231) + exception.Message, EventLogEntryType.Warning);
		}
	}

	private void OnTimerTick(Object state) { ProcessQueue(); }

	/// <summary>
	/// Hands each session's queued rows to its storer and empties the queue; rows that the storer
	/// refuses or fails on are written to the event log and dropped.
	/// </summary>
	public void ProcessQueue() {
		// Enumerates a copy of the keys rather than the dictionary itself.
		foreach(String key in new List<String>(queues.Keys)) {
			List<String[]> rows;
			lock(queues[key]) {
				// Copying and clearing under the same lock means rows enqueued afterwards wait for
				// the next tick.
				rows = DeepClone(queues[key]);
				queues[key].Clear();
			}
			if(rows.Count == 0) {
				continue;
			}
			try {
				// Rows refused or failed are only logged and are not put back into the queue.
				if(!sessions[key].GetStorerInstance().Validate(rows)) {
					EventLogWriter.WriteEntry("Log handler " + key + " did not store " + rows.Count + " rows", EventLogEntryType.Warning);
				}
			} catch(Exception exception) {
				EventLogWriter.WriteEntry("Log handler " + key + ": " + exception.Message, EventLogEntryType.Warning);
			}
		}
	}

	/// <summary>
	/// Stops the timer and stores what is still queued.
	/// </summary>
	public void ShutdownLogHandler() {
		// Disposing the timer first stops further ticks from being scheduled before the last
		// flush.
		timer.Dispose();
		ProcessQueue();
	}

	/// <summary>
	/// This is a BinaryFormatter round trip, so T and everything it holds must be serializable. A
	/// null source gives default(T).
	/// </summary>
	public static T DeepClone<T>(T source) {
		Object clone = null;

		if(source != null) {
			using(var stream = new System.IO.MemoryStream()) {
				var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

				formatter.Serialize(stream, source);
				stream.Position = 0;
				clone = (T)formatter.Deserialize(stream);
			}
		}

		return (T)clone;
	}
}
