/*
 * Times a block of work by starting a Stopwatch in the constructor and stopping it in Dispose, so
 * it is meant to wrap the work in a using statement. The optional message is logged through
 * LogHelper at the start and, with the elapsed seconds appended, at the end. When ShowMessage is
 * set, the same text is also shown on the WPF main window through MessageHandler.
 */
using System;
using System.Windows;

namespace MileLio.Commons.Utils
{
    public class OperationsTimer : IDisposable
    {
        System.Diagnostics.Stopwatch watch;

        bool ShowMessage;

        /// <summary>
        /// Holds the elapsed seconds and is set only by Dispose; it reads 0 until then.
        /// </summary>
        public double TimeElapsed;

        string Message;
        public OperationsTimer(string message = null)
        {
            Message = message;
            ShowMessage = true;

            if(!string.IsNullOrWhiteSpace(message))
            {
                LogHelper.LogTestMessage(message + " (started)");
                if (System.Windows.Application.Current != null)
                    MessageHandler.ShowInformationMessage(System.Windows.Application.Current.MainWindow, "Starting OperationTimer: " + message);
            }

            watch = new System.Diagnostics.Stopwatch();
            watch.Start();
         }

        /// <summary>
        /// Passing showStartedMessage as false suppresses both the start log entry and the start
        /// popup, leaving only the final report.
        /// </summary>
        public OperationsTimer(bool showMessage, string message = null, bool showStartedMessage = true)
        {
            Message = message;
            ShowMessage = showMessage;

            if (!string.IsNullOrWhiteSpace(message))
            {
                if (showStartedMessage)
                    LogHelper.LogTestMessage(message + " (started)");

                if (ShowMessage && showStartedMessage)
                {
                    MessageHandler.ShowInformationMessage(System.Windows.Application.Current.MainWindow, "Starting OperationTimer: " + message);
                }
            }

            watch = new System.Diagnostics.Stopwatch();
            watch.Start();
        }

        public void Dispose()
        {
            watch.Stop();
            TimeElapsed = watch.Elapsed.TotalSeconds;
            string mess = "Elapsed Time: " + TimeElapsed + " s.";

            if (!string.IsNullOrWhiteSpace(Message))
                mess = Message + " (" + mess + ")";
      
            if(ShowMessage) {
                if (System.Windows.Application.Current != null)
                    MessageHandler.ShowInformationMessage(System.Windows.Application.Current.MainWindow, mess);
            }

            LogHelper.LogTestMessage(mess);

            // After the first Dispose the stopwatch is gone, so the instance cannot time anything
            // again.
            watch = null;
        }
    }
}
