/*
 * Backs the main screen of a food diary: a searchable food database on one side, and on the other
 * the food items logged for a chosen day and meal type, with edit panels for both. All reads and
 * writes go through the shared CoreData object. After every add, update or delete, the view model
 * reloads UserFoods and rebuilds the day's calorie and points labels so the bound properties match
 * that data. Other screens reach it through the MvvmLight Messenger: Navigator messages reload the
 * day list, EditType messages toggle the edit panels, and every result or confirmation goes out as
 * a CustomDialogMessage, with deletes finished in a callback. Command availability lives in
 * private flags that property setters update and the RelayCommand CanExecute lambdas read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GalaSoft.MvvmLight;
using System.Collections.ObjectModel;
using System.Windows.Data;
using MyCalManager.Data;
using MyCalManager.Model;
using MyCalManager.Helper;
using GalaSoft.MvvmLight.Messaging;

namespace MyCalManager.ViewModel
{
    public class MainContentModel : ViewModelBase
    {
        /// <summary>
        /// Each value matches the literal string its setter below passes to RaisePropertyChanged,
        /// so renaming a property means changing both.
        /// </summary>
        public const string FoodsPropertyName = "Foods";
        public const string SearchFoodPropertyName = "SearchFood";
        public const string SelectedFoodPropertyName = "SelectedFood";
        public const string FoodEditVisibilityPropertyName = "FoodEditVisibility";
        public const string AmountPropertyName = "Amount";
        public const string ValidPropertyName = "Valid";
        public const string CatComboBoxPropertyName = "CatComboBox";
        public const string CatTextBoxPropertyName = "CatTextBox";
        public const string CategoriesPropertyName = "Categories";
        public const string SelectedCategoriePropertyName = "SelectedCategorie";
        public const string ItemValidPropertyName = "ItemValid";
        public const string KCalValidPropertyName = "KCalValid";
        public const string FatValidPropertyName = "FatValid";
        public const string KhValidPropertyName = "KhValid";
        public const string EiweißValidPropertyName = "EiweißValid";
        public const string RubrikValidPropertyName = "RubrikValid";
        public const string ItemdPropertyName = "Item";
        public const string KCalPropertyName = "KCal";
        public const string FatPropertyName = "Fat";
        public const string KhPropertyName = "Kh";
        public const string EiweißPropertyName = "Eiweiß";
        public const string RubrikPropertyName = "Rubrik";
        public const string ListOfDayPropertyName = "ListOfDay";
        public const string selectedDayPropertyName = "selectedDay";
        public const string TypePropertyName = "Type";
        public const string UserFoodsPropertyName = "UserFoods";
        public const string SelectedUserFoodPropertyName = "SelectedUserFood";
        public const string WeightOfDayPropertyName = "WeightOfDay";
        public const string CalOfDayPropertyName = "CalOfDay";
        public const string WWOfDayPropertyName = "WWOfDay";
        public const string ChangeItemPropertyName = "ChangeItem";
        public const string ChangeAmountPropertyName = "ChangeAmount";
        public const string ChangeAmountValidPropertyName = "ChangeAmountValid";
        public const string ChangeKCalPropertyName = "ChangeKCal";
        public const string ChangeFatPropertyName = "ChangeFat";
        public const string ChangeKhPropertyName = "ChangeKh";
        public const string ChangeEiweißPropertyName = "ChangeEiweiß";
        public const string ChangeWWPointsPropertyName = "ChangeWWPoints";
        public const string UserEditVisibilityPropertyName = "UserEditVisibility";

        /// <summary>
        /// Taken from CoreData.Instance rather than created here, so every day, food and user
        /// change this class makes goes to the same object other parts of the app read.
        /// </summary>
        CoreData data = CoreData.Instance;
        WWPointsClass WW = new WWPointsClass();

        //MaincontentCommands
        private bool ValidAddFood;
        /// <summary>
        /// These flags, together with ValidAddFood above, feed the CanExecute lambdas built in
        /// Initialize: ValidAddFood is set by SetValidAddFood, ValidDelFood by the SelectedFood
        /// setter, CanUpdateUserDB by the ChangeAmount setter and CanDeleteUserDB by the
        /// SelectedUserFood setter.
        /// </summary>
        private bool ValidDelFood;
        private bool CanUpdateUserDB;
        private bool CanDeleteUserDB;

        //FoodDB
        private ObservableCollection<Foodstuff> _MyFoods;//Database Food Items
        /// <summary>
        /// Wraps _MyFoods once Initialize sets Source; the list binds to its View, which is where
        /// SearchFood installs its filter, so adding to or removing from _MyFoods shows up in the
        /// list without reassigning Foods.
        /// </summary>
        private CollectionViewSource _Foods = new CollectionViewSource();
        public CollectionViewSource Foods { get { return _Foods; } set { if (_Foods == value) return; _Foods = value; RaisePropertyChanged("Foods"); } }
        private string _mySearchFood = string.Empty;
        /// <summary>
        /// Empty or null text removes the filter so every food shows again; otherwise the match is
        /// a case-insensitive substring test done by upper-casing both sides, e.g. typing "apf"
        /// keeps an item named "Apfel" because "APFEL" contains "APF".
        /// </summary>
        public string SearchFood { get { return _mySearchFood; } set { if (_mySearchFood == value) return; _mySearchFood = value; if (string.IsNullOrEmpty(value)) { Foods.View.Filter = null; } else { Foods.View.Filter = (i) => ((Foodstuff)i).Item.ToUpper().Contains(value.ToUpper()); } RaisePropertyChanged("SearchFood"); } }
        private Foodstuff _SelectedFood;
        /// <summary>
        /// The delete flag is updated before the field is stored, so clearing the selection (null)
        /// disables DelFood and any non-null food enables it.
        /// </summary>
        public Foodstuff SelectedFood { get { return _SelectedFood; } set { if (_SelectedFood == value) return; if (value == null) { ValidDelFood = false; } else { ValidDelFood = true; } _SelectedFood = value; RaisePropertyChanged("SelectedFood"); } }
        private bool _myFoodEditVisibility;
        public bool FoodEditVisibility { get { return _myFoodEditVisibility; } set { if (_myFoodEditVisibility == value) return; _myFoodEditVisibility = value; RaisePropertyChanged("FoodEditVisibility"); } }
        private string _myAmount = string.Empty;
        public string Amount { get { return _myAmount; } set { if (_myAmount == value) return; _myAmount = value; RaisePropertyChanged("Amount"); } }
        private bool _myValid;
        /// <summary>
        /// Add can execute only while this is true.
        /// </summary>
        public bool Valid { get { return _myValid; } set { if (_myValid == value) return; _myValid = value; RaisePropertyChanged("Valid"); } }

        private bool _myCatComboBox = true;
        /// <summary>
        /// Starts true while CatTextBox starts false; OnAddCatToggle flips both together, so they
        /// stay opposite as long as only that method changes them, and SetValidAddFood and
        /// OnAddFood decide from them whether the category comes from the combo box or the typed
        /// Rubrik.
        /// </summary>
        public bool CatComboBox { get { return _myCatComboBox; } set { if (_myCatComboBox == value) return; _myCatComboBox = value; RaisePropertyChanged("CatComboBox"); } }
        private bool _myCatTextBox;
        public bool CatTextBox { get { return _myCatTextBox; } set { if (_myCatTextBox == value) return; _myCatTextBox = value; RaisePropertyChanged("CatTextBox"); } }
        private ObservableCollection<string> _myCategories;
        public ObservableCollection<string> Categories { get { return _myCategories; } set { if (_myCategories == value) return; _myCategories = value; RaisePropertyChanged("Categories"); } }
        private string _mySelectedCategorie;
        /// <summary>
        /// This setter and each of the *Valid setters below call SetValidAddFood after storing the
        /// new value, so AddFood's availability is recomputed whenever any input it depends on
        /// changes.
        /// </summary>
        public string SelectedCategorie { get { return _mySelectedCategorie; } set { if (_mySelectedCategorie == value) return; _mySelectedCategorie = value; SetValidAddFood(); RaisePropertyChanged("SelectedCategorie"); } }
        private bool _myItemValid;
        public bool ItemValid { get { return _myItemValid; } set { if (_myItemValid == value) return; _myItemValid = value; SetValidAddFood(); RaisePropertyChanged("ItemValid"); } }
        private string _myItem = string.Empty;
        public string Item { get { return _myItem; } set { if (_myItem == value) return; _myItem = value; RaisePropertyChanged("Item"); } }
        private bool _myKCalValid;
        public bool KCalValid { get { return _myKCalValid; } set { if (_myKCalValid == value) return; _myKCalValid = value; SetValidAddFood(); RaisePropertyChanged("KCalValid"); } }
        private string _myKCal = string.Empty;
        public string KCal { get { return _myKCal; } set { if (_myKCal == value) return; _myKCal = value; RaisePropertyChanged("KCal"); } }
        private bool _myFatValid;
        public bool FatValid { get { return _myFatValid; } set { if (_myFatValid == value) return; _myFatValid = value; SetValidAddFood(); RaisePropertyChanged("FatValid"); } }
        private string _myFat = string.Empty;
        public string Fat { get { return _myFat; } set { if (_myFat == value) return; _myFat = value; RaisePropertyChanged("Fat"); } }
        private bool _myKhValid;
        public bool KhValid { get { return _myKhValid; } set { if (_myKhValid == value) return; _myKhValid = value; SetValidAddFood(); RaisePropertyChanged("KhValid"); } }
        private string _myKh = string.Empty;
        public string Kh { get { return _myKh; } set { if (_myKh == value) return; _myKh = value; RaisePropertyChanged("Kh"); } }
        private bool _myEiweißValid;
        public bool EiweißValid { get { return _myEiweißValid; } set { if (_myEiweißValid == value) return; _myEiweißValid = value; SetValidAddFood(); RaisePropertyChanged("EiweißValid"); } }
        private string _myEiweiß = string.Empty;
        public string Eiweiß { get { return _myEiweiß; } set { if (_myEiweiß == value) return; _myEiweiß = value; RaisePropertyChanged("Eiweiß"); } }

        private bool _myRubrikValid;
        public bool RubrikValid { get { return _myRubrikValid; } set { if (_myRubrikValid == value) return; _myRubrikValid = value; SetValidAddFood(); RaisePropertyChanged("RubrikValid"); } }
        private string _myRubrik = string.Empty;
        public string Rubrik { get { return _myRubrik; } set { if (_myRubrik == value) return; _myRubrik = value; RaisePropertyChanged("Rubrik"); } }

        //Left Side UserDB
        private ObservableCollection<Day> _myListOfDay;
        /// <summary>
        /// A non-empty list selects its last day, which runs the selectedDay setter and loads that
        /// day's foods and labels; a null or empty list leaves the current selection as it is.
        /// Assigning the same collection instance that is already held does nothing.
        /// </summary>
        public ObservableCollection<Day> ListOfDay { get { return _myListOfDay; } set { if (_myListOfDay == value) return; _myListOfDay = value; if (value != null && value.Count > 0) selectedDay = ListOfDay.Last(); RaisePropertyChanged("ListOfDay"); } }
        private Day _myselectedDay;
        /// <summary>
        /// For an empty ListOfDay, data.CurrentDay becomes -1 and UserFoods is cleared. Otherwise
        /// data.CurrentDay is assigned the day's ID before GetFoodCollection runs, so data holds
        /// the new day when the meal list is fetched. The weight, calorie and points labels are
        /// then rebuilt: the calorie label is the "msg4" resource text followed by SumKal, and the
        /// points label is the "WWLbl" text, a space and SumWWPoints.
        /// </summary>
        public Day selectedDay { get { return _myselectedDay; } set { if (_myselectedDay == value) return; _myselectedDay = value; if (ListOfDay.Count == 0) { data.CurrentDay = -1; UserFoods = null; } else { data.CurrentDay = value.ID; UserFoods = data.GetFoodCollection(Type); WeightOfDay = string.Format("{0} Kg", selectedDay.Gewicht); CalOfDay = WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg4").ToString() + selectedDay.SumKal; WWOfDay = WPFLocalization.LocalizationManager.ResourceManager.GetObject("WWLbl").ToString() + " " + selectedDay.SumWWPoints; } RaisePropertyChanged("selectedDay"); } }

        private FoodType _myType;
        /// <summary>
        /// Switching the meal type reloads UserFoods for the current day; assigning the type
        /// already held returns early and reloads nothing.
        /// </summary>
        public FoodType Type { get { return _myType; } set { if (_myType == value) return; _myType = value; UserFoods = data.GetFoodCollection(value); RaisePropertyChanged("Type"); } }

        private ObservableCollection<FoodItem> _myUserFoods;
        public ObservableCollection<FoodItem> UserFoods { get { return _myUserFoods; } set { if (_myUserFoods == value) return; _myUserFoods = value; RaisePropertyChanged("UserFoods"); } }

        private FoodItem _mySelectedUserFood;
        /// <summary>
        /// The field is stored first, so the ChangeAmount assignment below already sees the new
        /// item. Its text equals Menge.ToString(), so no values are rescaled and the nutrient
        /// fields are copied straight from the item. For null, every field becomes empty, the empty
        /// ChangeAmount fails to parse and turns CanUpdateUserDB off, and CanDeleteUserDB is turned
        /// off as well.
        /// </summary>
        public FoodItem SelectedUserFood { get { return _mySelectedUserFood; } set { if (_mySelectedUserFood == value) return; _mySelectedUserFood = value; if (value != null) { ChangeItem = value.Item; ChangeAmount = value.Menge.ToString(); ChangeKCal = value.Kal.ToString(); ChangeFat = value.Fett.ToString(); ChangeKh = value.Kh.ToString(); ChangeEiweiß = value.Eiweiss.ToString(); ChangeWWPoints = value.WWPoints.ToString(); CanDeleteUserDB = true; } else { ChangeItem = string.Empty; ChangeAmount = string.Empty; ChangeKCal = string.Empty; ChangeFat = string.Empty; ChangeKh = string.Empty; ChangeEiweiß = string.Empty; ChangeWWPoints = string.Empty; CanDeleteUserDB = false; } RaisePropertyChanged("SelectedUserFood"); } }
        
        /// <summary>
        /// These defaults stay on screen until a day is selected, which replaces all three labels
        /// with values built from that day.
        /// </summary>
        private string _myWeightOfDay = "0 Kg";
        public string WeightOfDay { get { return _myWeightOfDay; } set { if (_myWeightOfDay == value) return; _myWeightOfDay = value; RaisePropertyChanged("WeightOfDay"); } }
        private string _myCalOfDay = "Calorie of the Day : 0";
        public string CalOfDay { get { return _myCalOfDay; } set { if (_myCalOfDay == value) return; _myCalOfDay = value; RaisePropertyChanged("CalOfDay"); } }
        private string _myWWOfDay = "WWPoints : 0";
        public string WWOfDay { get { return _myWWOfDay; } set { if (_myWWOfDay == value) return; _myWWOfDay = value; RaisePropertyChanged("WWOfDay"); } }
        
        //Right Side UserDB
        private string _myChangeItem = string.Empty;
        public string ChangeItem { get { return _myChangeItem; } set { if (_myChangeItem == value) return; _myChangeItem = value; RaisePropertyChanged("ChangeItem"); } }
        private string _myChangeAmount = string.Empty;
        /// <summary>
        /// When the text parses as a decimal, an item is selected, and the text differs from the
        /// item's stored Menge, each nutrient and the points are recomputed with dreisatz from the
        /// stored value, the new amount and the stored Menge, and updating becomes possible. E.g.
        /// typing "200" for an item stored with Menge 100 passes (200, 100) to dreisatz for each
        /// value. Text that fails to parse, or no selection, turns updating off. Re-entering the
        /// stored amount changes nothing, and the flag keeps its previous value.
        /// </summary>
        public string ChangeAmount { get { return _myChangeAmount; } set { if (_myChangeAmount == value) return; _myChangeAmount = value; decimal res = new decimal(); var isNumeric = (decimal.TryParse(value, out res) && (SelectedUserFood != null)); if (isNumeric) { if (value != SelectedUserFood.Menge.ToString()) { var NewEiweiß = SelectedUserFood.Eiweiss.Value.dreisatz(res, SelectedUserFood.Menge.Value); var NewFett = SelectedUserFood.Fett.Value.dreisatz(res, SelectedUserFood.Menge.Value); var NewKh = SelectedUserFood.Kh.Value.dreisatz(res, SelectedUserFood.Menge.Value); var NewKCal = SelectedUserFood.Kal.Value.dreisatz(res, SelectedUserFood.Menge.Value); var NewWWPoints = SelectedUserFood.WWPoints.Value.dreisatz(res, SelectedUserFood.Menge.Value); ChangeKCal = NewKCal.ToString(); ChangeFat = NewFett.ToString(); ChangeKh = NewKh.ToString(); ChangeEiweiß = NewEiweiß.ToString(); ChangeWWPoints = NewWWPoints.ToString(); CanUpdateUserDB = true; } } else { CanUpdateUserDB = false; } RaisePropertyChanged("ChangeAmount"); } }
        private bool _myChangeAmountValid;
        public bool ChangeAmountValid { get { return _myChangeAmountValid; } set { if (_myChangeAmountValid == value) return; _myChangeAmountValid = value; RaisePropertyChanged("ChangeAmountValid"); } }
        private string _myChangeKCal = string.Empty;
        public string ChangeKCal { get { return _myChangeKCal; } set { if (_myChangeKCal == value) return; _myChangeKCal = value; RaisePropertyChanged("ChangeKCal"); } }
        private string _myChangeFat = string.Empty;
        public string ChangeFat { get { return _myChangeFat; } set { if (_myChangeFat == value) return; _myChangeFat = value; RaisePropertyChanged("ChangeFat"); } }
        private string _myChangeKh = string.Empty;
        public string ChangeKh { get { return _myChangeKh; } set { if (_myChangeKh == value) return; _myChangeKh = value; RaisePropertyChanged("ChangeKh"); } }
        private string _myChangeEiweiß = string.Empty;
        public string ChangeEiweiß { get { return _myChangeEiweiß; } set { if (_myChangeEiweiß == value) return; _myChangeEiweiß = value; RaisePropertyChanged("ChangeEiweiß"); } }
        private string _myChangeWWPoints = string.Empty;
        public string ChangeWWPoints { get { return _myChangeWWPoints; } set { if (_myChangeWWPoints == value) return; _myChangeWWPoints = value; RaisePropertyChanged("ChangeWWPoints"); } }

        private bool _myUserEditVisibility;
        public bool UserEditVisibility { get { return _myUserEditVisibility; } set { if (_myUserEditVisibility == value) return; _myUserEditVisibility = value; RaisePropertyChanged("UserEditVisibility"); } }

        //CommandMethods
        //Navigator
        void OnNavigator(Navigator n)
        {
            // A changed day or user reloads the day list and resets the meal type to Breakfast. If
            // the Type was already Breakfast, that setter returns early and only a change of
            // selected day reloads UserFoods.
            if (n.Result == NavigateResult.DayUpdated || n.Result == NavigateResult.UserChanged)
            {
                ListOfDay = data.DayList;
                Type = FoodType.Breakfast;
            }
            else
            {
                // An added day only reloads the list, whose setter then selects the last day; the
                // meal type is left as it was.
                if (n.Result == NavigateResult.DayAdded)
                {
                    ListOfDay = data.DayList;
                }
            }
        }

        //Edit Visibility
        void OnEdit(EditType m)
        {
            // Each EditType message flips the visibility of one edit panel, so sending the same
            // value twice opens and then closes it; any other value is ignored.
            switch (m)
            {
                case EditType.UserDB:
                    UserEditVisibility = !UserEditVisibility;
                    break;
                case EditType.FoodDB:
                    FoodEditVisibility = !FoodEditVisibility;
                    break;
                default :
                    break;
            }
        }

        /// <summary>
        /// Writes ValidAddFood from the category rule plus all five field flags. With the combo box
        /// active, any selected category counts; with the text box active, RubrikValid must be
        /// true. If neither box is active, the category part fails and AddFood stays disabled.
        /// </summary>
        void SetValidAddFood()
        {
            bool IsValid = false;
            #region VALIDATE CATEGORIE
            if (CatComboBox && SelectedCategorie != null)
            {
                IsValid = true;
            }
            else if (CatTextBox && RubrikValid)
            {
                IsValid = true;
            }
            #endregion VALIDATE CATEGORIE

            ValidAddFood = (IsValid && EiweißValid && KhValid && FatValid && KCalValid && ItemValid);
        }

        public MainContentModel()
        {
            // The constructor runs Initialize straight away, so message handlers, data and
            // commands are all in place by the time the view binds.
            Initialize();
        }

        void Initialize()
        {
            // The handlers are registered before any data is loaded, so a Navigator or EditType
            // message sent while the rest of Initialize runs already reaches this instance.
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<Navigator>(this, m => OnNavigator(m));
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<EditType>(this, m => OnEdit(m));
            #region DataInit
            // The same collection object kept in _MyFoods is used as the view's source, which is
            // why OnAddFood and the delete callback change _MyFoods directly instead of reloading.
            _MyFoods = data.Foods;
            Foods.Source = _MyFoods;
            Categories = data.Categories;

            ListOfDay = data.DayList;
            if (ListOfDay != null && ListOfDay.Count > 0)
            {
                // Repeats the selection the ListOfDay setter already made; the selectedDay setter
                // returns early when handed the Day it already holds.
                selectedDay = ListOfDay.Last();
            }


            // With no current user (ID -1 or an empty name), the "msg1" resource is shown;
            // otherwise the "msg6" resource text is formatted with the user name as its first
            // argument.
            if (data.UserID == -1 || string.IsNullOrEmpty(data.GetCurrentUserName()))
            {
                CustomDialogMessage m = new CustomDialogMessage()
                {
                    isDialog = false,
                    Content = WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg1").ToString(),
                    customMessageBoxImage = CustomMessageBoxImage.Information
                };
                Messenger.Default.Send(m);
            }
            else
            {
                CustomDialogMessage m = new CustomDialogMessage()
                {
                    isDialog = false,
                    Content = string.Format(WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg6").ToString(), data.GetCurrentUserName()),
                    customMessageBoxImage = CustomMessageBoxImage.Information,
                };
                Messenger.Default.Send(m);
            }
            #endregion DataInit

            #region Commands
            // The commands are created last in Initialize, so the command properties stay null
            // while the data setup above runs.
            Add = new GalaSoft.MvvmLight.Command. RelayCommand(() => OnAdd(), () => { return Valid; });
            AddFood = new GalaSoft.MvvmLight.Command.RelayCommand(() => OnAddFood(), () => ValidAddFood);
            DelFood = new GalaSoft.MvvmLight.Command.RelayCommand(() => OnDelFood(), () => ValidDelFood);
            AddCatToggle = new GalaSoft.MvvmLight.Command.RelayCommand(() => OnAddCatToggle());
            NewDay = new GalaSoft.MvvmLight.Command.RelayCommand(() => OnNewDay());
            UpdateUserDB = new GalaSoft.MvvmLight.Command.RelayCommand(() => OnUpdateUserDB(), () => CanUpdateUserDB);
            DeleteUserDB = new GalaSoft.MvvmLight.Command.RelayCommand(() => OnDeleteUserDB(), () => CanDeleteUserDB);

            #endregion Commands
        }


        #region StartCommands
        public GalaSoft.MvvmLight.Command.RelayCommand Add { get; private set; }
        /// <summary>
        /// Scales the selected database food by the parsed Amount through dreisatz and stores it as
        /// a new entry for the current meal Type, with Menge set to that amount. Amount is parsed
        /// once for each value, so text that does not parse as a decimal throws before anything is
        /// stored.
        /// </summary>
        void OnAdd()
        {
            FoodItem neuesFood = new FoodItem();

            neuesFood.Eiweiss = ((decimal)SelectedFood.Carbs).dreisatz(decimal.Parse(Amount));
            neuesFood.Fett = ((decimal)SelectedFood.Fat).dreisatz(decimal.Parse(Amount));
            neuesFood.Kh = ((decimal)SelectedFood.Kh).dreisatz(decimal.Parse(Amount));
            neuesFood.Kal = ((decimal)SelectedFood.Kcal).dreisatz(decimal.Parse(Amount));
            neuesFood.WWPoints = ((decimal)SelectedFood.WWPoints).dreisatz(decimal.Parse(Amount));
            neuesFood.Item = SelectedFood.Item;
            neuesFood.Menge = decimal.Parse(Amount);

            if (data.AddItem(Type, neuesFood))
            {
                // After a successful add, UpdateDay runs before the sums are read back, and those
                // sums are written into selectedDay before the labels are built from it, so the
                // labels show the totals that include the new entry.
                data.UpdateDay();
                selectedDay.SumWWPoints = data.GetSumWWOfDay();
                selectedDay.SumKal = data.GetSumKalOfDay();
                CalOfDay = WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg4").ToString() + selectedDay.SumKal;
                WWOfDay = WPFLocalization.LocalizationManager.ResourceManager.GetObject("WWLbl").ToString() + " " + selectedDay.SumWWPoints;
                UserFoods = data.GetFoodCollection(Type);
                // Clearing Amount gets the input ready for the next entry; it is left as typed
                // when AddItem fails, and data.LastError is shown after the "error1" text.
                Amount = string.Empty;
                CustomDialogMessage m = new CustomDialogMessage()
                {
                    isDialog = false,
                    Content = WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg5").ToString(),
                    customMessageBoxImage = CustomMessageBoxImage.Information
                };
                Messenger.Default.Send(m);
            }
            else
            {
                CustomDialogMessage m = new CustomDialogMessage()
                {
                    isDialog = false,
                    Content = WPFLocalization.LocalizationManager.ResourceManager.GetObject("error1").ToString() + data.LastError,
                    customMessageBoxImage = CustomMessageBoxImage.Error
                };
                Messenger.Default.Send(m);
            }
        }

        public GalaSoft.MvvmLight.Command.RelayCommand AddFood { get; private set; }
        /// <summary>
        /// The category comes from the combo box selection when that box is active, and from the
        /// typed Rubrik otherwise.
        /// </summary>
        void OnAddFood()
        {
            string Categorie;
            if (CatComboBox)
            {
                Categorie = SelectedCategorie;
            }
            else
            {
                Categorie = Rubrik;
            }
            CustomDialogMessage m = new CustomDialogMessage();
            Foodstuff neuesFood = new Foodstuff();
            neuesFood.Item = Item;
            // KCal is parsed as an int and the other values as floats, so KCal text with a
            // fractional part throws here even if the other fields are fine.
            neuesFood.Kcal = int.Parse(KCal);
            neuesFood.Fat = float.Parse(Fat);
            neuesFood.Kh = float.Parse(Kh);
            neuesFood.Carbs = float.Parse(Eiweiß);
            neuesFood.Category = Categorie;

            if (data.AddFood(neuesFood))
            {
                m.Content = WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg5").ToString();
                m.customMessageBoxImage = CustomMessageBoxImage.Information;
                // Only when AddFood succeeds is the food added to _MyFoods (and so to the filtered
                // view) and selected, which in turn enables DelFood; on failure only the error
                // message is sent.
                _MyFoods.Add(neuesFood);
                SelectedFood = neuesFood;
            }
            else
            {
                m.Content = WPFLocalization.LocalizationManager.ResourceManager.GetObject("error1").ToString();
                m.customMessageBoxImage = CustomMessageBoxImage.Error;
            }
            Messenger.Default.Send(m);
        }

        public GalaSoft.MvvmLight.Command.RelayCommand DelFood { get; private set; }
        void OnDelFood()
        {
            // Sends a Yes/No dialog naming the selected food and returns at once; the delete
            // itself happens in DialogMessageCallback once the user answers.
            CustomDialogMessage m = new CustomDialogMessage(WPFLocalization.LocalizationManager.ResourceManager.GetObject("DelItem").ToString() + SelectedFood.Item, CustomMessageBoxImage.Question, CustomMessageBoxButton.YesNo, DialogMessageCallback);
            m.isDialog = true;
            Messenger.Default.Send(m);
        }

        void DialogMessageCallback(CustomDialogMessageResult result)
        {
            // Any answer other than Yes leaves everything as it is. On Yes, the food is removed
            // from _MyFoods only when DeleteFood reports success, so the list keeps matching the
            // stored data.
            if (result == CustomDialogMessageResult.Yes)
            {
                if(data.DeleteFood(SelectedFood))
                _MyFoods.Remove(SelectedFood);
            }
        }

        public GalaSoft.MvvmLight.Command.RelayCommand AddCatToggle { get; private set; }
        void OnAddCatToggle()
        {
            CatTextBox = !CatTextBox;
            CatComboBox = !CatComboBox;
        }
        public GalaSoft.MvvmLight.Command.RelayCommand NewDay { get; private set; }
        /// <summary>
        /// Sends a Navigator message with To NewDay and Result None. Once a day has been created,
        /// its outcome comes back to this class through OnNavigator as a DayAdded result.
        /// </summary>
        void OnNewDay()
        {
            Navigator n = new Navigator()
            {
                To = NavigateTo.NewDay,
                Result = NavigateResult.None
            };
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<Navigator>(n);
        }

        public GalaSoft.MvvmLight.Command.RelayCommand UpdateUserDB { get; private set; }
        void OnUpdateUserDB()
        {
            // Each Change* text is parsed as a decimal and written to SelectedUserFood before
            // UpdateItem is called, so the object holds the new values whatever UpdateItem
            // returns. Text that does not parse throws part way through and leaves the earlier
            // fields already changed.
            SelectedUserFood.Kal = decimal.Parse(ChangeKCal);
            SelectedUserFood.Fett = decimal.Parse(ChangeFat);
            SelectedUserFood.Kh = decimal.Parse(ChangeKh);
            SelectedUserFood.Eiweiss = decimal.Parse(ChangeEiweiß);
            SelectedUserFood.WWPoints = decimal.Parse(ChangeWWPoints);
            SelectedUserFood.Menge = decimal.Parse(ChangeAmount);
            // On success the totals and labels are refreshed in the same order as in OnAdd:
            // UpdateDay, then sums into selectedDay, then the label text, then a reloaded meal
            // list.
            if (data.UpdateItem(Type, SelectedUserFood))
            {
                data.UpdateDay();
                selectedDay.SumWWPoints = data.GetSumWWOfDay();
                selectedDay.SumKal = data.GetSumKalOfDay();
                CalOfDay = WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg4").ToString() + selectedDay.SumKal;
                WWOfDay = WPFLocalization.LocalizationManager.ResourceManager.GetObject("WWLbl").ToString() + " " + selectedDay.SumWWPoints;
                UserFoods = data.GetFoodCollection(Type);
            }
        }

        public GalaSoft.MvvmLight.Command.RelayCommand DeleteUserDB { get; private set; }
        void OnDeleteUserDB()
        {
            // Works like OnDelFood: the Yes/No dialog names the selected diary item, and
            // OnDeleteUserDBCallback does the deletion once the user answers.
            CustomDialogMessage m = new CustomDialogMessage(WPFLocalization.LocalizationManager.ResourceManager.GetObject("DelItem").ToString() + SelectedUserFood.Item, CustomMessageBoxImage.Question, CustomMessageBoxButton.YesNo, OnDeleteUserDBCallback);
            m.isDialog = true;
            Messenger.Default.Send(m);
        }

        /// <summary>
        /// Updates the day's totals, reloads the meal list and rebuilds the labels from selectedDay.
        /// Nothing changes on No or when DeleteItem fails.
        /// </summary>
        void OnDeleteUserDBCallback(CustomDialogMessageResult result)
        {
            if (result == CustomDialogMessageResult.Yes)
            {
                if (data.DeleteItem(Type, SelectedUserFood))
                {
                    // UpdateDay runs before GetSumWWOfDay and GetSumKalOfDay, so the sums read
                    // back and stored in selectedDay already exclude the deleted item.
                    data.UpdateDay();
                    selectedDay.SumWWPoints = data.GetSumWWOfDay();
                    selectedDay.SumKal = data.GetSumKalOfDay();
                    UserFoods = data.GetFoodCollection(Type);
                    WeightOfDay = string.Format("{0} Kg", selectedDay.Gewicht);
                    CalOfDay = WPFLocalization.LocalizationManager.ResourceManager.GetObject("msg4").ToString() + selectedDay.SumKal;
                    WWOfDay = WPFLocalization.LocalizationManager.ResourceManager.GetObject("WWLbl").ToString() + " " + selectedDay.SumWWPoints;
                }
            }
        }

        #endregion StartCommands                
    }
}
