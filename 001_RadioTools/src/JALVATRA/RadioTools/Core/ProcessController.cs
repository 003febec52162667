using System.Diagnostics;
using System.Linq;

namespace JALVATRA.RadioTools.Core {
    /// <summary>
    /// This class holds one process at a time. Attaching throws while one is held, while Start
    /// replaces it without checking.
    /// </summary>
    public class ProcessController {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessController" /> class.
        /// </summary>
        /// <param name="fileName">Name of the executable file.</param>
        public ProcessController(string fileName) {
            this.FileName = fileName;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the file name.
        /// </summary>
        /// <value>The file name.</value>
        public string FileName { get; private set; }

        /// <summary>
        /// Gets the process.
        /// </summary>
        /// <value>The process.</value>
        public Process Process { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Attempts to connect to the already running executable.
        /// </summary>
        /// <returns>The newly attached <see cref="Process"/>, or <c>null</c> if no existing process was found.</returns>
        public Process TryAttachToRunningProcess() {
            // Attaching is refused while any process is held, even one that has exited.
            if (this.Process != null) {
                throw new System.InvalidOperationException("Cannot attach to any new process, this instance is already controling another process.");
            }

            // Attempt to find a running process by executable name.
            this.Process = Process.GetProcesses()
                .Where(p => {
                    // MainModule throws Win32Exception for processes this one may not inspect;
                    // those are skipped.
                    try {
                        // This is a case-insensitive suffix match, so FileName "app.exe" also
                        // matches "myapp.exe".
                        return p.MainModule.FileName.EndsWith(FileName, System.StringComparison.OrdinalIgnoreCase);
                    } catch (System.ComponentModel.Win32Exception) {
                        return false;
                    }
                }).FirstOrDefault();

            // This is null when nothing matched, which leaves the instance free to attach again or
            // Start.
            return this.Process;
        }

        /// <summary>
        /// Starts the process with the specified arguments.
        /// </summary>
        /// <param name="arguments">The arguments.</param>
        /// <returns>A newly created process object that is connected and running.</returns>
        public Process Start(string arguments) {
            Process process = new Process();

            process.StartInfo.FileName = this.FileName;

            if (arguments != null) {
                process.StartInfo.Arguments = arguments;
            }

            // The hook runs after FileName and Arguments are set, so overrides can change either.
            this.ConfigureStartInfo(process.StartInfo);

            process.Start();

            // Any process held before is replaced without being closed.
            return this.Process = process;
        }

        /// <summary>
        /// Starts the process with no arguments.
        /// </summary>
        /// <returns>A newly created process object that is connected and running.</returns>
        public Process Start() {
            return this.Start(null);
        }

        /// <summary>
        /// Closes the connected process.
        /// </summary>
        public void Close() {
            if (this.IsRunning) {
                try {
                    // CloseMainWindow only asks the process to close. Close then frees this
                    // object's resources without waiting for the exit.
                    this.Process.CloseMainWindow();
                    this.Process.Close();
                } catch (System.InvalidOperationException) {
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the attached and managed process is currently running.
        /// </summary>
        /// <value><c>true</c> if this instance is running; otherwise, <c>false</c>.</value>
        public bool IsRunning {
            get {
                try {
                    // HasExited throws InvalidOperationException when the object has no associated
                    // process, which is reported as not running.
                    return this.Process != null && !this.Process.HasExited;
                } catch (System.InvalidOperationException) {
                    return false;
                }
            }
        }

        /// <summary>
        /// Called when the process is being started, for subclasses to inherit and configure
        /// an description of what options to pass to <see cref="Process"/> to run it.
        /// </summary>
        /// <param name="startInfo">Contains all information needed to start the process.</param>
        protected virtual void ConfigureStartInfo(ProcessStartInfo startInfo) {
        }

        #endregion
    }
}
