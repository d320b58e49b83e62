/*
 * Base for a gadget's control that refreshes the gadget on a dispatcher timer. Only the
 * constructor taking a gadget builds the timer, so the parameterless one leaves UpdateTimer and
 * Gadget null. UpdateTimerInterval sets the period and starts it, RestartTimer resumes it, and
 * OnClosed stops and drops it.
 */
using MileLio.Commons.Utils;
using System;
using System.Windows.Controls;
using System.Windows;

namespace MileLio.Gadgets
{
    public class GadgetControlBase : UserControl
    {
        protected System.Windows.Threading.DispatcherTimer UpdateTimer;
        protected GadgetBase Gadget;

        public GadgetControlBase()
        {
        }

        public GadgetControlBase(GadgetBase gadget)
        {
            Gadget = gadget;

            UpdateTimer = new System.Windows.Threading.DispatcherTimer();
            UpdateTimer.Tick += UpdateTimer_Tick;
        }

        public virtual void SettingsSetted()
        {
            RestartTimer();
        }

        /// <summary>
        /// Zero or negative seconds leave the timer stopped with its previous Interval.
        /// </summary>
        public void UpdateTimerInterval(int seconds)
        {
            UpdateTimer.Stop();
            if (seconds > 0)
            {
                UpdateTimer.Interval = TimeSpan.FromSeconds(seconds);
                UpdateTimer.Start();
            }
        }

        /// <summary>
        /// A null string means 600 seconds; "0" stops the timer, and non-numeric text makes
        /// Convert.ToInt32 throw.
        /// </summary>
        public void UpdateTimerInterval(string seconds)
        {
            int second = 0;
            if (seconds != null)
                second = Convert.ToInt32(seconds);
            else
                second = 600;

            UpdateTimerInterval(second); //10 MINUTOS POR DEFECTO
        }

        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // RefreshGadget itself skips this while a refresh runs or the grid is hidden.
                Gadget.RefreshGadget();
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(ex, this);
            }
        }

        public void RestartTimer()
        {
            if (UpdateTimer.IsEnabled)
                UpdateTimer.Stop();
            // A new DispatcherTimer has a zero Interval, so nothing starts until a period is set.
            if(UpdateTimer.Interval.TotalSeconds != 0)
                UpdateTimer.Start();
        }

        public void OnClosed()
        {
            if (UpdateTimer != null)
            {
                UpdateTimer.Stop();
                UpdateTimer.IsEnabled = false;
                UpdateTimer = null;
            }
        }
    }
}
