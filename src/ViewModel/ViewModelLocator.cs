/*
 * Holds one shared instance of each of the seven view models in static fields and hands them to
 * XAML bindings through instance properties. Every view model follows the same pattern. A static
 * getter creates the instance on first read. An instance property forwards to that getter. A Clear
 * method calls the view model's Cleanup and nulls the field. A Create method builds the instance
 * only when the field is empty. After a Clear, the next read creates a fresh instance.
 */
namespace MyCalManager.ViewModel
{
    public class ViewModelLocator
    {
        /// <summary>
        /// Static, so every ViewModelLocator object, however many XAML creates, sees the same view
        /// model instances.
        /// </summary>
        static MainViewModel _main;
        static MainContentModel _MainContent;
        static UserViewModel _UserViewModel;
        static NewDayViewModel _NewDayViewModel;
        static MonthViewModel _MonthViewModel;
        static YearViewModel _YearViewModel;
        static AboutViewModel _AboutViewModel;


        /// <summary>
        /// Only the main view model is created eagerly here; the others wait until first read.
        /// </summary>
        public ViewModelLocator()
        {
            CreateMain();
        }

        /// <summary>
        /// Cleans up all the resources.
        /// </summary>
        public static void Cleanup()
        {
            // Each clear skips view models that were never created, so calling Cleanup early or
            // twice does not throw.
            ClearMain();
            ClearMainContent();
            ClearUserView();
            ClearNewDay();
            ClearMonthView();
            ClearYearView();
            ClearAbout();

        }

        /// <summary>
        /// Lazy getter: the first read creates the view model, and later reads return the same
        /// object until ClearMain runs.
        /// </summary>
        public static MainViewModel MainStatic
        {
            get
            {
                if (_main == null)
                {
                    CreateMain();
                }

                return _main;
            }
        }
        /// <summary>
        /// Instance wrapper so that a binding on a locator resource reaches the shared static
        /// instance.
        /// </summary>
        public MainViewModel Main
        {
            get
            {
                return ViewModelLocator.MainStatic;
            }
        }


        /// <summary>
        /// Cleanup runs before the field is nulled, so the old instance is released only after it
        /// has finished cleaning up.
        /// </summary>
        public static void ClearMain()
        {
            if (_main != null)
            {
                _main.Cleanup();
                _main = null;
            }

        }

        /// <summary>
        /// Does nothing when an instance already exists, so repeated calls keep the same object.
        /// </summary>
        public static void CreateMain()
        {
            if (_main == null)
            {
                _main = new MainViewModel();
            }
            
        }
      /* ---- MainContent ----*/
        public static MainContentModel MainContentStatic
        {
            get
            {
                if (_MainContent == null)
                {
                    CreateMainContentModel();
                }

                return _MainContent;
            }
        }
        /// <summary>
        /// Same forwarding pattern as Main; the page content binds here.
        /// </summary>
        public MainContentModel MainContent
        {
            get
            {
                return ViewModelLocator.MainContentStatic;
            }
        }


        /// <summary>
        /// After this, MainContentStatic builds a new MainContentModel on its next read.
        /// </summary>
        public static void ClearMainContent()
        {
            if (_MainContent != null)
            {
                _MainContent.Cleanup();
                _MainContent = null;
            }
            
        }

        public static void CreateMainContentModel()
        {
            if (_MainContent == null)
            {
                _MainContent = new MainContentModel();
            }
        }
        /* ---- UserView ----*/
        public static UserViewModel UserViewStatic
        {
            get
            {
                if (_UserViewModel == null)
                {
                    CreateUserViewModel();
                }

                return _UserViewModel;
            }
        }
        /// <summary>
        /// Forwards to the shared UserViewModel, creating it on first use.
        /// </summary>
        public UserViewModel UserView
        {
            get
            {
                return ViewModelLocator.UserViewStatic;
            }
        }


        /// <summary>
        /// Releases the user view model; the next read of UserViewStatic rebuilds it.
        /// </summary>
        public static void ClearUserView()
        {
            if (_UserViewModel != null)
            {
                _UserViewModel.Cleanup();
                _UserViewModel = null;
            }

        }

