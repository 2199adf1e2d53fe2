/*
 * Shows the users from the MCMDB context in a grid and lets the person pick one, add one by last
 * and first name, or delete the active one. The picked ID can also be saved as the default user in
 * application settings. Each add or delete calls SubmitChanges, then binds the grid to a fresh
 * projection and activates its first record. Activating a record fires RecordActivated, which
 * copies that record's ID into UserID and sets the default-user checkbox to match. After the
 * dialog closes, the caller reads UserID together with DialogResult: true from Close, false and -1
 * from Cancel.
 */
namespace MyCalManager
{
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Runtime;
    using Microsoft.Windows.Controls;
    using Microsoft.Samples.KMoore.WPFSamples.Reveal;
    using Microsoft.Samples.KMoore.WPFSamples.InfoTextBox;
    using Infragistics.Windows.DataPresenter;
    using Infragistics.Windows.DataPresenter.Events;
    using MyCalManager.Properties;
    using MyCalManager.Data;

    /// <summary>
    /// Interaction logic for UserMessageBox.xaml
    /// </summary>
    public partial class UserMessageBox : Window
    {
        /// <summary>
        /// Tooltip shown on a name box while it is marked invalid.
        /// </summary>
        private const string _ErroMessage = "Input not Valid !";
        private MCMDB _UserDB;
        private MyCalManager.Properties.Settings settings;
        /// <summary>
        /// ID of the active grid record. It stays 0 until a record is activated and becomes -1
        /// after Cancel.
        /// </summary>
        private int _userID;

        public UserMessageBox(MCMDB UserDB)
        {
            this.InitializeComponent();
            this._UserDB = UserDB;

            // ID must stay the first projected member, because RecordActivated reads Cells[0] and
            // casts it to int.
            var q = from ro in this._UserDB.User
                   select new
                   {
                       ID = ro.ID,
                       Name = ro.Name,
                       Vorname = ro.Vorname,
                       UserName = ro.UserName
                   };

            this.xamDataGrid1.DataSource = q;

            this.settings = MyCalManager.Properties.Settings.Default;

        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Activating the first record here fires RecordActivated, so UserID and the checkbox
            // match the grid from the start. With no users, UserID stays 0.
            if (this.xamDataGrid1.Records.Count > 0)
                this.xamDataGrid1.ActiveRecord = this.xamDataGrid1.Records[0];
        }

        public int UserID
        {
            get
            {
                return this._userID;
            }
            set
            {
                this._userID = value;
            }
        }

        private void SmallCloseBtn_Click(object sender, RoutedEventArgs e)
        {
            // The ID is stored as default only when the box is ticked. An unticked box leaves any
            // earlier saved default unchanged, since the Unchecked handler does nothing.
            if (this.defaultUser.IsChecked.Value)
            {
                settings.UserID = this.UserID;
                settings.Save();
            }
            this.DialogResult = true;
        }

        private void SmallDellUserBtn_Click(object sender, RoutedEventArgs e)
        {
            // No row has this ID when the list is empty and UserID is still 0, was set to -1 by
            // Cancel or still holds the user just deleted; then there is nothing to delete.
            User _UserToDel = this._UserDB.User.Where(u => u.ID == this.UserID).FirstOrDefault();
            if (_UserToDel == null)
                return;
            // The user's DAYS collection is cleared before the user is marked for deletion. Both
            // changes reach the database in the one SubmitChanges call.
            _UserToDel.DAYS.Clear();
            this._UserDB.User.DeleteOnSubmit(_UserToDel);
            this._UserDB.SubmitChanges();
            var q = from ro in this._UserDB.User
                    select new
                    {
                        ID = ro.ID,
                        Name = ro.Name,
                        Vorname = ro.Vorname,
                        UserName = ro.UserName
                    };

            this.xamDataGrid1.DataSource = q;

            // Activating the first remaining record moves UserID off the deleted row.
            if (this.xamDataGrid1.Records.Count > 0)
                this.xamDataGrid1.ActiveRecord = this.xamDataGrid1.Records[0];

        }

