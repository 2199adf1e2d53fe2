/*
 * Records one entry for a user on a chosen day. The calendar defaults to today when the window
 * loads, and the text box is restyled on each text change according to its own validity check. The
 * confirm handler parses the text as a decimal and stores it in Gewicht on a new DAYS row, dated
 * to the selected day at midnight. It then submits the row through the context passed to the
 * constructor and closes the dialog with a true result. Cancel closes it with false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Samples.KMoore.WPFSamples.InfoTextBox;
using MyCalManager.Data;

namespace MyCalManager
{
    /// <summary>
    /// Interaction logic for newDayMessageBox.xaml
    /// </summary>
    public partial class newDayMessageBox : Window
    {
        #region private consts
        const string _ErroMessage = "Input not Valid !";
        #endregion
        #region private variables
        MCMDB _UserDB;
        int _userID;
        #endregion

        public newDayMessageBox(MCMDB UserDB, int UserID)
        {
            InitializeComponent();
            _UserDB = UserDB;
            _userID = UserID;
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove lets the window be dragged from any point where the left button is pressed,
            // and it must run while that button is still down.
            this.DragMove();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Preselecting today means the confirm handler's HasValue check passes unless the user
            // clears the selection.
            calendar1.SelectedDate = DateTime.Now;
        }

        private void SmallCloseBtn_Click(object sender, RoutedEventArgs e)
        {
            // Returning without setting DialogResult keeps the dialog open so the user can correct
            // the input.
            if (!infoTextBox1.IsValid()) return;
            if (!calendar1.SelectedDate.HasValue) return;
            var selDate = calendar1.SelectedDate.Value;
            // Drops the time of day, so 14:35 on the selected date becomes 00:00 and Timekey holds
            // only the date.
            var d = new DateTime(selDate.Year,selDate.Month,selDate.Day,0,0,0);
            if (infoTextBox1.IsValid())
            {
                decimal val = decimal.Parse(infoTextBox1.Text);
                DAYS day = new DAYS();
                day.Timekey = d;
                day.Gewicht = val;
                day.UserID = _userID;
                // WWPoints and Kal start at zero, so only the entered value is recorded.
                day.WWPoints = 0;
                day.Kal = 0;
                _UserDB.DAYS.InsertOnSubmit(day);
                // The insert is only pending until SubmitChanges writes it, and DialogResult is
                // set afterwards, so the dialog closes only once the save has returned.
                _UserDB.SubmitChanges();
                this.DialogResult = true;
            }
            else
            {
                DialogResult = false;
            }
        }

        private void SmallCancelBtn_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void infoTextBox1_TextChanged(object sender, TextChangedEventArgs e)
        {
            InfoTextBox itbox = sender as InfoTextBox;
            if (itbox != null)
                SetTextBoxProperties(itbox, itbox.IsValid(), _ErroMessage);
        }

        #region private methods
        /// <summary>
        /// Used by infoTextBox1_TextChanged to set the appearance of the
        /// given info_textbox in accordance with its validity/faultyness
        /// </summary>
        private void SetTextBoxProperties(InfoTextBox ctrl, bool valid, string tip)
        {
            if (valid)
            {
                // TryFindResource returns null for a missing key, and the as cast gives null for a
                // resource that is not a Brush, so in either case the border brush becomes null.
                ctrl.BorderBrush = this.TryFindResource("DefaultBorderBrush") as Brush;
                ctrl.ToolTip = null;
            }
            else
            {
                ctrl.BorderBrush = this.TryFindResource("FaultyBorderBrush") as Brush;
                ctrl.ToolTip = tip;
            }
        }
        #endregion
    }

}
