// Stand-in for the J832.Wpf.BagOTricksLib library, which no package registry serves: Reveal is a
// container whose content shows only while IsExpanded is true.
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Samples.KMoore.WPFSamples.Reveal
{
    public class Reveal : ContentControl
    {
        /// <summary>
        /// Open by default: UserMessageBox leaves its name fields' Reveal unset inside an Expander,
        /// while Window1 and ImportTool close theirs in XAML.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty =
            DependencyProperty.Register("IsExpanded", typeof(bool), typeof(Reveal),
                new FrameworkPropertyMetadata(true, OnIsExpandedChanged));

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        private static void OnIsExpandedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Reveal)d).Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
