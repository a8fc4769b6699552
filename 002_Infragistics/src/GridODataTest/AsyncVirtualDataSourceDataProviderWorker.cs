/*
 * Runs a loop that loads pages of data in the background, taking page requests from a queue and
 * keeping at most two loads in flight. Callers add or remove requests under a shared lock, and
 * each change wakes the loop; high priority requests go to the front of the queue and low ones to
 * the back. DoWork starts the next request through MakeTaskForRequest, waits for any running task
 * to finish or for the timeout, then hands the finished request to ProcessCompletedTask. A
 * subclass may call RetryIndex there to requeue the page with a doubled delay. Shutdown drops the
 * callbacks and stops the loop.
 */
using Infragistics;
using Infragistics.Controls.DataSource;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace GridODataTest
{
    /// <summary>
    /// Constructor input for the worker, which keeps PageLoaded and ExecutionContext only through
    /// weak references.
    /// </summary>
    [DontHide]
    public class AsyncVirtualDataSourceDataProviderWorkerSettings
    {
        public int PageSizeRequested { get; set; }
        public int TimeoutMilliseconds { get; set; }
        public DataSourcePageLoadedCallback PageLoaded { get; set; }
        public IDataSourceExecutionContext ExecutionContext { get; set; }
    }

    /// <summary>
    /// Empty base for data that a subclass snapshots on each loop pass and reads back when a task
    /// completes.
    /// </summary>
    [DontHide]
    public class AsyncVirtualDataSourceProviderTaskDataHolder
    {

    }

    /// <summary>
    /// Lets a request carry the task that loads its page; the loop waits on this Task.
    /// </summary>
    [DontHide]
    public class AsyncDataSourcePageTaskHolder
    {
        public Task Task { get; set; }
    }

    /// <summary>
    /// One page request, either queued or in flight, carrying its own retry delay so that each
    /// retry can double it.
    /// </summary>
    [DontHide]
    public class AsyncDataSourcePageRequest
    {
        int _index; //index of the page we're requesting
        int _retryDelay; //how long to wait before retrying a request that fails
        AsyncDataSourcePageTaskHolder _pageTask; //our task loading the page
        bool _isDone; //whether we have completed loading the page or not

        public AsyncDataSourcePageRequest(int index, int retryDelay)
        {
            _index = index;
            _retryDelay = retryDelay;
        }

        /// <summary>
        /// Gets or sets the Index.
        /// </summary>
        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }

        /// <summary>
        /// Gets or sets the RetryDelay.
        /// </summary>
        public int RetryDelay
        {
            get
            {
                return _retryDelay;
            }
            set
            {
                _retryDelay = value;
            }
        }

        /// <summary>
        /// Gets or sets the TaskHolder.
        /// </summary>
        public AsyncDataSourcePageTaskHolder TaskHolder
        {
            get
            {
                return _pageTask;
            }
            set
            {
                _pageTask = value;
            }
        }

        /// <summary>
        /// Gets or sets the IsDone.
        /// </summary>
        public bool IsDone
        {
            get
            {
                return _isDone;
            }
            set
            {
                _isDone = value;
            }
        }
    }

    [DontHide]
    public class AsyncVirtualDataSourceProviderWorker
    {
        /// <summary>
        /// At most two page tasks run at once; further requests wait in the queue.
        /// </summary>
        protected const int MaxSimultaneousExecutingTasks = 2;
        /// <summary>
        /// Retry delays start at InitialRetryDelay and double on each retry; RetryIndex drops a
        /// request once its delay exceeds this value.
        /// </summary>
        protected const int MaxRetryDelay = 20000;
        protected const int InitialRetryDelay = 200;

        /// <summary>
        /// Guards the request queue, the in-flight list and the pending wait signal; every change
        /// to them in this class happens inside this lock.
        /// </summary>
        protected object SyncLock = new object();
        private bool _running = true;
        /// <summary>
        /// A negative count means the total is not known yet, and IsLastPage then never reports a
        /// last page.
        /// </summary>
        private int _actualCount = -1;
        private int _pageSizeRequested;
        private int _actualPageSize;
        /// <summary>
        /// Pending requests in the order they will be started; the loop always takes the first.
        /// </summary>
        private LinkedList<AsyncDataSourcePageRequest> _requests = new LinkedList<AsyncDataSourcePageRequest>();
        //Stores the requests that are currently in flight.
        private IList<AsyncDataSourcePageRequest> _tasks = new List<AsyncDataSourcePageRequest>();
        /// <summary>
        /// Set while the loop is idle in AwaitChanges; completing it wakes the loop early.
        /// </summary>
        private TaskCompletionSource<bool> _waitForChanges;
        private int _timeoutMilliseconds;
        private IDataSourceSchema _actualSchema;
        /// <summary>
        /// Weak references let the callback and execution context be collected even while the
        /// worker runs; their Target then reads null.
        /// </summary>
        private WeakReference _pageLoaded;
        private WeakReference _executionContext;
        private bool _populatedActualPageSize;

        public AsyncVirtualDataSourceProviderWorker(AsyncVirtualDataSourceDataProviderWorkerSettings settings)
        {
            _running = true;
            _pageSizeRequested = settings.PageSizeRequested;
            // The requested size is used until a subclass learns the real page size.
            _actualPageSize = _pageSizeRequested;
            _timeoutMilliseconds = settings.TimeoutMilliseconds;
            _pageLoaded = new WeakReference(settings.PageLoaded);
            _executionContext = new WeakReference(settings.ExecutionContext);
        }

        #region Properties

        //its up to the implementor to deal with their thread safety on this protected property.
        protected IList<AsyncDataSourcePageRequest> Tasks { get { return _tasks; } }

        protected DataSourcePageLoadedCallback PageLoaded//weak reference wrapper for our c.b.
        {
            get
            {
                // Null after Shutdown, which drops the reference; a callback that has been
                // collected also reads as null.
                if (_pageLoaded == null)
                {
                    return null;
                }

                return (DataSourcePageLoadedCallback)_pageLoaded.Target;
            }
        }

        protected IDataSourceExecutionContext ExecutionContext
        {
            get
            {
                if (_executionContext == null)
                {
                    return null;
                }

                return (IDataSourceExecutionContext)_executionContext.Target;
            }
        }

        protected int ActualPageSize
        {
            get
            {
                return _actualPageSize;
            }
            set
            {
                _actualPageSize = value;
            }
        }

        protected int ActualCount
        {
            get
            {
                return _actualCount;
            }
            set
            {
                _actualCount = value;
            }
        }

        protected IDataSourceSchema ActualSchema
        {
            get
            {
                return _actualSchema;
            }
            set
            {
                _actualSchema = value;
            }
        }

        protected bool PopulatedActualPageSize
        {
            get
            {
                return _populatedActualPageSize;
            }
            set
            {
                _populatedActualPageSize = value;
            }
        }

        public bool IsRunning
        {
            get
            {
                return _running;
            }
            protected set
            {
                _running = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds a request for a page of data with the initial retry delay.
        /// </summary>
        public virtual bool AddPageRequest(int pageIndex, DataSourcePageRequestPriority priority)
        {
            return AddPageRequestWithRetry(pageIndex, priority, InitialRetryDelay);
        }
        /// <summary>
        /// Callers hold SyncLock. The field is cleared after completion so the same source is never
        /// completed twice, which would throw.
        /// </summary>
        protected virtual void SignalChangesOcurred()
        {
            var signal = _waitForChanges;
            if (signal != null)
            {
                signal.SetResult(true);
            }
            _waitForChanges = null;
        }

        protected virtual void AwaitChanges()
        {
            // The wait source is published under the lock but waited on outside it, so other
            // threads can take the lock to add requests and signal it.
            var source = new TaskCompletionSource<bool>();
            lock (SyncLock)
            {
                _waitForChanges = source;
            }
            try
            {
                // Waits at most the timeout and returns either way, so the loop also rechecks its
                // state from time to time.
                source.Task.Wait(_timeoutMilliseconds);
            }
            catch (Exception)
            {

            }
        }

        public bool AddPageRequestWithRetry(int pageIndex, DataSourcePageRequestPriority priority, int retryDelay)
        {
            lock (SyncLock)
            {
                // After Shutdown no more requests are accepted, and false is returned.
                if (this.IsShutdown)
                {
                    return false;
                }

                // A high priority request starts before everything already queued. The same page
                // index may be queued more than once, since nothing checks for duplicates.
                if (priority == DataSourcePageRequestPriority.High)
                {
                    _requests.AddFirst(new AsyncDataSourcePageRequest(pageIndex, retryDelay));
                }
                else//low priority - tack it on at the end
                {
                    _requests.AddLast(new AsyncDataSourcePageRequest(pageIndex, retryDelay));
                }
                SignalChangesOcurred();
            }

            return true;
        }

        public virtual void RemovePageRequest(int pageIndex)
        {
            lock (SyncLock)
            {
                // Only the first queued request with this index is removed; tasks that are already
                // running are not affected.
                LinkedListNode<AsyncDataSourcePageRequest> node = null;
                var curr = _requests.First;
                while (curr != null)
                {
                    if (curr.Value.Index == pageIndex)
                    {
                        node = curr;
                        break;
                    }
                    curr = curr.Next;
                }
                if (node != null)
                {
                    _requests.Remove(node);
                }

                SignalChangesOcurred();
            }
        }

        public bool IsShutdown { get; set; }

        public void RemoveAllPageRequests()
        {
            lock (SyncLock)
            {
                _requests.Clear();
                SignalChangesOcurred();
            }
        }

        public void Shutdown()
        {
            lock (SyncLock)
            {
                // Dropping the weak references makes PageLoaded and ExecutionContext read null,
                // and a later RetryIndex shuts down instead of scheduling a retry.
                _pageLoaded = null;
                _executionContext = null;

                this.IsShutdown = true;
                // Clearing _running ends DoWork after its current wait, and the signal wakes a
                // loop that is idle in AwaitChanges.
                this._running = false;
                SignalChangesOcurred();
            }
        }

        #endregion

        /// <summary>
        /// Hooks for subclasses. Initialize runs once at the start of DoWork. The task-data hooks
        /// let a subclass keep data aligned with the task snapshot: GetTasksData and
        /// RemoveCompletedTaskData run under the lock, and GetCompletedTaskData runs outside it.
        /// </summary>
        protected virtual void Initialize()
        {

        }

        protected virtual AsyncVirtualDataSourceProviderTaskDataHolder GetTaskDataHolder()
        {
            return null;
        }
        protected virtual void GetTasksData(AsyncVirtualDataSourceProviderTaskDataHolder holder)
        {

        }
        protected virtual void RemoveCompletedTaskData(AsyncVirtualDataSourceProviderTaskDataHolder taskDataHolder, int completed)
        {

        }
        protected virtual void GetCompletedTaskData(AsyncVirtualDataSourceProviderTaskDataHolder taskDataHolder, int completed)
        {

        }

        /// <summary>
        /// Task.WaitAny returns the index of a finished task within the given array, or -1 when the
        /// timeout passes first; that index refers to currentTasks.
        /// </summary>
        protected virtual int CheckAndPotentiallyWaitOnTasks(AsyncDataSourcePageRequest[] currentTasks)
        {
            return Task.WaitAny(currentTasks.Select(t => t.TaskHolder.Task as Task).ToArray(), _timeoutMilliseconds);
        }

        /// <summary>
        /// This is where the worker thread code loop happens.
        /// </summary>
        protected void DoWork()
        {
            Initialize();
            do
            {
                AsyncDataSourcePageRequest[] currentTasks = null;
                AsyncVirtualDataSourceProviderTaskDataHolder taskDataHolder = null;
                // Each pass starts at most one new request, and only while fewer than two are in
                // flight. For example, with two running and five queued, nothing starts and the
                // loop waits on the two.
                lock (this.SyncLock)
                {
                    int numTasks = ((ICollection<AsyncDataSourcePageRequest>)_tasks).Count;
                    if (this._requests.First != null && numTasks < MaxSimultaneousExecutingTasks)
                    {
                        var first = _requests.First;
                        _requests.RemoveFirst();
                        // The request is already off the queue at this point. The count is read
                        // again because only the override adds the request to Tasks.
                        MakeTaskForRequest(first.Value, first.Value.RetryDelay);
                        numTasks = ((ICollection<AsyncDataSourcePageRequest>)_tasks).Count;
                    }

                    if (numTasks > 0)
                    {
                        // The in-flight list is copied so that the wait below can run outside the
                        // lock while other threads change the list.
                        currentTasks = new AsyncDataSourcePageRequest[numTasks];
                        for (int i = 0; i < numTasks; i++)
                        {
                            currentTasks[i] = _tasks[i];
                        }
                        taskDataHolder = GetTaskDataHolder();
                        GetTasksData(taskDataHolder);
                    }
                }

                if (currentTasks != null && currentTasks.Length > 0)
                {
                    int completedTaskIndex = this.CheckAndPotentiallyWaitOnTasks(currentTasks);
                    // After Shutdown the loop exits without processing the finished task.
                    if (!this._running)
                    {
                        break;
                    }

                    // A result of -1 means the wait timed out, and the loop simply makes another
                    // pass.
                    if (completedTaskIndex >= 0)
                    {
                        AsyncDataSourcePageRequest request = currentTasks[completedTaskIndex];

                        GetCompletedTaskData(taskDataHolder, completedTaskIndex);
                        // The request leaves the in-flight list under the lock, which frees a slot
                        // for the next pass.
                        lock (this.SyncLock)
                        {
                            ((ICollection<AsyncDataSourcePageRequest>)this._tasks).Remove(request);
                            RemoveCompletedTaskData(taskDataHolder, completedTaskIndex);
                        }


                        // Called outside the lock with the request's own delay and index, so an
                        // override can call RetryIndex, which takes the lock itself.
                        ProcessCompletedTask(request.TaskHolder, request.RetryDelay, request.Index, taskDataHolder);
                    }
                }
                else
                {
                    // Nothing is in flight, so the loop sleeps until a request change signals it
                    // or the timeout passes.
                    AwaitChanges();
                }
            } while (_running);
        }

        #region Private Methods

        /// <summary>
        /// The loop waits only on requests that end up in Tasks with a TaskHolder set; this base
        /// version adds none, so nothing is loaded.
        /// </summary>
        protected virtual void MakeTaskForRequest(AsyncDataSourcePageRequest request, int retryDelay)
        {

        }

        protected virtual void ProcessCompletedTask(AsyncDataSourcePageTaskHolder task, int retryDelay, int index, AsyncVirtualDataSourceProviderTaskDataHolder taskDataHolder)
        {
        }

        protected void RetryIndex(int pageIndex, int currentDelay)
        {
            // Example: a request that starts at 200 ms and keeps coming back here is retried after
            // 200, 400, 800, 1600, 3200, 6400 and 12800 ms. At 25600 the delay exceeds
            // MaxRetryDelay, and any queued copy of the page is removed instead.
            int nextDelay = currentDelay * 2;
            if (currentDelay > MaxRetryDelay)
            {
                this.RemovePageRequest(pageIndex);
                return;
            }

            // Without a live execution context no retry can be scheduled, so the worker shuts
            // down.
            if (this._executionContext == null)
            {
                this.Shutdown();
                return;
            }

            IDataSourceExecutionContext ec = this._executionContext.Target as IDataSourceExecutionContext;
            if (ec == null)
            {
                this.Shutdown();
                return;
            }

            // After waiting the current delay, the page is queued again at low priority, behind
            // the other pending requests, carrying the doubled delay.
            ec.ExecuteDelayed(() =>
            {
                this.AddPageRequestWithRetry(pageIndex, DataSourcePageRequestPriority.Low, nextDelay);
            }, currentDelay);
        }

        protected bool IsLastPage(int pageIndex)
        {
            if (_actualCount < 0)
                return false;

            // Example with 250 items and a page size of 100: page 2 leaves 50, no more than a
            // page, so it is the last; page 1 leaves 150 and is not. With 200 items, page 1 leaves
            // exactly 100 and is the last.
            if (_actualCount - pageIndex * _actualPageSize <= _actualPageSize)
                return true;

            return false;
        }

        #endregion
    }



}
