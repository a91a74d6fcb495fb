/*
 * Seven unbounded BlockingCollection queues separate data producers from upload threads. Each
 * prduct_* method adds a DataSet to its queue and returns at once. Each Consumer_* method runs the
 * shared Consume loop on its queue with one Task_Process handler. A consumer blocks while its
 * queue is empty and handles DataSets in the order they were added, table by table. No queue is
 * ever marked complete, so the consumer loops run until the process ends.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Threading;

namespace Task_Manage
{
    /// <summary>
    /// 上传队列：DAL 把待上传的数据放进队列（prduct_*），Task_Main 启动的七个线程各自取出（Consumer_*），
    /// 按放入的先后交给 Task_Process 的对应方法。
    /// </summary>
    public static class Task
    {
        /// <summary>
        /// With no capacity bound, Add never blocks; if a consumer falls behind, its queue simply
        /// grows in memory.
        /// </summary>
        private static readonly BlockingCollection<DataSet> ContactQueue = new BlockingCollection<DataSet>();
        private static readonly BlockingCollection<DataSet> SMSQueue = new BlockingCollection<DataSet>();
        private static readonly BlockingCollection<DataSet> ActiveQueue = new BlockingCollection<DataSet>();
        private static readonly BlockingCollection<DataSet> TaskQueue = new BlockingCollection<DataSet>();
        private static readonly BlockingCollection<DataSet> UPContactQueue = new BlockingCollection<DataSet>();
        private static readonly BlockingCollection<DataSet> UPActiveQueue = new BlockingCollection<DataSet>();
        private static readonly BlockingCollection<DataSet> TaskDelQueue = new BlockingCollection<DataSet>();

        #region 生产者
        /// <summary>
        /// 联系人上传
        /// </summary>
        public static void prduct_ContactThreadRun(DataSet ds)
        {
            // Returns immediately and the DataSet is handled later on the consumer thread, so the
            // caller should not change it after adding.
            ContactQueue.Add(ds);
        }
        /// <summary>
        /// 短信上传
        /// </summary>
        public static void prduct_SMS(DataSet ds)
        {
            SMSQueue.Add(ds);
        }
        /// <summary>
        /// 活动上传
        /// </summary>
        public static void prduct_Active(DataSet ds)
        {
            ActiveQueue.Add(ds);
        }
        /// <summary>
        /// 提醒上传
        /// </summary>
        public static void prduct_Task(DataSet ds)
        {
            TaskQueue.Add(ds);
        }
        /// <summary>
        /// 联系人修改上传
        /// </summary>
        public static void prduct_UPContact(DataSet ds)
        {
            UPContactQueue.Add(ds);
        }
        /// <summary>
        /// 活动修改上传
        /// </summary>
        public static void prduct_UPActive(DataSet ds)
        {
            UPActiveQueue.Add(ds);
        }
        /// <summary>
        /// 提醒删除
        /// </summary>
        public static void prduct_Task_Del(DataSet ds)
        {
            TaskDelQueue.Add(ds);
        }
        #endregion

        #region 消费者
        /// <summary>
        /// Each Consumer_* method returns only if its queue is completed, which never happens here,
        /// so it must run as the body of its own thread rather than on the caller's.
        /// </summary>
        public static void Consumer_ContactThreadRun()
        {
            Consume(ContactQueue, Task_Process.AddContact_Process);
        }
        public static void Consumer_SMS()
        {
            Consume(SMSQueue, Task_Process.Add_SMS);
        }
        public static void Consumer_Active()
        {
            Consume(ActiveQueue, Task_Process.Add_Active);
        }
        public static void Consumer_Task()
        {
            Consume(TaskQueue, Task_Process.Add_Task);
        }
        public static void Consumer_UPContact()
        {
            Consume(UPContactQueue, Task_Process.UPContact_Process);
        }
        public static void Consumer_UPActive()
        {
            Consume(UPActiveQueue, Task_Process.UPActive_Process);
        }
        public static void Consumer_Task_Del()
        {
            Consume(TaskDelQueue, Task_Process.Del_Task);
        }

        /// <summary>
        /// 程序运行期间一直取队列（队列空时阻塞等待），每张表交给 process。
        /// </summary>
        private static void Consume(BlockingCollection<DataSet> queue, Action<DataTable> process)
        {
            // 后台线程：关闭程序时不必等这些线程
            Thread.CurrentThread.IsBackground = true;
            // GetConsumingEnumerable removes each item as it yields it, so every DataSet reaches
            // exactly one consumer even if two threads drain the same queue.
            foreach (DataSet ds in queue.GetConsumingEnumerable())
            {
                // Tables in one DataSet are processed in collection order, and an exception in one
                // table does not stop the next.
                foreach (DataTable tb in ds.Tables)
                {
                    try
                    {
                        process(tb);
                    }
                    catch
                    {
                        // 上传失败的行没有写入临时表，下次对比（Compare_*/Init）时再次上传；线程继续运行
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 获取系统节日短信
        /// </summary>
        public static void Get_Sys_SMS(int Max_Id)
        {
            // Runs synchronously on the caller's thread without going through any queue.
            Task_Process.GetSys_SMS(Max_Id);
        }
    }
}
