/*
 * MvvmCross start object and application class. App's constructor hooks
 * AppDomain.UnhandledException so that unhandled exceptions are logged; Start and Initialize do
 * nothing.
 */
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.ViewModels;
using System;

namespace Shared
{
    public class CustomAppStart : MvxNavigatingObject, IMvxAppStart
    {
        public CustomAppStart()
        {
        }

        public void Start(object hint = null)
        {
        }
    }
    public class App : MvxApplication
    {
        public App()
        {
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(HandleUnhandledException);
        }

        public override void Initialize()
        {
        }

        /// <summary>
        /// Writes the exception's message and stack trace to the console; the handler does not stop
        /// the process from ending.
        /// </summary>
        protected void HandleUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            Exception e = (Exception)args.ExceptionObject;

            Console.WriteLine("=BRK=BRK=BRK=276=BRK= MyHandler caught : " + e.Message + " " + e.StackTrace);
        }
    }

}
