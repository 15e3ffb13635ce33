using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;

namespace SybeTia.Core
{
    /// <summary>
    /// Class for background data loading
    /// </summary>
    public class BackgroundDataLoader
    {
        public BackgroundDataLoader() { }

        /// <summary>
        /// Is any loading process in progress
        /// </summary>
        public bool LoadingInProgress = false;

        /// <summary>
        /// Loading thread reference for canceling operation
        /// </summary>
        private Thread loadingThread;

        /// <summary>
        /// Lock for storing and clearing loadingThread and LoadingInProgress
        /// </summary>
        private readonly object loadingLock = new object();

        /// <summary>
        /// Data loading error message
        /// </summary>
        private string errorMessage;

        /// <summary>
        /// Data loading error message
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }
        }

        /// <summary>
        /// Duration of last load operation in milliseconds
        /// </summary>
        private long lastQueryDuration;

        /// <summary>
        /// Duration of last load operation in milliseconds
        /// </summary>
        public long LastQueryDuration
        {
            get
            {
                return lastQueryDuration;
            }
        }

        /// <summary>
        /// Event for loading data
        /// </summary>
        public event DataEventHandler DataNeeded;

        /// <summary>
        /// Event for loading completed handling
        /// </summary>
        public event DataEventHandler LoadingCompleted;

        /// <summary>
        /// Event for loading failed handling
        /// </summary>
        public event FailureEventHandler LoadingFailed;

        /// <summary>
        /// Event for loading aborted handling
        /// </summary>
        public event EventHandler LoadingAborted;

        /// <summary>
        /// Wrapper for loading data
        /// </summary>
        /// <returns>Loaded data object</returns>
        public object LoadData()
        {
            // All overloads default to no abort and a null id.
            return this.LoadData(false);
        }

        /// <summary>
        /// Wrapper for loading data
        /// </summary>
        /// <param name="id">Searching id</param>
        /// <returns>Loaded data object</returns>
        public object LoadData(int? id)
        {
            return this.LoadData(false, id);
        }

        /// <summary>
        /// Wrapper for loading data
        /// </summary>
        /// <param name="abortCurrentRequest">Abort current request in progress</param>
        /// <returns>Loaded data object</returns>
        public object LoadData(bool abortCurrentRequest)
        {
            return this.LoadData(abortCurrentRequest, null);
        }

        /// <summary>
        /// Load data
        /// </summary>
        /// <param name="abortCurrentRequest">Abort current request in progress</param>
        /// <param name="id">Searching id</param>
        /// <returns>Loaded data object</returns>
        public object LoadData(bool abortCurrentRequest, int? id)
        {
            // Both results are reset before the in-progress check, so even a call that throws
            // because a load is running clears the previous error and duration.
            this.errorMessage = null;
            this.lastQueryDuration = 0;

            // Before loading check loading process state
            if (LoadingInProgress)
            {
                if (abortCurrentRequest)
                {
                    AbortLoading();
                }
                else
                {
                    // The new load operation can not be started while - 
                    // the previous one not complete
                    // last load operation is not completed 
                    // so throw exception
                    throw new InvalidOperationException("Can not start a new asynchronous data loading without canceling the unfinished previous one.");
                }
            }

            // Get reference to current thread
            lock (loadingLock)
            {
                // The thread is stored with the flag, also after an abort, so AbortLoading aborts
                // this load and not the one it replaced.
                loadingThread = Thread.CurrentThread;
                LoadingInProgress = true;
            }

            if (DataNeeded == null)
            {
                LoadingInProgress = false;
                throw new NotImplementedException("DataNeeded event is not implemented.");
            }

            DataEventArgs args = new DataEventArgs();
            args.Id = id;

            Stopwatch sp = new Stopwatch();

            sp.Start();
            // Handlers run on the calling thread and must put the result into args.Data. The
            // measured duration covers only this call.
            try
            {
                DataNeeded(this, args);
            }
            finally
            {
                // Cleared when this load ends, also when it throws, so the next LoadData can start.
                // An aborted load that ends after a newer one started leaves the newer one's state.
                lock (loadingLock)
                {
                    if (loadingThread == Thread.CurrentThread)
                    {
                        loadingThread = null;
                        LoadingInProgress = false;
                    }
                }
            }

            lastQueryDuration = sp.ElapsedMilliseconds;

            return args.Data;
        }

        /// <summary>
        /// Wrapper for asynchronous load data
        /// </summary>
        public void LoadDataAsync()
        {
            this.LoadDataAsync(false, null);
        }

        /// <summary>
        /// Wrapper for asynchronous load data
        /// </summary>
        /// <param name="abortCurrentRequest">Abort current request in progress</param>
        public void LoadDataAsync(bool abortCurrentRequest)
        {
            this.LoadDataAsync(abortCurrentRequest, null);
        }

        /// <summary>
        /// Wrapper for asynchronous load data
        /// </summary>
        /// <param name="id">Searching id</param>
        public void LoadDataAsync(int? id)
        {
            this.LoadDataAsync(false, id);
        }

        /// <summary>
        /// Wrapper for asynchronous load data
        /// </summary>
        /// <param name="abortCurrentRequest">Abort current request in progress</param>
        /// <param name="id">Searching id</param>
        public void LoadDataAsync(bool abortCurrentRequest, int? id)
        {
            // A new worker is created per call, and bw_DoWork always calls LoadData with abort set
            // to true, which aborts any load still running; so without abortCurrentRequest a running
            // load is refused here, as LoadData refuses it.
            if (LoadingInProgress && !abortCurrentRequest)
                throw new InvalidOperationException("Can not start a new asynchronous data loading without canceling the unfinished previous one.");

            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bw.RunWorkerAsync(id);
        }

        /// <summary>
        /// Handler for loading completed
        /// </summary>
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.LoadingInProgress = false;

            // Success or failure is decided by the stored error text, not by e.Error, because
            // bw_DoWork catches every exception itself. An exception with an empty message is
            // therefore reported as a completion.
            if (String.IsNullOrEmpty(errorMessage))
            {
                // Run completed hander
                if (LoadingCompleted != null)
                    LoadingCompleted(this, new DataEventArgs() { Data = e.Result });
            }
            else
            {
                // Run failed handler
                if (LoadingFailed != null)
                    LoadingFailed(this, new FailureEventArgs() { ErrorMessage = errorMessage });
            }
        }

        /// <summary>
        /// Abort loading the data
        /// </summary>
        public void AbortLoading()
        {
            // The thread is read with the flag under the lock, as the aborted load clears both.
            Thread thread;
            lock (loadingLock)
            {
                thread = this.LoadingInProgress ? loadingThread : null;
            }

            if (thread != null)
            {
                thread.Abort();
                // The wait is capped at one second. After that the flag is cleared and
                // LoadingAborted is raised, whether or not the thread has ended.
                thread.Join(1000);

                this.LoadingInProgress = false;

                if (this.LoadingAborted != null)
                    this.LoadingAborted(this, EventArgs.Empty);
            }
        }

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Go; LoadData stores this thread for AbortLoading and clears it when done
                e.Result = LoadData(true, (int?)e.Argument);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
            }
        }
    }
}
