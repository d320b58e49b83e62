/*
 * Lets callers set an animated GIF's source string, whether it plays and whether a click pauses
 * it.
 */
using System.Windows.Controls;
using System.Windows;

namespace MileLio.Commons.Interfaces
{
    public interface IGIFImageControl
    {
        bool AllowClickToPause { get; set;}
        bool PlayAnimation { get; set; }
        string GIFSource { get; set; }        
    }
}
