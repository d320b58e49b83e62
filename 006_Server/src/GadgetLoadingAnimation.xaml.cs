/*
 * Code-behind for the overlay that GadgetBase adds to a gadget's grid during each refresh.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace MileLio.Gadgets
{
    public partial class GadgetLoadingAnimation : UserControl
    {
        public GadgetLoadingAnimation()
        {
            InitializeComponent();
        }
    }
}
