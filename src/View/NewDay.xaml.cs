/*
 * Code-behind for the new-day page; it only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace MyCalManager.View
{
    /// <summary>
    /// Interaktionslogik für NewDay.xaml
    /// </summary>
    public partial class NewDay : Page
    {
        public NewDay()
        {
            InitializeComponent();
        }
    }
}
