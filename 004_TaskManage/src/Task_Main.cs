/*
 * Task_Manage starts seven threads, one for each Task consumer method, and returns at once without
 * keeping or joining them. These threads are foreground by default, so the process stays alive
 * until every consumer method returns.
 */
using System.Threading;

namespace Task_Manage
{
    public static class Task_Main
    { 
        public static void Task_Manage()
        {
            //启动线程
            Thread thread1 = new Thread(new ThreadStart(personAdd_Thread));
            Thread thread2 = new Thread(new ThreadStart(SMSAdd_Thread));
            Thread thread3 = new Thread(new ThreadStart(Active_Thread));
            Thread thread4 = new Thread(new ThreadStart(Task_Thread));
            Thread thread5 = new Thread(new ThreadStart(Update_Thread));
            Thread thread6 = new Thread(new ThreadStart(UP_Active));
            Thread thread7 = new Thread(new ThreadStart(DEL_Task));
            // The threads run concurrently with no ordering between them. Every consumer reaches
            // the database through DB_Process, which opens a separate connection per call.
            thread1.Start();
            thread2.Start();
            thread3.Start();
            thread4.Start();
            thread5.Start();
            thread6.Start();
            thread7.Start();
        }

        public static void personAdd_Thread()
        {
            Task.Consumer_ContactThreadRun();
        }
        public static void SMSAdd_Thread()
        {
            Task.Consumer_SMS();
        }
        public static void Active_Thread()
        {
            Task.Consumer_Active();
        }
        public static void Task_Thread()
        {
            Task.Consumer_Task();
        }
        public static void Update_Thread()
        {
            Task.Consumer_UPContact();
        }
        public static void UP_Active()
        {
            Task.Consumer_UPActive();
        }
        public static void DEL_Task()
        {
            Task.Consumer_Task_Del();
        }
    }
}
