/*
 * Runs a request off the UI thread while keeping a WinForms screen in a busy state. BeginProcess,
 * called on the UI thread, captures that thread's scheduler and the controls, then a thread-pool
 * task runs PostProcess, which hops back to that scheduler for every control change and waits for
 * each hop before going on. The sequence is: show the loading control and disable the rest, raise
 * HttpPostRequest on the background thread, then either restore the controls on failure or, on
 * success, close a matching login form and raise PostRequestEnd on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 异步请求类
    /// </summary>
    public class AsyncWinFormProcess
    {
        /// <summary>
        /// 当请求
        /// </summary>
        public event AsyncWinFormBeginProcessEventHandler HttpPostRequest;

        /// <summary>
        /// 当请求结束
        /// </summary>
        public event AsyncWinFormBeginProcessEventHandler PostRequestEnd;

        /// <summary>
        /// 开始请求
        /// </summary>
        /// <param name="list">处理过程中需要</param>
        /// <returns></returns>
        public void BeginProcess(List<Control> list)
        {
            // The background task reads these fields later, so they hold whichever list and
            // scheduler the latest call supplied.
            _list = list;
            // Must run on the UI thread: FromCurrentSynchronizationContext throws when the calling
            // thread has no synchronization context, and every later control update is queued to
            // the scheduler captured here.
            _syncContextTaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            // Returns at once, leaving the UI thread free while the work runs on the thread pool.
            Task.Factory.StartNew(StartPost);
        }

        private TaskScheduler _syncContextTaskScheduler = null;
        private List<Control> _list = null;
        private string _thisFormName = string.Empty;
        
        public AsyncWinFormProcess(Form frm)
        {
            // Only the name is kept; SetClose compares it with each control's Name to find the
            // form to close.
            _thisFormName = frm.Name;
        }


        /// <summary>
        /// 开始请求
        /// </summary>
        private void StartPost()
        {
            // Blocks this pool thread until PostProcess finishes, so one run occupies two pool
            // threads.
            Task.Factory.StartNew(PostProcess,_list).Wait();
        }

        /// <summary>
        /// 正在成功请求的过程(成功，我们才会更改控件，状态)
        /// </summary>
        /// <param name="obj"></param>
        private void PostProcess(object obj)
        {
            var list = obj as List<Control>;
            //显示
            Task.Factory.StartNew(() => 
            { 
                // Runs on the UI thread and is waited for, so the loading control is shown and the
                // other controls are disabled before the request handler starts.
                SetProcess(list,true); 
            }, new CancellationTokenSource().Token, TaskCreationOptions.None, _syncContextTaskScheduler).Wait();

            #region 请求
            // Stays null when nobody subscribed, and the check below treats that the same as a
            // failure.
            AsyncWinFormBeginProcessEventArgs pEvent = null;
            if (HttpPostRequest != null)
            {
                pEvent = new AsyncWinFormBeginProcessEventArgs();
                pEvent.ListControl = list;
                // The handler runs on a background thread, so it must not touch the controls
                // directly; it reports its outcome through Cate. If it throws, the error is shown
                // and the run counts as failed.
                try
                {
                    HttpPostRequest(this, pEvent);
                }
                catch (Exception ex)
                {
                    pEvent.Cate = InfoCate.Error;
                    Task.Factory.StartNew(() =>
                    {
                        // The alert runs on the UI thread, and the background thread waits until
                        // that call returns before it restores the controls.
                        Alert.ShowError("出现异常：" + ex.Message);
                    }, new CancellationTokenSource().Token, TaskCreationOptions.None, _syncContextTaskScheduler).Wait();
                }
            }
            #endregion

            // Failure re-enables the controls and hides the loading control, and nothing else is
            // raised, so PostRequestEnd subscribers only hear about runs that did not end in
            // Error.
            if (pEvent == null || pEvent.Cate == InfoCate.Error)//失败
            {
                Task.Factory.StartNew(() =>
                {
                    SetProcess(list, false);
                }, new CancellationTokenSource().Token, TaskCreationOptions.None, _syncContextTaskScheduler).Wait();
            }
            else//成功处理请求结果
            {
                // Only Success closes the form; any other non-Error Cate skips that but
                // still raises PostRequestEnd.
                if (pEvent.Cate == InfoCate.Success)
                {
                    Task.Factory.StartNew(() =>
                    {
                        SetClose(list);
                    }, new CancellationTokenSource().Token, TaskCreationOptions.None, _syncContextTaskScheduler).Wait();
                }

                //成功过程结束
                Task.Factory.StartNew(() => 
                { 
                    // PostRequestEnd gets a new args object that carries the same list, so the
                    // Cate set by the request handler is not passed on.
                    PostEnd(list); 
                }, new CancellationTokenSource().Token, TaskCreationOptions.None, _syncContextTaskScheduler).Wait();
            }
        }

        /// <summary>
        /// 请求结束
        /// </summary>
        /// <param name="list"></param>
        private void PostEnd(List<Control> list)
        {
            if (PostRequestEnd != null)
            {
                var args = new AsyncWinFormBeginProcessEventArgs();
                args.ListControl = list;
                PostRequestEnd(this, args);
            }
        }


        private void SetClose(List<Control> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Name == _thisFormName)
                {
                    // Only a matching control that is a frmLogin gets closed; with any other form
                    // a success leaves the controls disabled.
                    frmLogin win = list[i] as frmLogin;
                    if (win != null)
                    {
                        win.Result = 1;
                        win.DialogResult = DialogResult.OK;
                        win.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 设置窗体的进度条与LABEl是否显示
        /// </summary>
        /// <param name="list"></param>
        /// <param name="flag"></param>
        private void SetProcess(List<Control> list, bool flag)
        {
            // When no loading control name is set, every control takes the else branch and is only
            // disabled or enabled.
            bool loadingControlFlag = !string.IsNullOrEmpty(LoadingControlName);
            for (int i = 0; i < list.Count; i++)
            {
                if (loadingControlFlag && list[i].Name.Equals(LoadingControlName))
                {
                    // flag true shows and enables the loading control, and false hides and
                    // disables it, while every other control gets the opposite Enabled state.
                    list[i].Enabled = flag;
                    list[i].Visible = flag;
                }
                else
                {
                    list[i].Enabled = (!flag);
                }
            }
        }


        /// <summary>
        /// 委托事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void AsyncWinFormBeginProcessEventHandler(object sender, AsyncWinFormBeginProcessEventArgs e);

        string _loadingControlName;
        /// <summary>
        /// Name of the control SetProcess treats as the progress indicator; set it before
        /// BeginProcess, because it is read on each UI update.
        /// </summary>
        public string LoadingControlName
        {
            get
            {
                return _loadingControlName;
            }
            set
            {
                _loadingControlName = value;
            }
        }
    }


    
    /// <summary>
    /// 异步请求获取结果
    /// </summary>
    public class AsyncWinFormBeginProcessEventArgs : EventArgs
    {
        /// <summary>
        /// Outcome reported by the HttpPostRequest handler: Error restores the controls, and
        /// Success also closes the matching login form.
        /// </summary>
        InfoCate _cate;
        public InfoCate Cate
        {
            get
            {
                return _cate;
            }
            set
            {
                _cate = value;
            }
        }

        List<Control> _list;
        public List<Control> ListControl
        {
            get
            {
                return _list;
            }
            set
            {
                _list = value;
            }
        }
    }
}
