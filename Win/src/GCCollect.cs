/*
 * Starts a background thread that forces a full garbage collection every ten seconds, forever;
 * each call to Run starts another such thread.
 */
using System;
using System.Threading;

namespace Win
{
    public class GCCollect
    {
        public static void Run()
        {
            Thread th = new Thread(Run_Threaded);
            th.IsBackground = true;
            th.Start();
        }
        private static void Run_Threaded()
        {
            while(true)
            {
                Thread.Sleep(10000);
                GC.Collect();
            }
        }
    }
}
