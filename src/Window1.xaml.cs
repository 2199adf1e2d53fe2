/*
 * Runs the main food-diary window: a food list with values per 100 of amount, and the chosen
 * user's day entries split into breakfast, lunch, dinner and other tables, all read and written
 * through one LINQ to SQL data context kept in the user field. CurrentUserID stays -1 until a user
 * is chosen, and many handlers return early on that value. Adding an entry scales the active food
 * row by the typed amount and inserts it into the table of the checked meal radio button. It then
 * refills the meal grid and recomputes the day's kcal and WW point totals on its DAYS row. Edits
 * and deletes of meal entries take the same refill-then-recompute path, and each write repeats the
 * same submit pattern that keeps this window's values when the database reports change conflicts.
 * Feedback goes through showMessage, which shows a text with an icon and pulses a red or green
 * glow.
 */
using System;
using System.Data.Linq;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using Infragistics.Windows.DataPresenter;
using Microsoft.Samples.KMoore.WPFSamples;
using InfoTextBox = Microsoft.Samples.KMoore.WPFSamples.InfoTextBox;
using MyCalManager.Data;
using BindingSource = System.Windows.Forms.BindingSource;

namespace MyCalManager
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>

    public partial class Window1 : Window
    {
        /// <summary>
        /// Exposes the data context held in the user field; the setter replaces the context but
        /// leaves Items on the table that the constructor fetched from the old one.
        /// </summary>
        public MCMDB UserDB
        {
            get
            {
                return this.user;
            }
            set
            {
                this.user = value;
            }
        }

        /// <summary>
        /// Food table of the context; the food grid, the search filter, the new-food ID and the
        /// food delete all query it.
        /// </summary>
        private Table<Foodstuff> Items = null;
        /// <summary>
        /// Single data context for the window; every query, insert, delete and SubmitChanges here
        /// goes through it, so anything still pending after one action is sent with the next
        /// submit.
        /// </summary>
        private MCMDB user = null;
        /// <summary>
        /// Active row of the food grid, set by record activation or a double-click; AddItem and the
        /// food delete button read its ID, Item and nutrient cells.
        /// </summary>
        private DataRecord SelectedRecord = null;
        /// <summary>
        /// Active row of the meal grid, reset to null when the meal grid empties; the editor panel
        /// copies its cells, and update, delete and amount rescaling read its ID and values.
        /// </summary>
        private DataRecord SelectedItemRecord = null;
        /// <summary>
        /// -1 means no user has been chosen yet; the guard checks throughout the window compare
        /// against this value.
        /// </summary>
        private int CurrentUserID = -1;
        /// <summary>
        /// Tooltip placed on a text box while its content fails validation.
        /// </summary>
        private const string _ErroMessage = "Input not Valid !";
        /// <summary>
        /// Application settings; their UserID decides on load which user becomes current.
        /// </summary>
        private MyCalManager.Properties.Settings settings;

        /// <summary>
        /// Data access is set up before InitializeComponent, and the food grid is bound only after
        /// it, because ItemDatagrid exists only once the XAML has been loaded.
        /// </summary>
        public Window1()
        {
            this.user = CustomExtensions.GetDatabaseContext();
            this.Items = this.user.GetTable<Foodstuff>();
            
            InitializeComponent();                             
            
            // Foods are shown sorted by name; AsEnumerable makes the ordering run in memory over
            // the rows read from the table.
            ItemDatagrid.DataSource = this.Items.AsEnumerable().OrderBy(s => s.Item);
            // Records[0] makes the alphabetically first food active; this indexing expects the
            // food table to hold at least one row.
            ItemDatagrid.ActiveRecord = ItemDatagrid.Records[0];

            settings = global::MyCalManager.Properties.Settings.Default;  
            // Publishes -1 application-wide until a user is chosen, so other windows reading
            // currentUserID see no user.
            Application.Current.Properties["currentUserID"] = CurrentUserID;            
        }
                
        /// <summary>
        /// Fills the category list and picks the starting user: a stored UserID of -1 or an empty
        /// user table only shows the msg1 notice and leaves CurrentUserID at -1; otherwise the
        /// stored user becomes current, its days are loaded and a greeting is shown.
        /// </summary>
        private void MyCalManager_Loaded(object sender, RoutedEventArgs e)
        {
            //show the current DB category
            var cat = user.Foodstuff.OrderBy(ro => ro.Category).Select(ro => ro.Category).Distinct();
            // Distinct category names in alphabetical order; index 0 preselects the first one for
            // foods added later.
            CategoryCbBox.ItemsSource = cat.AsEnumerable();
            CategoryCbBox.SelectedIndex = 0;
                      
            //Check if we have User, if not ask the user if he wants to create new
            //otherwise if we have users and no actal user defined ask for active user - first login

            int count = user.User.Select(ro => ro).Count<User>();            
            
            // The settings check comes first, so with UserID -1 the user count is never looked at.
            if (settings.UserID == -1)
            {
                showMessage((string)WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg1"), false);                
            }
            else if (count == 0)
            {
                this.CurrentUserID = -1;
                showMessage((string)WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg1"), false);  
            }
            else
            {
                this.CurrentUserID = settings.UserID;
                // The chosen ID is kept in the field for this window and published
                // application-wide for others.
                Application.Current.Properties["currentUserID"] = this.CurrentUserID;   
                FillDays(this.CurrentUserID);                                            
                // Max turns the first names of rows with this ID into a single value for the
                // greeting; with no matching row it is null and String.Format fills the slot with
                // an empty string.
                var last = user.User.Where(ro => ro.ID == CurrentUserID).Select(ro => ro.Vorname).Max();
                showMessage(String.Format(WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg6").ToString(),last), false);                  
            }
            
            // Focus goes to the amount box so an amount can be typed and entered with Return at
            // once.
            amountTxtBox.Focus();
        }

        #region animations

        /// <summary>
        /// Runs when the glow pulse started by showMessage has ended: the glow bitmap effect is
        /// removed and a whitesmoke drop shadow takes its place as the resting look of the message
        /// board.
        /// </summary>
        private void da_Completed(object sender, EventArgs e)
        {
            DropShadowEffect ds = new DropShadowEffect();
            ds.Color = Colors.WhiteSmoke;            
            mesgageBoard.BitmapEffect = null;            
            mesgageBoard.Effect = ds;
        }

        /// <summary>
        /// Shows a fixed text whenever a ribbon group's dialog launcher fires.
        /// </summary>
        void RibbonGroup_LaunchDialog(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Launcher");
        }
        #endregion

        #region menu handling
        /// <summary>
        /// Pressing the left button on the window starts a drag, so the window can be moved by its
        /// body.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        /// <summary>
        /// Ends the whole application, not just this window.
        /// </summary>
        private void CloseBtn_Clicked(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }

        /// <summary>
        /// The local named user shadows the data context field, so the dialog is given this.user
        /// and the greeting query below must name this.user explicitly.
        /// </summary>
        private void UserBtn_Clicked(object sender, RoutedEventArgs e)
        {
            var user = new UserMessageBox(this.user);
            user.ShowDialog();

            // Only a dialog closed with a true result switches the user; cancelling keeps the
            // current one.
            if (user.DialogResult.HasValue && user.DialogResult.Value)
            {
                CurrentUserID = user.UserID;
                Application.Current.Properties["currentUserID"] = CurrentUserID;                           
                // The new user's days are loaded before the greeting so the combo and grid already
                // show that user.
                FillDays(this.CurrentUserID);              
                var last = this.user.User.Where(ro => ro.ID == this.CurrentUserID).Select(ro => ro.Vorname).Max();
                this.showMessage(String.Format(WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg6").ToString(), last), false);                             
            }
        }

        /// <summary>
        /// Reloads the meal grid for the newly selected day and the checked meal. With no days or
        /// no selection, the grid, editor and meal totals are reset instead. SelectedValue holds
        /// the day's ID because FillDays sets SelectedValuePath to ID.
        /// </summary>
        private void cb_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cb.Items.Count == 0 || cb.SelectedValue == null)
            {
                UserDataGrid.DataSource = null;
                this.DoExpandOrCollapse(false);
                SelectedItemRecord = null;
                // msg7 is the prefix of the meal kcal label; the meal totals read 0 while no day
                // is selected.
                KalLbl.Content = WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg7") + "0";
                WWLbl.Content = "WWPoints : 0";
            }
            else
            {
                // Only the first checked meal button is used; with none checked nothing is loaded.
                if ((bool)BreakfastRB.IsChecked)
                {
                    this.FillUserDataGrid(this.user.Breakfast, (int)cb.SelectedValue);
                }
                else if ((bool)LunchRB.IsChecked)
                {
                    this.FillUserDataGrid(this.user.Lunch, (int)cb.SelectedValue);
                }
                else if ((bool)DinnerRB.IsChecked)
                {
                    this.FillUserDataGrid(this.user.Dinner, (int)cb.SelectedValue);
                }
                else if ((bool)ElseRB.IsChecked)
                {
                    this.FillUserDataGrid(this.user.Else, (int)cb.SelectedValue);
                }
            }
        }

        private void GraphBtn_Clicked(object sender, RoutedEventArgs e)
        {
            // The graph dialog opens only once a user is current.
            if (CurrentUserID == -1)
            {
               return;
            }
            Graph g = new Graph();
            g.ShowDialog();
        }

        private void AboutBtn_Clicked(object sender, RoutedEventArgs e)
        {
            // The About dialog is modal and nothing is read back from it.
            About a = new About();
            a.ShowDialog();
        }
        #endregion

        #region new day stuff
        private void NewDayBtn_Clicked(object sender, RoutedEventArgs e)
        {
            // A new day needs a user to belong to; the dialog gets the context and the user ID and
            // stores the day itself.
            if (CurrentUserID == -1)
                return;
            newDayMessageBox msBox = new newDayMessageBox(user, this.CurrentUserID);
            msBox.ShowDialog();
            // On confirmation the day list is rebuilt, which selects the newest day and loads its
            // breakfast.
            if (msBox.DialogResult.HasValue && msBox.DialogResult.Value)
            {
                //Re read all days
                FillDays(this.CurrentUserID);
            }
        }
        #endregion

        #region searchfilter changed
        private void searchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Searching is off until a user is current.
            if (CurrentUserID == -1)
            {
                return;
            }
                
            // Substring match on the food name, built as a query against the database; Count and
            // the grid binding each run it again. An empty search text matches every food that has
            // a name.
            var results = Items.Where(ro => ro.Item.Contains(searchTextBox.Text));
            if (results.Count() > 0)
            {
                // The first match becomes active, so an add right after a search uses the filtered
                // list.
                ItemDatagrid.DataSource = results;
                ItemDatagrid.ActiveRecord = ItemDatagrid.Records[0];
            }
            else
                ItemDatagrid.DataSource = null;
        }
        #endregion

        #region Insert new Items into List 29.09 10pm
        //Item einfügen button click               
        private void EinfügenBtn_Click(object sender, RoutedEventArgs e)
        {
            // Same add path as Return in the amount box and a double-click on a food.
            if (CurrentUserID == -1)
                return;

            AddItem();
        }

        //Button to add new items in item db
        private void SmallAddBtn_Click(object sender, RoutedEventArgs e)
        {

            // The new food is stored only if the name is valid, kcal reads as an integer and fat,
            // carbs and protein as floats; otherwise the click does nothing and shows no message.
            if (FoodstuffTxtBox.IsValid(true) && KcalTxtBox.IsInt() &&
                      FatTxtBox.IsFloat() && CarbsTxtBox.IsFloat() && ProteinTxtBox.IsFloat())
            {
                //Create new ID for item; an empty table gives 0 here, so its first food gets 1
                var ro = (from r in this.Items
                          select (int?)r.ID).Max() ?? 0;

                // The new ID is one above the current highest: foods with IDs 3, 7 and 12 give 13.
                ro++;

                Foodstuff db1 = new Foodstuff();
                WWPointsClass ww = new WWPointsClass();

                db1.ID = ro;                    //Get max ID number                
                db1.Item = FoodstuffTxtBox.Text;
                db1.Kcal = Int32.Parse(KcalTxtBox.Text);
                db1.Fat = float.Parse(FatTxtBox.Text);
                db1.Kh = float.Parse(CarbsTxtBox.Text);
                db1.Carbs = float.Parse(ProteinTxtBox.Text);
                // Category is whatever the category combo shows at the moment of the click.
                db1.Category = (string)CategoryCbBox.SelectedItem;
                // WW points are computed from the entered kcal and fat rather than typed in.
                db1.WWPoints = ww.Calculate(Int32.Parse(KcalTxtBox.Text), double.Parse(FatTxtBox.Text));                    //werden anhand von Werten ermittelt

                // SystemException here covers failures of the insert, of both submit attempts and
                // of the rebinding, and reports them through an error message.
                try
                {
                    this.Items.InsertOnSubmit(db1);
                    try
                    {
                        // ContinueOnConflict tries every change and reports all conflicts together
                        // in one ChangeConflictException. Each conflict is then resolved with
                        // KeepCurrentValues, which keeps this context's values over the
                        // database's, and the changes are submitted again; if that second submit
                        // fails, the outer catch shows the error.
                        this.user.SubmitChanges(ConflictMode.ContinueOnConflict);
                    }
                    catch (ChangeConflictException ex)
                    {
                        Debug.WriteLine(ex.Message);
                        foreach (var occ in this.user.ChangeConflicts)
                        {
                            occ.Resolve(RefreshMode.KeepCurrentValues);
                        }
                        this.user.SubmitChanges();
                    }
                    // The list is rebound and sorted by name so the new food appears in order, and
                    // its first row becomes active.
                    ItemDatagrid.DataSource = this.Items.AsEnumerable().OrderBy(s => s.Item);
                    ItemDatagrid.ActiveRecord = ItemDatagrid.Records[0];
                    showMessage(WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg5").ToString(), false);
                }
                catch (SystemException se)
                {
                    showMessage(WPFLocalization.LocalizationManager.ResourceManager.GetObject("error1").ToString() + se.Message, true);
                }
            }
        }

        //Small delete button click - in the top list
        private void SmallDeleteBtn_Click(object sender, RoutedEventArgs e)
        {
            // Uses the food row last activated in the food grid; Single requires exactly one food
            // with that ID and throws otherwise.
            var id = (int?)SelectedRecord.Cells["ID"].Value;
            string itemname = SelectedRecord.Cells["Item"].Value.ToString();
            var ro = (from r in this.Items
                      where r.ID == id
                      select r).Single<Foodstuff>();


            // Nothing is deleted unless the user answers Yes; the question names the food.
            MessageBoxResult result = MessageBox.Show(WPFLocalization.LocalizationManager.ResourceManager.GetObject("DelItem").ToString() + itemname+" ?", "Question", MessageBoxButton.YesNo, MessageBoxImage.Question); 
            if (result == MessageBoxResult.Yes)
            {
                try
                {
                    this.Items.DeleteOnSubmit(ro);
                    try
                    {
                        // Same conflict handling as when adding a food.
                        this.user.SubmitChanges(ConflictMode.ContinueOnConflict);
                    }
                    catch (ChangeConflictException ex)
                    {
                        Debug.WriteLine(ex.Message);
                        foreach (var occ in this.user.ChangeConflicts)
                        {
                            occ.Resolve(RefreshMode.KeepCurrentValues);
                        }
                        this.user.SubmitChanges();
                    }
                    // After the delete the list is read again and the first food becomes active.
                    ItemDatagrid.DataSource = this.Items.AsEnumerable().OrderBy(s => s.Item);
                    ItemDatagrid.ActiveRecord = ItemDatagrid.Records[0];
                    showMessage(WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg8").ToString(), false);
                }
                catch (SystemException se)
                {
                    showMessage(WPFLocalization.LocalizationManager.ResourceManager.GetObject("error1").ToString() + se.Message, true);
                }
            }
        }

        /// <summary>
        /// Toggles the food list's add and delete buttons together with the reveal1 panel. The meal
        /// editor is closed first, so these two edit panels are not opened together from this
        /// button.
        /// </summary>
        private void SmallEditDBBtn_Click(object sender, RoutedEventArgs e)
        {
            if (SmallUpdateUserDBBtn.Visibility == Visibility.Visible)
                DoExpandOrCollapse(false);

            if (SmallAddBtn.Visibility == Visibility.Collapsed)
            {
                SmallAddBtn.Visibility = Visibility.Visible;
                SmallDeleteBtn.Visibility = Visibility.Visible;
                this.reveal1.IsExpanded = true;
            }
            else
            {
                SmallAddBtn.Visibility = Visibility.Collapsed;
                SmallDeleteBtn.Visibility = Visibility.Collapsed;
                this.reveal1.IsExpanded = false;
            }
        }

        #endregion

        /// <summary>
        /// Each meal button loads that meal's entries for the selected day; without days in the
        /// combo there is nothing to load.
        /// </summary>
        private void BreakfastRB_Checked(object sender, RoutedEventArgs e)
        {
            if (cb.Items.Count != 0)
                this.FillUserDataGrid(this.user.Breakfast, (int)cb.SelectedValue);
        }

        private void LunchRB_Checked(object sender, RoutedEventArgs e)
        {
            if (cb.Items.Count != 0)
                this.FillUserDataGrid(this.user.Lunch, (int)cb.SelectedValue);
        }

        private void DinnerRB_Checked(object sender, RoutedEventArgs e)
        {            
            if (cb.Items.Count != 0)
                this.FillUserDataGrid(this.user.Dinner, (int)cb.SelectedValue);
        }

        private void ElseRB_Checked(object sender, RoutedEventArgs e)
        {
            if (cb.Items.Count != 0)
                this.FillUserDataGrid(this.user.Else, (int)cb.SelectedValue);
        }

        /// <summary>
        /// Return in the amount box adds the active food with the typed amount, once a user is
        /// current.
        /// </summary>
        private void amountTxtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (CurrentUserID == -1)
                return;
            if (e.Key == Key.Return)
            {
                AddItem();
            }                
        }

        /// <summary>
        /// Only data records become the selection; other record kinds the grid can activate leave
        /// SelectedRecord unchanged.
        /// </summary>
        private void ItemDatagrid_RecordActivated(object sender, Infragistics.Windows.DataPresenter.Events.RecordActivatedEventArgs e)
        {
            if (e.Record is Infragistics.Windows.DataPresenter.DataRecord)
            {
                SelectedRecord = (DataRecord)e.Record;
            }
        }

        #region Validation
        //Input Validation will be done here !
        void amountTxtBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Marks the amount box with the fault brush and tooltip while its text is invalid, and
            // with the default brush otherwise.
            InfoTextBox.InfoTextBox ctrl = sender as InfoTextBox.InfoTextBox;
            if (ctrl != null) SetTextBoxProperties(ctrl, amountTxtBox.IsValid(), _ErroMessage);
        }

        /// <summary>
        /// Rescales the editor values to a new amount for the selected meal entry, using the
        /// entry's stored amount as the base. Example: an entry of 200 with 300 kcal and a new
        /// amount of 150 gives 300 * 150 / 200 = 225.00 kcal. A stored amount of 0 makes the
        /// division throw.
        /// </summary>
        void amountTxt_TextChanged(object sender, TextChangedEventArgs e)
        {
            InfoTextBox.InfoTextBox ctrl = sender as InfoTextBox.InfoTextBox;
            if (ctrl != null)
            {
                SetTextBoxProperties(ctrl, amountTxt.IsValid(), _ErroMessage);
                if (amountTxt.IsValid())
                {
                    decimal am = decimal.Parse(amountTxt.Text);
                    // The base is the entry's own stored Menge, not 100, because its stored values
                    // already belong to that amount.
                    decimal origam = decimal.Parse(SelectedItemRecord.Cells["Menge"].Value.ToString());

                    decimal p = dreisatz(decimal.Parse(SelectedItemRecord.Cells["Eiweiss"].Value.ToString()), am, origam);
                    decimal f = dreisatz(decimal.Parse(SelectedItemRecord.Cells["Fett"].Value.ToString()), am, origam);
                    decimal c = dreisatz(decimal.Parse(SelectedItemRecord.Cells["Kh"].Value.ToString()), am, origam);
                    decimal k = dreisatz(decimal.Parse(SelectedItemRecord.Cells["Kal"].Value.ToString()), am, origam);
                    decimal w = dreisatz(decimal.Parse(SelectedItemRecord.Cells["WWPoints"].Value.ToString()), am, origam);

                    // The recomputed values only go into the text boxes;
                    // SmallUpdateUserDBBtn_Click writes them to the database.
                    KcalTxt.Text = k.ToString();
                    CarbsTxt.Text = c.ToString();
                    FatTxt.Text = f.ToString();
                    ProteinTxt.Text = p.ToString();
                    WWTxt.Text = w.ToString();
                }
            }
        }
        #endregion
        #region show and collapse major and minor lists
        /// <summary>
        /// Toggles the meal entry editor once a user is current, closing the food list's edit panel
        /// first. Opening has an effect only while a meal entry is selected.
        /// </summary>
        private void SmallEditUserDBBtn_Click(object sender, RoutedEventArgs e)
        {
            if(CurrentUserID==-1)
                return;
            if(SmallAddBtn.Visibility == Visibility.Visible)
                {
                    SmallAddBtn.Visibility = Visibility.Collapsed;
                    SmallDeleteBtn.Visibility = Visibility.Collapsed;
                    this.reveal1.IsExpanded = false;
                }

                if (SmallUpdateUserDBBtn.Visibility == Visibility.Collapsed)
                {
                    DoExpandOrCollapse(true);
                }
                else
                {
                    DoExpandOrCollapse(false);                    
                }
        }

        /// <summary>
        /// The editor is closed before the new record is taken, so it never keeps showing the
        /// values of the entry selected before.
        /// </summary>
        private void UserDataGrid_RecordActivated(object sender, Infragistics.Windows.DataPresenter.Events.RecordActivatedEventArgs e)
        {
            if (e.Record is Infragistics.Windows.DataPresenter.DataRecord)
            {
                DoExpandOrCollapse(false);
                SelectedItemRecord = (DataRecord)e.Record;
            }
        }

        private void ItemDatagrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Walks up from the clicked element to its row presenter; clicks on headers or empty
            // space find none and are ignored.
            DataRecordPresenter recordPresenter = Infragistics.Windows.Utilities.GetAncestorFromType(e.OriginalSource as DependencyObject, typeof(DataRecordPresenter), true) as DataRecordPresenter;

            if (null != recordPresenter)
            {
                //Record has been selected
                this.SelectedRecord = recordPresenter.Record as DataRecord;
                // A double-click adds the food at once with the amount currently in the amount
                // box.
                AddItem();                
            }
        }
        #endregion
        #region indirect adding and deleting items
        /// <summary>
        /// Deletes the selected entry of the checked meal, reloads that meal for the day and then
        /// recomputes the day's totals. id is the day's ID and userDBID the entry's ID; Single
        /// throws unless exactly one entry of that meal has it.
        /// </summary>
        private void SmallDeleteUserDBBtn_Click(object sender, RoutedEventArgs e)
        {           
            int id = (int)cb.SelectedValue;
            var userDBID = (int?)SelectedItemRecord.Cells["ID"].Value;   

            if(BreakfastRB.IsChecked.Value) 
            {
                var br = (from r in this.user.Breakfast
                          where r.ID == userDBID
                          select r).Single<Breakfast>();

                this.user.Breakfast.DeleteOnSubmit(br);                
                try
                {
                    // Conflicts are resolved in favour of this context's values and submitted
                    // again, as everywhere in this window.
                    this.user.SubmitChanges(ConflictMode.ContinueOnConflict);
                }
                catch (ChangeConflictException ex)
                {
                    Debug.WriteLine(ex.Message);
                    foreach (var occ in this.user.ChangeConflicts)
                    {
                        occ.Resolve(RefreshMode.KeepCurrentValues);
                    }
                    this.user.SubmitChanges();
                }
                // Reloading refreshes the grid and meal totals; when the last entry is gone it
                // also closes the editor and clears SelectedItemRecord.
                FillUserDataGrid(this.user.Breakfast, id);                
            }
            else if (LunchRB.IsChecked.Value)
            {
                var br = (from r in this.user.Lunch
                                 where r.ID == userDBID
                                 select r).Single<Lunch>();

                this.user.Lunch.DeleteOnSubmit(br);
                try
                {
                    this.user.SubmitChanges(ConflictMode.ContinueOnConflict);
                }
                catch (ChangeConflictException ex)
                {
                    Debug.WriteLine(ex.Message);
                    foreach (var occ in this.user.ChangeConflicts)
                    {
                        occ.Resolve(RefreshMode.KeepCurrentValues);
                    }
                    this.user.SubmitChanges();
                }
                FillUserDataGrid(this.user.Lunch, id);
            }
            else if (DinnerRB.IsChecked.Value)
            {
                var br = (from r in this.user.Dinner
                          where r.ID == userDBID
                          select r).Single<Dinner>();

                this.user.Dinner.DeleteOnSubmit(br);
                try
                {
                    this.user.SubmitChanges(ConflictMode.ContinueOnConflict);
                }
                catch (ChangeConflictException ex)
                {
                    Debug.WriteLine(ex.Message);
                    foreach (var occ in this.user.ChangeConflicts)
                    {
                        occ.Resolve(RefreshMode.KeepCurrentValues);
                    }
                    this.user.SubmitChanges();
                }
                FillUserDataGrid(this.user.Dinner, id);
            }
            else if (ElseRB.IsChecked.Value)
            {
                var br = (from r in this.user.Else
                          where r.ID == userDBID
                          select r).Single<Else>();

                this.user.Else.DeleteOnSubmit(br);
                try
                {
                    this.user.SubmitChanges(ConflictMode.ContinueOnConflict);
                }
                catch (ChangeConflictException ex)
                {
                    Debug.WriteLine(ex.Message);
                    foreach (var occ in this.user.ChangeConflicts)
                    {
                        occ.Resolve(RefreshMode.KeepCurrentValues);
                    }
                    this.user.SubmitChanges();
                }
                FillUserDataGrid(this.user.Else, id);
            }
            // Runs after every branch so the DAYS row and the day labels match the entries that
            // remain.
            setCalOfDay(id);
        }

        /// <summary>
        /// Writes the editor values to the selected entry of the checked meal, then reloads the
        /// meal grid and recomputes the day just as a delete does.
        /// </summary>
        private void SmallUpdateUserDBBtn_Click(object sender, RoutedEventArgs e)
        {
            // Like AddItem, an invalid value in the panel silently changes nothing.
            if (!(amountTxt.IsValid() && KcalTxt.IsValid() && CarbsTxt.IsValid() && FatTxt.IsValid() && ProteinTxt.IsValid() && WWTxt.IsValid()))
                return;
            int id = (int)cb.SelectedValue;
            var userDBID = (int?)SelectedItemRecord.Cells["ID"].Value;

            if (BreakfastRB.IsChecked.Value)
            {
                var br = (from r in this.user.Breakfast
                          where r.ID == userDBID
                          select r).Single<Breakfast>();

                // The values come from the panel text boxes as edited or recomputed, all checked
                // above to parse.
                br.Kal = decimal.Parse(KcalTxt.Text);
                br.Menge = decimal.Parse(amountTxt.Text);
                br.Kh = decimal.Parse(CarbsTxt.Text);
                br.Fett = decimal.Parse(FatTxt.Text);
                br.Eiweiss = decimal.Parse(ProteinTxt.Text);
                br.WWPoints = decimal.Parse(WWTxt.Text);
                

                try
                {
                    this.user.SubmitChanges(ConflictMode.ContinueOnConflict);
                }
                catch (ChangeConflictException ex)
                {
                    Debug.WriteLine(ex.Message);
                    foreach (var occ in this.user.ChangeConflicts)
                    {
                        occ.Resolve(RefreshMode.KeepCurrentValues);
                    }
                    this.user.SubmitChanges();
                }
                FillUserDataGrid(this.user.Breakfast, id);
            }
            else if (LunchRB.IsChecked.Value)
            {
                var br = (from r in this.user.Lunch
                          where r.ID == userDBID
                          select r).Single<Lunch>();

                br.Kal = decimal.Parse(KcalTxt.Text);
                br.Menge = decimal.Parse(amountTxt.Text);
                br.Kh = decimal.Parse(CarbsTxt.Text);
                br.Fett = decimal.Parse(FatTxt.Text);
                br.Eiweiss = decimal.Parse(ProteinTxt.Text);
                br.WWPoints = decimal.Parse(WWTxt.Text);

                try
                {
                    this.user.SubmitChanges(ConflictMode.ContinueOnConflict);
                }
                catch (ChangeConflictException ex)
                {
                    Debug.WriteLine(ex.Message);
                    foreach (var occ in this.user.ChangeConflicts)
                    {
                        occ.Resolve(RefreshMode.KeepCurrentValues);
                    }
                    this.user.SubmitChanges();
                }
                FillUserDataGrid(this.user.Lunch, id);
            }
            else if (DinnerRB.IsChecked.Value)
            {
                var br = (from r in this.user.Dinner
                          where r.ID == userDBID
                          select r).Single<Dinner>();

                br.Kal = decimal.Parse(KcalTxt.Text);
                br.Menge = decimal.Parse(amountTxt.Text);
                br.Kh = decimal.Parse(CarbsTxt.Text);
                br.Fett = decimal.Parse(FatTxt.Text);
                br.Eiweiss = decimal.Parse(ProteinTxt.Text);
                br.WWPoints = decimal.Parse(WWTxt.Text);


                try
                {
                    this.user.SubmitChanges(ConflictMode.ContinueOnConflict);
                }
                catch (ChangeConflictException ex)
                {
                    Debug.WriteLine(ex.Message);
                    foreach (var occ in this.user.ChangeConflicts)
                    {
                        occ.Resolve(RefreshMode.KeepCurrentValues);
                    }
                    this.user.SubmitChanges();
                }
                FillUserDataGrid(this.user.Dinner, id);
            }
            else if (ElseRB.IsChecked.Value)
            {
                var br = (from r in this.user.Else
                          where r.ID == userDBID
                          select r).Single<Else>();

                br.Kal = decimal.Parse(KcalTxt.Text);
                br.Menge = decimal.Parse(amountTxt.Text);
                br.Kh = decimal.Parse(CarbsTxt.Text);
                br.Fett = decimal.Parse(FatTxt.Text);
                br.Eiweiss = decimal.Parse(ProteinTxt.Text);
                br.WWPoints = decimal.Parse(WWTxt.Text);

                try
                {
                    this.user.SubmitChanges(ConflictMode.ContinueOnConflict);
                }
                catch (ChangeConflictException ex)
                {
                    Debug.WriteLine(ex.Message);
                    foreach (var occ in this.user.ChangeConflicts)
                    {
                        occ.Resolve(RefreshMode.KeepCurrentValues);
                    }
                    this.user.SubmitChanges();
                }
                FillUserDataGrid(this.user.Else, id);
            }
            // Day totals are recomputed from the stored entries after the edit.
            setCalOfDay(id);
        }
        #endregion
        #region fill days,breakfast etcs
        //filling all days and a combo-selector
        private void FillDays(int userID)
        {
            //Data-linq midd with anonymous objects            
            var days = from ro in this.user.DAYS
                       where ro.UserID == userID
                       orderby ro.Timekey
                       select new { ro.ID, Timekey = ro.Timekey.ToShortDateString() };

            // Lists the user's days oldest first, each shown by its short date with its ID as the
            // value; the query also becomes the window's DataContext for XAML bindings. Count, the
            // binding and the enumeration each run the query again.
            this.DataContext = days;
            cb.ItemsSource = days.AsEnumerable();
            cb.DisplayMemberPath = "Timekey";
            cb.SelectedValuePath = "ID";
            // count - 1 selects the newest day: with 3 days index 2; with no days it is -1 and
            // nothing is selected.
            cb.SelectedIndex = days.Count() - 1;                //manuelle select, falls Datum erhalten bleibt       
            cb.SelectionChanged += new SelectionChangedEventHandler(cb_SelectionChanged);
            // Breakfast is loaded and checked only when at least one day exists; if Breakfast was
            // not checked before, its Checked handler loads the same grid a second time.
            if (days.Count() > 0)
            {
                FillUserDataGrid(user.Breakfast, (int)cb.SelectedValue);
                BreakfastRB.IsChecked = true;      //Default Selection Breakfast
            }
               
        }

        //Erfolgsmeldungen 
        private void showMessage(string message, bool isError)
        {
            // Shows the text with an error or info icon, then pulses a glow around the message
            // board: red for errors, green otherwise.
            this.message.Content = message;
            if(isError)
            messageIMG.Source = new BitmapImage(new Uri("pack://application:,,,/Images/error.ico", UriKind.RelativeOrAbsolute));
            else
            messageIMG.Source = new BitmapImage(new Uri("pack://application:,,,/Images/Info.ico", UriKind.RelativeOrAbsolute));
            
            messageIMG.Visibility = Visibility.Visible;
            this.message.Visibility = Visibility.Visible;
            // Clears the resting drop shadow that da_Completed left after an earlier message while
            // the glow runs.
            mesgageBoard.Effect = null;
            // Glow size goes from 0 to 5 in one second and back, once, so the pulse lasts two
            // seconds before da_Completed runs.
            DoubleAnimation da = new DoubleAnimation(0, 5, new Duration(TimeSpan.FromSeconds(1)));
            da.AutoReverse = true;
            da.RepeatBehavior= new RepeatBehavior(1);
            da.Completed += new EventHandler(da_Completed);

            OuterGlowBitmapEffect le = new OuterGlowBitmapEffect();
            if(isError)
            le.GlowColor = Colors.Red;
            else
            le.GlowColor = Colors.Green;

            mesgageBoard.BitmapEffect = le;
            le.BeginAnimation(OuterGlowBitmapEffect.GlowSizeProperty, da);
        }
        #endregion

        #region filling of DataGrids
        //fills Breakfast to the DataGrid
        private void FillUserDataGrid(Table<Breakfast> table, int Dayid)
        {
            //Get DayID as parameter from combobox selected item 
            setLabels(Dayid); //set Calorie- and weight label

            // Shows one meal's entries for a day with that meal's kcal and WW sums; the four
            // overloads differ only by table type and, in this one, by wrapping the results in a
            // BindingSource. setLabels first refreshes the day's stored totals and weight.
            var results = table.Where(ro => ro.DAYID == Dayid).
                                Select(ro => new { ro.ID,ro.Item, ro.Menge, ro.Kal, ro.Kh, ro.Fett, ro.Eiweiss,ro.WWPoints });

            
            // When UserDataGrid is null only the day labels above are set.
            if (UserDataGrid != null)
            {
                if (results.Count() > 0)
                {
                    // Both sums are computed by the database over the entries of this meal and
                    // day.
                    decimal kcalsum =(decimal)results.Select(ro=> ro.Kal).Sum();
                    decimal wwsum = (decimal)results.Select(ro => ro.WWPoints).Sum();
                    KalLbl.Content = WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg7")+kcalsum.ToString();
                    WWLbl.Content = "WWPoints : "+wwsum.ToString();
                    
                    //Nasty but fast
                    BindingSource q = new BindingSource();
                    q.DataSource = results;
                    UserDataGrid.DataSource = q;
                        UserDataGrid.ActiveRecord = UserDataGrid.Records[0];
                }
                else
                {
                    // With no entries the grid, editor and selection are reset and the meal totals
                    // show 0.
                    UserDataGrid.DataSource = null;
                    this.DoExpandOrCollapse(false);
                    SelectedItemRecord = null;
                    KalLbl.Content = WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg7") + "0";
                    WWLbl.Content = "WWPoints : 0";
                }
            }
        }

        //Fills Lunch to the DataGrid
        private void FillUserDataGrid(Table<Lunch> table, int Dayid)
        {
            // Same steps as the breakfast overload, but the results are bound to the grid
            // directly.
            setLabels(Dayid);

            var results = table.Where(ro => ro.DAYID == Dayid).
                                Select(ro => new { ro.ID,ro.Item,ro.Menge,ro.Kal,ro.Kh,ro.Fett,ro.Eiweiss,ro.WWPoints });

            if (UserDataGrid != null)
            {
                if (results.Count() > 0)
                {
                    decimal kcalsum = (decimal)results.Select(ro => ro.Kal).Sum();
                    decimal wwsum = (decimal)results.Select(ro => ro.WWPoints).Sum();
                    KalLbl.Content = WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg7") + kcalsum.ToString();
                    WWLbl.Content = "WWPoints : " + wwsum.ToString();
                    UserDataGrid.DataSource = results.AsEnumerable();
                    UserDataGrid.ActiveRecord = UserDataGrid.Records[0];
                }
                else
                {
                    UserDataGrid.DataSource = null;
                    this.DoExpandOrCollapse(false);
                    SelectedItemRecord = null;
                    KalLbl.Content = WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg7") + "0";
                    WWLbl.Content = "WWPoints : 0";
                }
            }
        } 
       
        //Fills Dinner into userDataGrid
        private void FillUserDataGrid(Table<Dinner> table, int Dayid)
        {
            // Dinner version of the same steps, binding the results directly.
            setLabels(Dayid);

            var results = table.Where(ro => ro.DAYID == Dayid).
                                Select(ro => new { ro.ID, ro.Item, ro.Menge, ro.Kal, ro.Kh, ro.Fett, ro.Eiweiss, ro.WWPoints });

            if (UserDataGrid != null)
            {
                if (results.Count() > 0)
                {
                    decimal kcalsum = (decimal)results.Select(ro => ro.Kal).Sum();
                    decimal wwsum = (decimal)results.Select(ro => ro.WWPoints).Sum();
                    KalLbl.Content = WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg7") + kcalsum.ToString();
                    WWLbl.Content = "WWPoints : " + wwsum.ToString();
                    UserDataGrid.DataSource = results.AsEnumerable();
                    UserDataGrid.ActiveRecord = UserDataGrid.Records[0];
                }
                else
                {
                    UserDataGrid.DataSource = null;
                    this.DoExpandOrCollapse(false);
                    SelectedItemRecord = null;
                    KalLbl.Content = WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg7") + "0";
                    WWLbl.Content = "WWPoints : 0";
                }
            }
        } 

        //Fills Else into userDataGrid
        private void FillUserDataGrid(Table<Else> table, int Dayid)
        {
            // Version for the other-meals table, binding the results directly.
            setLabels(Dayid);

            var results = table.Where(ro => ro.DAYID == Dayid).
                                Select(ro => new { ro.ID, ro.Item, ro.Menge, ro.Kal, ro.Kh, ro.Fett, ro.Eiweiss, ro.WWPoints });

            if (UserDataGrid != null)
            {
                if (results.Count() > 0)
                {
                    decimal kcalsum = (decimal)results.Select(ro => ro.Kal).Sum();
                    decimal wwsum = (decimal)results.Select(ro => ro.WWPoints).Sum();
                    KalLbl.Content = WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg7") + kcalsum.ToString();
                    WWLbl.Content = "WWPoints : " + wwsum.ToString();
                    UserDataGrid.DataSource = results.AsEnumerable();
                    UserDataGrid.ActiveRecord = UserDataGrid.Records[0];
                }
                else
                {
                    UserDataGrid.DataSource = null;
                    this.DoExpandOrCollapse(false);
                    SelectedItemRecord = null;
                    KalLbl.Content = WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg7") + "0";
                    WWLbl.Content = "WWPoints : 0";
                }
            }
        } 
        #endregion

        //Berechnung des Gewichtes, der Kalorien und der WWPoints
        private void setLabels(int Dayid)
        {
            // Reads the day's stored weight, kcal and WW point totals from its DAYS row; summing
            // over the rows with that ID yields that row's values. The totals are the ones last
            // written by setCalOfDay.
            var weightsum = user.DAYS.Where(r => r.ID == Dayid).Select(r => r.Gewicht).Sum();
            var kalsum = user.DAYS.Where(r => r.ID == Dayid).Select(r => r.Kal).Sum();
            var wwsum = user.DAYS.Where(r => r.ID == Dayid).Select(r => r.WWPoints).Sum();

            tagesKalLbl.Content = WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg4") + kalsum.ToString();
            tagesWWLbl.Content = WPFLocalization.LocalizationManager.ResourceManager.GetObject("WWLbl") + wwsum.ToString();
            gewichtLbl.Content = weightsum.ToString()+" Kg";
        }

        //Set new Item to a Breakfast, lunch, dinner or else
        private void AddItem()
        {
            // Turns the active food and the typed amount into a new entry of the checked meal for
            // the selected day. It needs a current user, a valid amount and a selected day, and
            // returns silently without any of them; SelectedRecord must also be set.
            if (CurrentUserID == -1)
                return;
            if (!amountTxtBox.IsValid())
                return;
            //get Dayid from combobox selected item ID; a user without days has none to add to
            if (cb.SelectedValue == null)
                return;
            int di = (int)cb.SelectedValue;            

            //Set the amount of Carbs,fat,and kcal of a selected Item
            string m_Item = SelectedRecord.Cells["Item"].Value.ToString();
            // Food values are per 100 of amount, so the two-argument dreisatz scales by amount /
            // 100 without rounding: 250 kcal per 100 and an amount of 40 give 100 kcal.
            decimal m_Menge = decimal.Parse(amountTxtBox.Text);
            decimal m_Carbs = dreisatz(decimal.Parse(SelectedRecord.Cells["Carbs"].Value.ToString()), m_Menge);
            decimal m_Fat = dreisatz(decimal.Parse(SelectedRecord.Cells["Fat"].Value.ToString()), m_Menge);
            decimal m_Kh = dreisatz(decimal.Parse(SelectedRecord.Cells["Kh"].Value.ToString()), m_Menge);
            decimal m_Kal = dreisatz(decimal.Parse(SelectedRecord.Cells["Kcal"].Value.ToString()), m_Menge);
            decimal m_WWPoints = dreisatz(decimal.Parse(SelectedRecord.Cells["WWPoints"].Value.ToString()), m_Menge);

            // One branch per meal, chosen by the checked button; each builds the entry, inserts
            // it, submits, reloads the grid and shows msg5.
            if (BreakfastRB.IsChecked.Value)
            {                
                var breakfastItem = new Breakfast();
                breakfastItem.DAYID = di;
                breakfastItem.Eiweiss = m_Carbs;
                breakfastItem.Fett = m_Fat;
                breakfastItem.Item = m_Item;
                breakfastItem.Kal = m_Kal;
                breakfastItem.Kh = m_Kh;
                breakfastItem.Menge = m_Menge;
                breakfastItem.WWPoints = m_WWPoints;
               
                try
                {
                    this.user.Breakfast.InsertOnSubmit(breakfastItem);

                    try
                    {                        
                        this.user.SubmitChanges(ConflictMode.ContinueOnConflict);
                    }
                    catch(ChangeConflictException query)
                    {
                        Debug.WriteLine(query.Message);
                        foreach (var occ in this.user.ChangeConflicts)
                        {
                            occ.Resolve(RefreshMode.KeepCurrentValues);
                        }
                        this.user.SubmitChanges();                       
                    }                    
                    // The grid is reloaded and the success message shown only after a submit that
                    // went through.
                    FillUserDataGrid(this.user.Breakfast, di);
                    showMessage(WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg5").ToString(), false);
                }
                catch (SystemException se)
                {
                    // A failed insert is taken back, so setCalOfDay and later submits do not retry it.
                    if (this.user.GetChangeSet().Inserts.Contains(breakfastItem))
                        this.user.Breakfast.DeleteOnSubmit(breakfastItem);
                    showMessage(WPFLocalization.LocalizationManager.ResourceManager.GetObject("error1").ToString()+se.Message,true);
                }
            }           //end breakfast
            else if (LunchRB.IsChecked.Value)
            {
                // Lunch version of the breakfast branch; the entry fields are filled the same way.
                var lunchItem = new Lunch();
                lunchItem.DAYID = di;
                lunchItem.Eiweiss = m_Carbs;
                lunchItem.Fett = m_Fat;
                lunchItem.Item = m_Item;
                lunchItem.Kal = m_Kal;
                lunchItem.Kh = m_Kh;
                lunchItem.Menge = m_Menge;
                lunchItem.WWPoints = m_WWPoints;

                try
                {
                    this.user.Lunch.InsertOnSubmit(lunchItem);
                    try
                    {
                        this.user.SubmitChanges(ConflictMode.ContinueOnConflict);
                    }
                    catch (ChangeConflictException query)
                    {
                        Debug.WriteLine(query.Message);
                        foreach (var occ in this.user.ChangeConflicts)
                        {
                            occ.Resolve(RefreshMode.KeepCurrentValues);
                        }
                        this.user.SubmitChanges();
                    }
                    FillUserDataGrid(this.user.Lunch, di);
                    showMessage(WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg5").ToString(), false);
                }
                catch (SystemException se)
                {
                    // A failed insert is taken back, so setCalOfDay and later submits do not retry it.
                    if (this.user.GetChangeSet().Inserts.Contains(lunchItem))
                        this.user.Lunch.DeleteOnSubmit(lunchItem);
                    showMessage(WPFLocalization.LocalizationManager.ResourceManager.GetObject("error1").ToString() + se.Message, true);
                }
            }        //end luch
            else if (DinnerRB.IsChecked.Value)
            {
                // Dinner version of the breakfast branch.
                var dinnerItem = new Dinner();
                dinnerItem.DAYID = di;
                dinnerItem.Eiweiss = m_Carbs;
                dinnerItem.Fett = m_Fat;
                dinnerItem.Item = m_Item;
                dinnerItem.Kal = m_Kal;
                dinnerItem.Kh = m_Kh;
                dinnerItem.Menge = m_Menge;
                dinnerItem.WWPoints = m_WWPoints;

                try
                {
                    this.user.Dinner.InsertOnSubmit(dinnerItem);
                    try
                    {
                        this.user.SubmitChanges(ConflictMode.ContinueOnConflict);
                    }
                    catch (ChangeConflictException query)
                    {
                        Debug.WriteLine(query.Message);
                        foreach (var occ in this.user.ChangeConflicts)
                        {
                            occ.Resolve(RefreshMode.KeepCurrentValues);
                        }
                        this.user.SubmitChanges();
                    }
                    FillUserDataGrid(this.user.Dinner, di);
                    showMessage(WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg5").ToString(), false);
                }
                catch (SystemException se)
                {
                    // A failed insert is taken back, so setCalOfDay and later submits do not retry it.
                    if (this.user.GetChangeSet().Inserts.Contains(dinnerItem))
                        this.user.Dinner.DeleteOnSubmit(dinnerItem);
                    showMessage(WPFLocalization.LocalizationManager.ResourceManager.GetObject("error1").ToString() + se.Message, true);
                }
            }           //end dinner
            else if (ElseRB.IsChecked.Value)
            {
                // Version of the breakfast branch for the other-meals table.
                var elseItem = new Else();
                elseItem.DAYID = di;
                elseItem.Eiweiss = m_Carbs;
                elseItem.Fett = m_Fat;
                elseItem.Item = m_Item;
                elseItem.Kal = m_Kal;
                elseItem.Kh = m_Kh;
                elseItem.Menge = m_Menge;
                elseItem.WWPoints = m_WWPoints;

                try
                {
                    this.user.Else.InsertOnSubmit(elseItem);
                    try
                    {
                        this.user.SubmitChanges(ConflictMode.ContinueOnConflict);
                    }
                    catch (ChangeConflictException query)
                    {
                        Debug.WriteLine(query.Message);
                        foreach (var occ in this.user.ChangeConflicts)
                        {
                            occ.Resolve(RefreshMode.KeepCurrentValues);
                        }
                        this.user.SubmitChanges();
                    }
                    FillUserDataGrid(this.user.Else, di);
                    showMessage(WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg5").ToString(), false);
                }
                catch (SystemException se)
                {
                    // A failed insert is taken back, so setCalOfDay and later submits do not retry it.
                    if (this.user.GetChangeSet().Inserts.Contains(elseItem))
                        this.user.Else.DeleteOnSubmit(elseItem);
                    showMessage(WPFLocalization.LocalizationManager.ResourceManager.GetObject("error1").ToString() + se.Message, true);
                }
            } //ende else

            //set day to fix max values
            setCalOfDay(di);
        }

        //calculate the calories of eac day
        private void setCalOfDay(int dayID)
        {
            // Adds up kcal and WW points over all four meal tables for one day and stores them on
            // the day's DAYS row. A meal without entries sums to null, hence ?? 0. Example:
            // breakfast 300, no lunch, dinner 500 and other 100 give 900 kcal.
            decimal bf = user.Breakfast.Where(ro => ro.DAYID == dayID).Select(ro=>ro.Kal).Sum() ?? 0;
            decimal lu = user.Lunch.Where(ro => ro.DAYID == dayID).Select(ro=>ro.Kal).Sum() ?? 0;
            decimal din = user.Dinner.Where(ro => ro.DAYID == dayID).Select(ro=>ro.Kal).Sum() ?? 0;
            decimal el = user.Else.Where(ro => ro.DAYID == dayID).Select(ro=>ro.Kal).Sum() ?? 0;
            decimal wbf = user.Breakfast.Where(ro => ro.DAYID == dayID).Select(ro => ro.WWPoints).Sum() ?? 0;
            decimal wlu = user.Lunch.Where(ro => ro.DAYID == dayID).Select(ro => ro.WWPoints).Sum() ?? 0;
            decimal wdin = user.Dinner.Where(ro => ro.DAYID == dayID).Select(ro => ro.WWPoints).Sum() ?? 0;
            decimal wel = user.Else.Where(ro => ro.DAYID == dayID).Select(ro => ro.WWPoints).Sum() ?? 0;

            // WW points add up the same way: 3 + 0 + 4 + 2 gives 9.
            decimal Calsum = bf + lu + din + el;            
            decimal wwsum = wbf + wlu + wdin + wel;            

            //Write it into database
            DAYS newWertSum = user.DAYS.Where(ro => ro.ID == dayID).Single<DAYS>();
            // Single requires exactly one DAYS row with this ID; that row's kcal and WW totals are
            // overwritten.
            newWertSum.Kal = Calsum;
            newWertSum.WWPoints = wwsum;
            
                try
                {
                    this.user.SubmitChanges(ConflictMode.ContinueOnConflict);
                }
                catch (ChangeConflictException ex)
                {
                    Debug.WriteLine(ex.Message);
                    foreach (var occ in this.user.ChangeConflicts)
                    {
                        occ.Resolve(RefreshMode.KeepCurrentValues);
                    }
                    this.user.SubmitChanges();
                }
                // Labels are refreshed from the row just written.
                setLabels(dayID);        
        }

        //Helpers
        private decimal dreisatz(decimal nahrungsmittel, decimal menge)
        {
            //DreisatzFormular: Nahrungsmittelinhalt auf 100g * MengeFrontend / 100g
            return ((nahrungsmittel * menge) / 100);
        }

        /// <summary>
        /// Scales a to a new amount b relative to the base origMenge, rounded to two places;
        /// Math.Round on decimal rounds a midpoint to even, so 2.345 becomes 2.34. An origMenge of
        /// 0 throws DivideByZeroException.
        /// </summary>
        private decimal dreisatz(decimal a, decimal b, decimal origMenge)
        {
            return Math.Round((a * b / origMenge),2);         //to not round up all the time
        }

        /// <summary>
        /// Switches between the DefaultBorderBrush and FaultyBorderBrush resources and sets or
        /// clears the tooltip; TryFindResource yields null for a missing resource, which leaves the
        /// box without a border brush.
        /// </summary>
        private void SetTextBoxProperties(InfoTextBox.InfoTextBox ctrl, bool valid, string tip)
        {

            if (valid)
            {
                ctrl.BorderBrush = (Brush)TryFindResource("DefaultBorderBrush");
                ctrl.ToolTip = null;
            }
            else
            {
                ctrl.BorderBrush = (Brush)TryFindResource("FaultyBorderBrush");
                ctrl.ToolTip = tip;
            }
        }

        //Helper switch state
        private void DoExpandOrCollapse(bool expand)
        {
            // Opening copies the selected entry's stored values into the editor and shows its
            // update and delete buttons; with no selected entry it does nothing. Closing hides
            // both buttons and the panel and empties every editor field.
            if (expand)
            {
                if (SelectedItemRecord != null)
                {
                    SmallUpdateUserDBBtn.Visibility = Visibility.Visible;
                    SmallDeleteUserDBBtn.Visibility = Visibility.Visible;
                    FoodstuffTxt.Text = SelectedItemRecord.Cells["Item"].Value.ToString();
                    amountTxt.Text = SelectedItemRecord.Cells["Menge"].Value.ToString();
                    KcalTxt.Text = SelectedItemRecord.Cells["Kal"].Value.ToString();
                    CarbsTxt.Text = SelectedItemRecord.Cells["Kh"].Value.ToString();
                    FatTxt.Text = SelectedItemRecord.Cells["Fett"].Value.ToString();
                    ProteinTxt.Text = SelectedItemRecord.Cells["Eiweiss"].Value.ToString();
                    WWTxt.Text = SelectedItemRecord.Cells["WWPoints"].Value.ToString();
                    this.reveal2.IsExpanded = true;
                }
            }
            else
            {
                SmallUpdateUserDBBtn.Visibility = Visibility.Collapsed;
                this.reveal2.IsExpanded = false;
                SmallDeleteUserDBBtn.Visibility = Visibility.Collapsed;
                FoodstuffTxt.Text = string.Empty;
                amountTxt.Text = string.Empty;
                KcalTxt.Text = string.Empty;
                CarbsTxt.Text = string.Empty;
                FatTxt.Text = string.Empty;
                ProteinTxt.Text = string.Empty;
                WWTxt.Text = string.Empty;
            }
        }

        

        /// <summary>
        /// Runs the import dialog on the shared context; a confirmed dialog refreshes the food list
        /// if foods changed and shows msg1 if user data changed.
        /// </summary>
        private void ImportBtn_Clicked(object sender, RoutedEventArgs e)
        {
            ImportTool import = new ImportTool(this.user);
            import.ShowDialog();
            if (import.DialogResult.HasValue && import.DialogResult.Value)
            {
                if(import.foodDBChanged)
                {
                    // Rebinding reads the food table again so imported foods appear in name order.
                    ItemDatagrid.DataSource = this.Items.AsEnumerable().OrderBy(s => s.Item);
                    ItemDatagrid.ActiveRecord = ItemDatagrid.Records[0];
                }
                if (import.userDBChanged)
                {
                    // msg1 is the same notice shown at start when no user is set.
                    showMessage(WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg1").ToString(), false);                    
                }
            }
        }

        /// <summary>
        /// Selecting all text on focus lets a new amount replace the old one by simply typing.
        /// </summary>
        private void amountTxtBox_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as InfoTextBox.InfoTextBox).SelectAll();

        }

        private void SmallAddCatBtn_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
