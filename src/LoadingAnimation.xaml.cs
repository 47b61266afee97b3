/*
 * Busy indicator shown while a search or a links download runs.
 */
using System.Windows.Controls;

namespace WPFPageSwitch
{
    public partial class LoadingAnimation : UserControl
    {
        public LoadingAnimation()
        {
            InitializeComponent();
        }
    }
}
