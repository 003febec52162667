/*
 * NLog target that keeps only the most recently rendered log message and raises MessageTextUpdated
 * after each write. The event goes through the SynchronizationContext of the thread calling Write
 * when one exists, using a synchronous Send; otherwise it is raised directly on that thread.
 * MessageText is overwritten on every write, so handlers see only the latest text.
 */
using System;
using System.Threading;
using NLog;
using NLog.Layouts;
using NLog.Targets;

namespace JALVATRA.RadioTools.Utilities.NLog
{
    [Target("SingleMessage")]
    public class SingleMessageTarget : TargetWithLayout
    {
        #region Public Properties & Events

        public string MessageText { get; private set; }

        public event EventHandler MessageTextUpdated;

        #endregion Public Properties & Events


        #region protected members

        protected override void Write(LogEventInfo logEvent)
        {
            MessageText = this.Layout.Render(logEvent);

            CallTextChangeEvent();

        }

        private void CallTextChangeEvent()
        {
            // Returning early here avoids a context round trip when no one is subscribed.
            if (this.MessageTextUpdated == null)
                return;


            var currentSyncContext = SynchronizationContext.Current;

            // Send blocks the writing thread until the handlers have finished running on the
            // context.
            if (currentSyncContext != null)
                currentSyncContext.Send(CallTextChangeEventStateCallback, null);
            else
                CallTextChangeEventInvoke();
        }

        private void CallTextChangeEventInvoke()
        {
            // This is checked again because a handler may have unsubscribed between the first
            // check and this call.
            if (this.MessageTextUpdated != null)
                this.MessageTextUpdated(this, EventArgs.Empty);
        }

        private void CallTextChangeEventStateCallback(object state)
        {
            CallTextChangeEventInvoke();
        }

        #endregion
    }

}
