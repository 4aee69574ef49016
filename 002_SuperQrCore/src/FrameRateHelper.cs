/*
 * Measures frames per second: callers count frames with Plus, and a background loop gated by a
 * ManualResetEvent divides that count by stopwatch time and reports it through mAction. Init must
 * run once to create the thread, Start opens the gate and restarts timing, and Stop closes it.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace SuperQr.Core
{
    public class FrameRateHelper
    {
        private Thread _frame_rate_thread;
        ManualResetEvent mre = new ManualResetEvent(false);
        private Stopwatch _frame_rate_sw = new Stopwatch();
        /// <summary>
        /// Compared against ElapsedMilliseconds, so the value is in milliseconds.
        /// </summary>
        private float _frame_rate_sample_time = 500;//帧率刷新时间
        private int _frame_rate_frame_count = 0;

        public Action<float> mAction = null;

        public FrameRateHelper(){
            _frame_rate_thread = null;
        }

        public void Init(){
            _frame_rate_thread = new Thread(new ThreadStart(workprocess));
            _frame_rate_thread.IsBackground = true;
            _frame_rate_thread.Start();
        }

        public void Start(){
            _frame_rate_sw.Reset();
            _frame_rate_sw.Start();
            mre.Set();
        }

        public void Stop(){
            _frame_rate_sw.Reset();
            _frame_rate_sw.Stop();
            mre.Reset();
        }

        public void Plus(){
            Interlocked.Increment(ref _frame_rate_frame_count);
        }

        // 更新帧率
        private void UpdateFrameRate(){
            long elapsedMilliseconds = _frame_rate_sw.ElapsedMilliseconds;
            if (elapsedMilliseconds >= _frame_rate_sample_time)
            {
                // Exchange reads and zeroes the count in one step, so frames added meanwhile go to
                // the next window; division is integral before conversion, e.g. 31 frames over 500
                // ms gives 62.
                float frameRate = (Interlocked.Exchange(ref _frame_rate_frame_count, 0) * 1000) / elapsedMilliseconds;
                _frame_rate_sw.Reset();
                _frame_rate_sw.Start();

                if (mAction != null) {
                    mAction(frameRate);
                }
            }
        }

        private void workprocess()
        {
            while (true){
                // Blocks here while stopped.
                mre.WaitOne();
                UpdateFrameRate();
                Thread.Sleep(5);
            }
        }
    }
}
