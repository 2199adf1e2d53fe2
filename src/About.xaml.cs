/*
 * Code-behind for the About window. When the window loads, Image1 starts spinning and keeps
 * spinning. The window closes from the close button, or after a hyperlink's target has been passed
 * to Process.Start.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Navigation;

namespace MyCalManager
{
    /// <summary>
    /// Interaction logic for About.xaml
    /// </summary>
    public partial class About : Window
    {
        public About()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The angle runs from 360 down to 0 in five seconds, which is one counter-clockwise
            // turn. Each repeat starts smoothly because 0° and 360° look the same.
            var animation = new DoubleAnimation(360, 0, new Duration(TimeSpan.FromSeconds(5)));
            var rtransform = new RotateTransform();
            Image1.RenderTransform = rtransform;
            // Rotates the image around its centre; the default origin (0,0) would swing it around
            // its top-left corner.
            Image1.RenderTransformOrigin = new Point(0.5, 0.5);
            animation.RepeatBehavior = RepeatBehavior.Forever;

            rtransform.BeginAnimation(RotateTransform.AngleProperty, animation);
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }


        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.ToString()));
            // Marks the navigation as handled so nothing else processes it before the window
            // closes.
            e.Handled = true;
            Close();
        }
    }
}
