/*
 * Code-behind for the About page; it only loads the content defined in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace MyCalManager.View
{
    /// <summary>
    /// Interaktionslogik für AboutView.xaml
    /// </summary>
    public partial class AboutView : Page
    {
        public AboutView()
        {
            InitializeComponent();
        }
     }
}
