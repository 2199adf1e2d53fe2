/*
 * Code-behind for the month page; it only loads the content defined in XAML.
 */
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Command;

namespace MyCalManager.View
{
    /// <summary>
    /// Interaktionslogik für MonthView.xaml
    /// </summary>
    public partial class MonthView : Page
    {
        public MonthView()
        {
            InitializeComponent();
        }
    }
}
