/*
 * MvvmCross application class that, like App, hooks AppDomain.UnhandledException in its
 * constructor so that unhandled exceptions are logged; Initialize does nothing.
 */
using Cirrious.MvvmCross.ViewModels;
using System;

namespace Shared
{
    public class ZebraApp : MvxApplication
    {
        public ZebraApp()
        {
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(HandleUnhandledException);
        }

        public override void Initialize()
        {
        }

        /// <summary>
        /// Writes the exception's message and stack trace to the console, and the process still
        /// ends afterwards.
        /// </summary>
        protected void HandleUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            Exception e = (Exception)args.ExceptionObject;

            Console.WriteLine("=BRK=BRK=BRK=276=BRK= MyHandler caught : " + e.Message + " " + e.StackTrace);
        }
    }
}
