using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using MileLio.Commons.Properties;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Interaction logic for MessageOK.xaml
    /// </summary>
    public partial class MessageOK : DXWindow
    {
        /// <summary>
        /// Gets or sets a value indicating whether [result].
        /// </summary>
        /// <value><c>true</c> if [result]; otherwise, <c>false</c>.</value>
        public bool Result { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageOK"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="additionalInfo">The additional info.</param>
        /// <param name="type">The type.</param>
        /// <param name="owner">The _ owner.</param>
        [DebuggerStepThrough]
        public MessageOK(string message, string additionalInfo, MessageOKType type, Window owner)
        {
            // Without an explicit owner, the dialog attaches to the window MessageHandler reports
            // as active.
            if (owner == null)
                owner = MessageHandler.GetActiveWindow();

            try
            {
                // WPF throws when the owner is this window or has never been shown. In that case
                // the dialog opens unowned.
                Owner = owner;
            }
            catch { } //para evitar errores ?

            // Named controls are only assigned inside InitializeComponent, so it must run before
            // they are used.
            InitializeComponent();
            LblMessage.Text = message;
            lblAdditionalInfo.Text = additionalInfo ?? "";
            // The expander is hidden when there is no additional info to show.
            expanderAditionalInfo.Visibility = additionalInfo.IsNullOrWhiteSpace() ? Visibility.Collapsed : Visibility.Visible;
            BtnOK.Focus();

            // An unlisted type keeps the window's default title and image.
            switch (type)
            {
                case MessageOKType.INFORMATION:
                    Title = "MileLio - Información";
                    ImgLogo.Source = ImageHelper.ToBitmapSource(CommonImagenes.info);
                    break;
                // ERROR and CRITICAL_ERROR share a title and differ only in the icon.
                case MessageOKType.ERROR:
                    Title = "MileLio - Error";
                    ImgLogo.Source = ImageHelper.ToBitmapSource(CommonImagenes.warning);
                    break;
                case MessageOKType.CRITICAL_ERROR:
                    Title = "MileLio - Error";
                    ImgLogo.Source =  ImageHelper.ToBitmapSource(CommonImagenes.error);
                    break;
                default:
                    break;
            }
        } //MessageOK    

        # region Eventos

        /// <summary>
        /// Handles the Click event of the BtnOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        [DebuggerStepThrough]
        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {                
                // Result becomes true only through OK or Enter. Escape closes the window with
                // Result left false.
                Result = true;
                this.Close();
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(ex, this, null);
            }
        }

        /// <summary>
        /// Windows the PreviewKeyUP.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs"/> instance containing the event data.</param>
        private void Window_PreviewKeyUP(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                {
                    // Marked handled so the key is not processed further once the window closes.
                    e.Handled = true;
                    Close();
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(ex, this, null);
            }
        }

        #endregion

        private void Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clipboard.SetText can throw while another process holds the clipboard, and that
                // failure is ignored.
                Clipboard.SetText(LblMessage.Text + "\n" + lblAdditionalInfo.Text);
            }
            catch { }
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter acts like the OK button.
                if (e.Key == Key.Return)
                {
                    e.Handled = true;

                    Result = true;
                    Close();
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(ex, this, null);
            }
        }
    } //class
} //ns
