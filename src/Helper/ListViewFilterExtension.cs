/*
 * An attached property that links a ListView to an InfoTextBox so that typing in the box filters
 * the list. Setting the property subscribes to the box's TextChanged event. On each change, a new
 * filter predicate is placed on the default collection view of the list's ItemsSource. That
 * predicate shows Foodstuff items whose Item contains the trimmed text, shows all of them when the
 * text is blank, and hides anything else.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using MyCalManager.Data;
using Microsoft.Samples.KMoore.WPFSamples.InfoTextBox;

namespace MyCalManager.Helper
{
    public class ListViewFilterExtension
    {
        /// <summary>
        /// The default value is null, and OnTextBoxSet runs each time the value changes.
        /// </summary>
        public static readonly DependencyProperty FilterSourceProperty =
            DependencyProperty.RegisterAttached("FilterSource",typeof(InfoTextBox), typeof(ListViewFilterExtension),
                new FrameworkPropertyMetadata(null,new PropertyChangedCallback(OnTextBoxSet)));

        public static InfoTextBox GetFilterSource(DependencyObject d)
        {
            return (InfoTextBox)d.GetValue(FilterSourceProperty);
        }

        public static void SetFilterSource(DependencyObject d,InfoTextBox value)
        {
            d.SetValue(FilterSourceProperty, value);
        }

        /// <summary>
        /// Acts only when the target is a ListView and the new value is an InfoTextBox; other
        /// pairings are ignored.
        /// </summary>
        static void OnTextBoxSet(DependencyObject d,DependencyPropertyChangedEventArgs e)
        {
            var listView = d as ListView;
            var textBox = e.NewValue as InfoTextBox;

            if(listView != null && textBox != null)
            {
                textBox.TextChanged += (sender, tcea) =>
                    {
                        // The view is fetched on every keystroke, so it follows whatever
                        // ItemsSource the list has at that moment.
                        var view =
                            CollectionViewSource.GetDefaultView(listView.ItemsSource);
                        view.Filter = null;
                        view.Filter = new Predicate<object>(obj =>
                            {
                                Foodstuff conv = obj as Foodstuff;
                                if (conv != null)
                                {

                                    // The text is read when the predicate runs, not when it was
                                    // created.
                                    var txt = ((InfoTextBox)sender).Text;

                                    if (txt.Trim().Length == 0)
                                    {
                                        return true;
                                    }

                                    // String.Contains is ordinal and case-sensitive, so "Apf"
                                    // matches "Apfel" but not "apfel".
                                    return conv.Item.Contains(txt.Trim());

                                }
                                else
                                {
                                    // Items that are not Foodstuff are always filtered out.
                                    return false;
                                }
                            });
                    };

            }
        }
    }
}