        public static void CreateUserViewModel()
        {
            if (_UserViewModel == null)
            {
                _UserViewModel = new UserViewModel();
            }
        }

        /* ---- NewDay ----*/
        public static NewDayViewModel NewDayStatic
        {
            get
            {
                if (_NewDayViewModel == null)
                {
                    CreateNewDayViewModel();
                }

                return _NewDayViewModel;
            }
        }
        /// <summary>
        /// Forwards to the shared NewDayViewModel, creating it on first use.
        /// </summary>
        public NewDayViewModel NewDay
        {
            get
            {
                return ViewModelLocator.NewDayStatic;
            }
        }


        /// <summary>
        /// After clearing, the next new-day page gets a freshly constructed view model without
        /// state from the previous one.
        /// </summary>
        public static void ClearNewDay()
        {
            if (_NewDayViewModel != null)
            {
                _NewDayViewModel.Cleanup();
                _NewDayViewModel = null;
            }

        }

        public static void CreateNewDayViewModel()
        {
            if (_NewDayViewModel == null)
            {
                _NewDayViewModel = new NewDayViewModel();
            }
        }

        /* ---- Month ----*/
        public static MonthViewModel MonthViewStatic
        {
            get
            {
                if (_MonthViewModel == null)
                {
                    CreateMonthViewModel();
                }

                return _MonthViewModel;
            }
        }
        /// <summary>
        /// Forwards to the shared MonthViewModel, creating it on first use.
        /// </summary>
        public MonthViewModel MonthView
        {
            get
            {
                return ViewModelLocator.MonthViewStatic;
            }
        }


        /// <summary>
        /// Releases the month view model; it is rebuilt on its next read.
        /// </summary>
        public static void ClearMonthView()
        {
            if (_MonthViewModel != null)
            {
                _MonthViewModel.Cleanup();
                _MonthViewModel = null;
            }

        }

        public static void CreateMonthViewModel()
        {
            if (_MonthViewModel == null)
            {
                _MonthViewModel = new MonthViewModel();
            }
        }
        /* ---- Year --- */
        public static YearViewModel YearViewStatic
        {
            get
            {
                if (_YearViewModel == null)
                {
                    CreateYearViewModel();
                }

                return _YearViewModel;
            }
        }
        /// <summary>
        /// Forwards to the shared YearViewModel; its constructor loads its data, so the first read
        /// triggers that load.
        /// </summary>
        public YearViewModel YearView
        {
            get
            {
                return ViewModelLocator.YearViewStatic;
            }
        }


        /// <summary>
        /// Clearing here is how a later read gets year data reloaded, because YearViewModel reads
        /// its data only once, during construction.
        /// </summary>
        public static void ClearYearView()
        {
            if (_YearViewModel != null)
            {
                _YearViewModel.Cleanup();
                _YearViewModel = null;
            }

        }

        public static void CreateYearViewModel()
        {
            if (_YearViewModel == null)
            {
                _YearViewModel = new YearViewModel();
            }
        }

        /* About */
        public static AboutViewModel AboutViewStatic
        {
            get
            {
                if (_AboutViewModel == null)
                {
                    CreateAboutViewModel();
                }

                return _AboutViewModel;
            }
        }
        /// <summary>
        /// Forwards to the shared AboutViewModel, creating it on first use.
        /// </summary>
        public AboutViewModel About
        {
            get
            {
                return ViewModelLocator.AboutViewStatic;
            }
        }


        public static void ClearAbout()
        {
            if (_AboutViewModel != null)
            {
                _AboutViewModel.Cleanup();
                _AboutViewModel = null;
            }

        }

        /// <summary>
        /// Like every Create method here, it leaves an existing instance untouched.
        /// </summary>
        public static void CreateAboutViewModel()
        {
            if (_AboutViewModel == null)
            {
                _AboutViewModel = new AboutViewModel();
            }
        }
    }
}
