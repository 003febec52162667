/*
 * Carries an action name and an arbitrary state object, both fixed at construction and read-only
 * afterwards because their setters are private.
 */
using System;

namespace JALVATRA.RadioTools
{
    public class ActionRequestEventArgs : System.EventArgs
    {
        private string m_actionName;
        private object m_state;

        /// <summary>
        /// Neither argument is checked, so a null name or state is stored as is and returned by the
        /// properties.
        /// </summary>
        public ActionRequestEventArgs(string actionName, object state)
        {
            SetActionName(actionName);
            SetState(state);
        }

        public string ActionName
        {
            get { return this.m_actionName; }
        }

        private void SetActionName(string actionName) 
        { 
            this.m_actionName = actionName; 
        }

        public object State
        {
            get { return this.m_state; }
        }

        private void SetState(object state)
        {
            this.m_state = state;
        }
    }
}
