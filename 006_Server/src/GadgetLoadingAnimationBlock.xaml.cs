/*
 * Loads its markup-defined content through InitializeComponent; the class adds no behavior of its
 * own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace MileLio.Gadgets
{
    public partial class GadgetLoadingAnimationBlock : UserControl
    {
        public GadgetLoadingAnimationBlock()
        {
            InitializeComponent();
        }
    }
}
