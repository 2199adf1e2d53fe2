/*
 * View model for the year overview page. On construction it reads the year list and a weight
 * difference from the CoreData singleton. It builds its title from the localized "SumLbl" resource
 * and sets up a Back command. That command sends a Navigator message through the MVVM Light
 * default Messenger to return to the main page. Both properties raise change notifications only
 * when the value actually changes.
 */
using System;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using MyCalManager.Model;
using MyCalManager.Data;

namespace MyCalManager.ViewModel
{
    public class YearViewModel : ViewModelBase
    {

        

        public const String YearsPropertyName = "Years";
        public const String TitlePropertyName = "Title";


        private ObservableCollection<MonthItem> _myYears;
        /// <summary>
        /// This initial text is replaced by Initialize during construction.
        /// </summary>
        private String _myTitle = "Month Overview";


        /// <summary>
        /// Captured once when the object is created; every read below goes to that same instance.
        /// </summary>
        private CoreData data = CoreData.Instance; 


        #region Constructor
        /// <summary>
        /// Initializes a new instance of the YearViewModel class.
        /// </summary>
        public YearViewModel()
        {
            Initialize();
        }
        #endregion Constructor


        private void Initialize()
        {
            Years = data.GetYears();

            // If GetObject finds no "SumLbl" resource it returns null and ToString throws; with a
            // label "Sum: " and a difference of 3.5, the title reads "Year Overview : Sum: 3.5
            // Kg".
            Title = "Year Overview : " + WPFLocalization.LocalizationManager.ResourceManager.GetObject("SumLbl").ToString() + data.GetDiff() + " Kg";
            Back = new RelayCommand(() =>
            {
                OnBack();
            });
        }

        public RelayCommand Back { get; private set; }

        /// <summary>
        /// The view model navigates by message only: whichever object is registered for Navigator
        /// messages performs the switch to the main page.
        /// </summary>
        private void OnBack()
        {
            Helper.Navigator navigate = new Helper.Navigator();
            navigate.Result = Helper.NavigateResult.None;
            navigate.To = Helper.NavigateTo.Main;
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(navigate);
        }

        public  ObservableCollection<MonthItem> Years
        {
            get { return _myYears; }
            set
            {
                // Reference comparison: assigning the same collection again raises nothing, while
                // a new collection with equal contents still notifies.
                if (_myYears == value)
                {
                    return;
                }
                _myYears = value;
                RaisePropertyChanged(YearsPropertyName);
            }
        }

        public String Title
        {

            get { return _myTitle; }

            set
            {
                // Strings compare by value, so setting an identical title raises no notification.
                if (_myTitle == value)
                {
                    return;
                }
                _myTitle = value;

                RaisePropertyChanged(TitlePropertyName);
            }
        }


 
    }
}
