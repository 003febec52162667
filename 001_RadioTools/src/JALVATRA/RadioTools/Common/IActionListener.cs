using System;

namespace JALVATRA.RadioTools.Common
{
    /// <summary>
    /// Routes named actions from requesters to whichever subscriber handles ActionRequested.
    /// </summary>
    public interface IActionListener
    {
        #region Public Properties & Events
        /// <summary>
        /// Occurs when control is requested for the action
        /// Subscribe to this handler in order to take action
        /// </summary>
        event EventHandler<ActionRequestEventArgs> ActionRequested;
        #endregion Public Properties & Events

        #region Public Methods

        /// <summary>
        /// Determines wheter the actioner can dispatch the action to a registered actionee
        /// </summary>
        bool CanDispatch(String actionName);

        /// <summary>
        /// Request action on client
        /// </summary>
        /// <param name="actionName">Meaningful Name of the action</param>
        /// <param name="dataDelegate">Optional data required to take action provided as Data Delegate</param>
        void RequestAction(String actionName, Func<object> dataDelegate);
        #endregion Public Methods
    }
}