        private void SmallAddUserBtn_Click(object sender, RoutedEventArgs e)
        {
            // Only empty boxes block the insert. The IsValid results computed in the TextChanged
            // handlers are not checked here.
            if (this.LastNameTxtBox.Text != string.Empty && this.FirstNameTxtBox.Text != string.Empty)
            {
                User newUser = new User();
                newUser.Name = this.LastNameTxtBox.Text;
                newUser.Vorname = this.FirstNameTxtBox.Text;
                newUser.UserName = string.Empty;

                this._UserDB.User.InsertOnSubmit(newUser);
                this._UserDB.SubmitChanges();

                var q = from ro in this._UserDB.User
                        select new
                        {
                            ID = ro.ID,
                            Name = ro.Name,
                            Vorname = ro.Vorname,
                            UserName = ro.UserName
                        };

                this.xamDataGrid1.DataSource = q;

                if (this.xamDataGrid1.Records.Count > 0)
                    this.xamDataGrid1.ActiveRecord = this.xamDataGrid1.Records[0];
                // The boxes are cleared and the expander collapsed only after a successful insert.
                // With a missing name nothing happens and the expander stays open.
                this.LastNameTxtBox.Text = string.Empty;
                this.FirstNameTxtBox.Text =  string.Empty;
                this._expander.IsExpanded = false;
            }

        }

        private void SmallCancelBtn_Click(object sender, RoutedEventArgs e)
        {
            // -1 tells the caller no user was chosen. Setting DialogResult closes a window shown
            // with ShowDialog.
            this.UserID = -1;
            this.DialogResult = false;
        }

        private void xamDataGrid1_SelectedItemsChanged(object sender, SelectedItemsChangedEventArgs e)
        {

        }

        private void xamDataGrid1_RecordActivated(object sender, RecordActivatedEventArgs e)
        {
            if(e.Record is DataRecord)
            {
                DataRecord row = (DataRecord)e.Record;

                // Cells[0] is the projected ID column. The checkbox is ticked only when this ID
                // equals the saved default.
                this.UserID = (int)row.Cells[0].Value;

                if (this.UserID == this.settings.UserID)
                {
                    this.defaultUser.IsChecked = true;
                }
                else
                {
                    this.defaultUser.IsChecked = false;
                }
            }
        }
        private void FirstNameTxtBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            InfoTextBox ctrl = sender as InfoTextBox;
            if (ctrl != null)
                this.SetTextBoxProperties(ctrl, ctrl.IsValid(true), _ErroMessage);
        }
        private void LastNameTxtBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            InfoTextBox ctrl = sender as InfoTextBox;
            if (ctrl != null)
                this.SetTextBoxProperties(ctrl, ctrl.IsValid(true),  _ErroMessage);
        }

        private void SetTextBoxProperties(InfoTextBox ctrl, bool valid, string tip)
        {
            if (valid)
            {
                // TryFindResource returns null for a missing key, so the border brush would then
                // be null.
                ctrl.BorderBrush = (Brush)this.TryFindResource("DefaultBorderBrush");
                ctrl.ToolTip = null;
            }
            else
            {
                ctrl.BorderBrush = (Brush)this.TryFindResource("FaultyBorderBrush");
                ctrl.ToolTip = tip;
            }
        }

        private void Expander_Expanded(object sender, RoutedEventArgs e)
        {
            // Both boxes are marked faulty as soon as the form opens. Their TextChanged handlers
            // restore the normal look once the input passes validation.
            this.SetTextBoxProperties(LastNameTxtBox, false, _ErroMessage);
            this.SetTextBoxProperties(FirstNameTxtBox, false, _ErroMessage);
        }

        private void _expander_Collapsed(object sender, RoutedEventArgs e)
        {

        }

        private void defaultUser_Unchecked(object sender, RoutedEventArgs e)
        {

        }

    }

}
