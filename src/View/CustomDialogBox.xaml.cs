/*
 * Code-behind for the dialog user control; it only loads the content defined in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace MyCalManager.View
{
    /// <summary>
    /// Interaktionslogik für CustomDialogBox.xaml
    /// </summary>
    public partial class CustomDialogBox : UserControl
    {
        public CustomDialogBox()
        {
            InitializeComponent();
        }
    }
}
