/*
 * Publishes progress updates through an event that carries System.ComponentModel
 * ProgressChangedEventArgs.
 */
using System;
using System.ComponentModel;

namespace JALVATRA.RadioTools.Common
{
    public interface IProgressChanged
    {
        #region Public Properties & Events
        event EventHandler<ProgressChangedEventArgs> OnProgressChanged;
        #endregion Public Properties & Events
    }
}
