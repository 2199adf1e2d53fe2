/*
 * Wraps one local SQL Server Compact database file behind a single shared instance and exposes
 * foods, users, days and per-meal entries as observable collections, plus add, update and delete
 * operations that return true or false instead of throwing. Every write first queues its change in
 * the one shared data context and then goes through submitToDB, which resolves concurrency
 * conflicts and takes back failed inserts and deletes. The two settable properties UserID and
 * CurrentDay carry the selection between calls: day lists, weight statistics and the user name use
 * UserID, and meal entries and daily totals use CurrentDay. Callers must set UserID before asking
 * for days or statistics, and must set CurrentDay before working with meal entries or
 * recalculating a day's totals. On failure most write methods store the exception message in
 * LastError.
 */
namespace MyCalManager.Data
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Windows;

    using global::MyCalManager.Helper;
    using global::MyCalManager.Model;

    using NLog;

    /// <summary>
    /// Klasse zum verwalten der Datenbankdateien.
    /// </summary>
    public class CoreData
    {
        /// <summary>
        /// Shared data context; it stays null when the database file is missing, and the members
        /// below use it without a check, so they need the file to exist.
        /// </summary>
        private MCMDB DB;

        /// <summary>
        /// Tabelle welche die Daten zu dem Datentyp Foodstuff enthält.
        /// </summary>
        private System.Data.Linq.Table<Foodstuff> Items;

        /// <summary>
        /// Calculator for the points value, used only when a food is added.
        /// </summary>
        private WWPointsClass ww = new WWPointsClass();

        #region Properties

        /// <summary>
        /// Selected user; -1 is treated as "no user" by GetCurrentUserName and DayList.
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// ID of the DAYS row that meal entries are read from, written to and summed for, through
        /// their DAYID column.
        /// </summary>
        public int CurrentDay { get; set; }

        /// <summary>
        /// Holds the last error message, or "NODBFILE" when the database file was not found during
        /// setup.
        /// </summary>
        public string LastError { get; set; }

        #endregion

        #region singleton pattern

        /// <summary>
        /// Declared before _instance because static field initializers run in textual order, so the
        /// logger already exists when the constructor runs.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Created once, when the type is initialized, so every caller shares the same data context
        /// and its tracked changes.
        /// </summary>
        private static readonly CoreData _instance = new CoreData();

        public static CoreData Instance
        {
            get
            {
                return _instance;
            }

        }

        private CoreData()
        {
            // Setup failures do not throw; they only show up through LastError.
            this.Initialize();
        }

        /// <summary>
        /// Initialisieren
        /// </summary>
        private void Initialize()
        {
            // The path is fixed relative to the application's base directory, so the database must
            // sit in a Data subfolder next to the program.
            string _DBFile = AppDomain.CurrentDomain.BaseDirectory + @"\Data\MCMDB.sdf";

            FileInfo f = new FileInfo(_DBFile);
            if (f.Exists) // DB-Datei ist vorhanden
            {
                DB = new MCMDB(_DBFile);
                Items = DB.GetTable<Foodstuff>();
            }
            else
            {
                // With no file, DB and Items stay null and every later query or write fails.
                LastError = "NODBFILE";
            }
        }

        /// <summary>
        /// Aktualisieren der Datenbank
        /// </summary>
        private void submitToDB()
        {
            // The change set is taken before submitting, because after a failed submit it is
            // needed to know which inserts and deletes to take back.
            var entities = DB.GetChangeSet();
            try
            {
                // ContinueOnConflict tries every pending change and collects all conflicts instead
                // of stopping at the first one.
                DB.SubmitChanges(System.Data.Linq.ConflictMode.ContinueOnConflict);
            }
            catch (System.Data.Linq.ChangeConflictException ex)
            {
                logger.Debug(ex.Message);
                // KeepCurrentValues keeps the in-memory values, so the resubmit overwrites what
                // changed in the database meanwhile.
                foreach (var objchangeconflict in DB.ChangeConflicts)
                {
                    objchangeconflict.Resolve(
                        System.Data.Linq.RefreshMode.KeepCurrentValues);
                }
           	    // An exception from this second submit leaves the method directly; the catch block
           	    // below does not handle it.
           	    DB.SubmitChanges();
            }
            catch (SystemException)
            {
                // A failed insert or delete is taken back out of the shared context, so that later
                // submits do not retry it and fail as well.
                foreach (object o in entities.Inserts) DB.GetTable(o.GetType()).DeleteOnSubmit(o);
                foreach (object o in entities.Deletes) DB.GetTable(o.GetType()).InsertOnSubmit(o);
                // The rethrow keeps the original stack, and each public caller logs the message
                // and returns false.
                throw;
            }
        }

        private void ReloadFood()
        {
        	// Fetches the food table again from the context after each food write.
        	this.Items = DB.GetTable<Foodstuff>();
        }

#endregion

#region Lebensmittel

        /// <summary>
        /// Gibt die Lebensmittel zurück
        /// </summary>
        public ObservableCollection<Foodstuff> Foods
        {
            get
            {
                // The collection is rebuilt from the query on every get, sorted by food name.
                return (from s in Items
                        orderby s.Item
                        select s
                       ).ToObservableCollection();
            }
        }

        /// <summary>
        /// Kategorien
        /// </summary>
        public ObservableCollection<string> Categories
        {
            get
            {
                // Each category appears once, in alphabetical order.
                return (from s in Items
                        select s.Category).Distinct().OrderBy(s=>s).ToObservableCollection();
            }
        }

        /// <summary>
        /// Fügt ein neues Lebensmittel der Tabelle hinzu.
        /// </summary>
        /// <param name="food">Datentyp Foodstuff mit den Werten</param>
        /// <returns>true = erfolgreich, false = Fehler aufgetreten</returns>
        public bool AddFood(Foodstuff food)
        {
            // Kcal and Fat must be set: .Value on a missing value throws here, outside the try, so
            // the caller gets the exception instead of false.
            food.WWPoints = this.ww.Calculate(food.Kcal.Value, food.Fat.Value);
            // The new ID is the highest existing food ID plus one; with 41 as the highest, it
            // becomes 42, and the first food of an empty table gets 1. This runs before the try
            // block.
            food.ID = ((from s in DB.Foodstuff select (int?)s.ID).Max() ?? 0)+1;
            try
            {
                // Points and ID are set before queuing, so the inserted row already carries both.
                DB.Foodstuff.InsertOnSubmit(food);
                submitToDB();
                // Runs only after a successful submit; on failure the catch skips it.
                this.ReloadFood();
                return true;
            }
            catch (SystemException ex)
            {
                logger.Debug(ex.Message);
                LastError = ex.Message;
                return false;
            }
       }

        /// <summary>
        /// Fügt dem Lebensmittel der Tabelle hinzu.
        /// </summary>
        /// <returns>true = erfolgreich, false = Fehler aufgetreten</returns>
        public bool AddFood(string Item, int Kcal, float Fat, float Kh, float Carbs, string Categorie)
        {
            // Kcal and Fat are always given here, so this overload always meets the precondition
            // of the other AddFood.
            Foodstuff food = new Foodstuff();
            food.Item = Item;
            food.Kcal = Kcal;
            food.Fat = Fat;
            food.Kh = Kh;
            food.Carbs = Carbs;
            food.Category = Categorie;
            return this.AddFood(food);
        }

        /// <summary>
        /// Aktualisiert ein Lebensmittel der Tabelle
        /// </summary>
        /// <param name="food">Datentyp Foodstuff mit den Werten</param>
        /// <returns>true = erfolgreich, false = Fehler aufgetreten</returns>
        public bool UpdateFood(Foodstuff food)
        {
            try
            {
                // Writes whatever changes the shared context tracks, so the food must have been
                // read through this class and edited before the call; points are not recalculated
                // here.
                submitToDB();
                this.ReloadFood();
                return true;
            }
            catch (SystemException ex)
            {
                logger.Debug(ex.Message);
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Löscht ein Lebensmittel aus der Tabelle.
        /// </summary>
        /// <param name="food">Datentyp Foodstuff</param>
        /// <returns>true = erfolgreich, false = Fehler aufgetreten</returns>
        public bool DeleteFood(Foodstuff food)
        {
            try
            {
                // The food must be tracked by this context, such as one taken from Foods, for the
                // delete to be queued.
                DB.Foodstuff.DeleteOnSubmit(food);
                submitToDB();
                this.ReloadFood();
                return true;
            }
            catch (SystemException ex)
            {
                logger.Debug(ex.Message);
                LastError = ex.Message;
                return false;
            }
        }
        #endregion

        #region User

        public ObservableCollection<User> UserList
        {
            get
            {
                // All users, ordered by last name.
                return (from s in DB.User
                        orderby s.Name
                        select s).ToObservableCollection();
            }
        }

        /// <summary>
        /// Benutzer zur Tabelle hinzufügen.
        /// </summary>
        /// <param name="user"></param>
        /// <returns>true = erfolgreich, false = Fehler aufgetreten</returns>
        public bool AddUser(User user)
        {
            try
            {
                // Unlike the food and day methods, a failure here is only logged and LastError
                // keeps its previous value.
                this.DB.User.InsertOnSubmit(user);
                this.submitToDB();
                return true;
            }
            catch (SystemException ex)
            {
                logger.Debug(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Lösche den Benutzer aus der Tabelle.
        /// </summary>
        /// <param name="user"></param>
        /// <returns>true = erfolgreich, false = Fehler aufgetreten</returns>
        public bool DeleteUser(User user)
        {
            try
            {
                this.DB.User.DeleteOnSubmit(user);
                this.submitToDB();
                return true;
            }
            catch (SystemException ex)
            {
                logger.Debug(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Benutzernamen zu UserID holen
        /// </summary>
        public string GetCurrentUserName()
        {
            if (UserID != -1)
            {
                // Max on the ID-filtered rows returns the single matching user's value; the result
                // is first name, a space and last name.
                return (from s in DB.User
                        where s.ID == UserID
                        select s.Vorname).Max() + " " + (from s in DB.User
                                                         where s.ID == UserID
                                                         select s.Name).Max();
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion

        #region Tage
        public ObservableCollection<Day> DayList
        {
            get
            {
                // Callers must handle null when no user is selected.
                if (UserID == -1)
                {
                    return null;
                }
                else
                {
                    // Projects the current user's rows, oldest first, into Day objects with a
                    // short date string in the current culture for display.
                    return (from s in DB.DAYS
                            orderby s.Timekey
                            where s.UserID == UserID
                            select new Day()
                                       {
                                           ID = s.ID,
                                           Timekey = s.Timekey,
                                           UserID = (int)s.UserID,
                                           Gewicht = s.Gewicht,
                                           SumKal = (decimal)s.Kal,
                                           SumWWPoints = (decimal)s.WWPoints,
                                           StringTimekey = s.Timekey.ToShortDateString()
                                       }).ToObservableCollection(); 
                }
            }
        }

        
        public bool AddDay(Day day)
        {
            DAYS _day = day.ToDAYS();
            // A day is unique per user and timestamp; a duplicate returns false without setting
            // LastError.
            var _check = from s in DB.DAYS
                         where s.Timekey == _day.Timekey
                         && s.UserID == _day.UserID
                         select s;

            if (_check.Count() > 0)
            {
                return false;
            }

            try
            {


                // The first day ever gets ID 0, later ones the highest ID plus one; with IDs 0 to
                // 4 the new day gets 5.
                var _list = (from s in DB.DAYS select s.ID).ToList();
                if (_list.Count == 0)
                {
                    _day.ID = 0;
                }
                else
                {
                    _day.ID = (from s in DB.DAYS select s.ID).Max() + 1;
                }
                DB.DAYS.InsertOnSubmit(_day);
                submitToDB();
                return true;
            }
            catch (SystemException ex)
            {
                logger.Debug(ex.Message);
                LastError = ex.Message;
                return false;
            }
        }


        public bool UpdateDay(Day day)
        {


            // Looks up the tracked row, so changes made to it by UpdateChanges are written by the
            // submit.
            DAYS _day = (from s in DB.DAYS where s.ID == day.ID select s).SingleOrDefault();

            if (_day == null)
            {
                return false;
            }

            try
            {
                day.UpdateChanges(_day);
                submitToDB();
                return true;
            }
            catch (SystemException ex)
            {
                logger.Debug(ex.Message);
                LastError = ex.Message;
                return false;
            }
        }

        public bool UpdateDay(DateTime time, decimal newWeight)
        {
            // Searches the current user's days in memory with an exact DateTime match, time part
            // included; it needs a selected user, since DayList is null when UserID is -1.
            var day = (from s in this.DayList where s.Timekey == time select s).SingleOrDefault();
            if (day == null)
            {
                return false;
            }
            // Only the weight changes; the row is then written through UpdateDay(Day).
            day.Gewicht = newWeight;
            return this.UpdateDay(day);
        }

        public bool UpdateDay()
        {
            // Recomputes the stored daily totals of CurrentDay; the item methods leave these
            // totals alone, so this call brings them back in step.
            DAYS _day = (from s in DB.DAYS where s.ID == this.CurrentDay select s).SingleOrDefault();
            if (_day == null)
            {
                return false;
            }

            _day.Kal = this.GetSumKalOfDay();
            _day.WWPoints = this.GetSumWWOfDay();

            try
            {
                submitToDB();
                return true;
            }
            catch (SystemException ex)
            {
                logger.Debug(ex.Message);
                LastError = ex.Message;
                return false;
            }
        }

        public decimal GetSumKalOfDay()
        {
            // Sum over an empty set of nullable values yields null, so each meal table contributes
            // 0 when it has no rows; for example 350 + 600 + 0 + 150 gives 1100.
            return (
                   from s in DB.Breakfast
                   where s.DAYID == this.CurrentDay
                   select s.Kal)
                   .Sum().GetValueOrDefault()
                       +
                  (from s in DB.Lunch
                   where s.DAYID == this.CurrentDay
                   select s.Kal)
                   .Sum().GetValueOrDefault()
                       +
                  (from s in DB.Dinner
                   where s.DAYID == this.CurrentDay
                   select s.Kal)
                   .Sum().GetValueOrDefault()
                       +
                  (from s in DB.Else
                   where s.DAYID == this.CurrentDay
                   select s.Kal)
                   .Sum().GetValueOrDefault();
        }

        public decimal GetSumWWOfDay()
        {
            // Same four-table sum as GetSumKalOfDay, for points instead of calories.
            return
                (from s in DB.Breakfast
                 where s.DAYID == this.CurrentDay
                 select s.WWPoints)
                 .Sum().GetValueOrDefault()
                     +
                (from s in DB.Lunch
                 where s.DAYID == this.CurrentDay
                 select s.WWPoints)
                 .Sum().GetValueOrDefault()
                     +
                (from s in DB.Dinner
                 where s.DAYID == this.CurrentDay
                 select s.WWPoints)
                 .Sum().GetValueOrDefault()
                     +
                (from s in DB.Else
                 where s.DAYID == this.CurrentDay
                 select s.WWPoints)
                 .Sum().GetValueOrDefault();
        }



        public bool DeleteDay(Day day)
        {
            // Returns false when the day ID is not in the table.
            DAYS _day = (from s in DB.DAYS where s.ID == day.ID select s).SingleOrDefault();
            if (_day == null)
            {
                return false;
            }
            try
            {
                // Only the DAYS row is deleted here; meal entries that point to it through DAYID
                // are not touched by this method.
                DB.DAYS.DeleteOnSubmit(_day);
                submitToDB();
                return true;
            }
            catch (SystemException ex)
            {
                logger.Debug(ex.Message);
                LastError = ex.Message;
                return false;
            }
        }

        public ObservableCollection<FoodItem> GetFoodCollection(FoodType Ftype)
        {
            // The four branches differ only in the source table; each returns the CurrentDay
            // entries of that meal.
            switch (Ftype)
            {
                case FoodType.Breakfast:
                    return (from s in DB.Breakfast
                            where s.DAYID == this.CurrentDay
                            select new FoodItem()
                                       {
                                           ID = s.ID,
                                           Item = s.Item,
                                           Menge = s.Menge,
                                           Eiweiss = s.Eiweiss,
                                           Fett = s.Fett,
                                           Kal = s.Kal,
                                           Kh = s.Kh,
                                           WWPoints = s.WWPoints
                                       }).ToObservableCollection();
                    

                case FoodType.Lunch:
                    return (from s in DB.Lunch
                            where s.DAYID == this.CurrentDay
                            select new FoodItem()
                                       {
                                           ID = s.ID,
                                           Item = s.Item,
                                           Menge = s.Menge,
                                           Eiweiss = s.Eiweiss,
                                           Fett = s.Fett,
                                           Kal = s.Kal,
                                           Kh = s.Kh,
                                           WWPoints = s.WWPoints
                                       }).ToObservableCollection();
                    

                case FoodType.Dinner:
                    return (from s in DB.Dinner
                            where s.DAYID == this.CurrentDay
                            select new FoodItem()
                                       {
                                           ID = s.ID,
                                           Item = s.Item,
                                           Menge = s.Menge,
                                           Eiweiss = s.Eiweiss,
                                           Fett = s.Fett,
                                           Kal = s.Kal,
                                           Kh = s.Kh,
                                           WWPoints = s.WWPoints
                                       }).ToObservableCollection();
                    

                case FoodType.Else:
                    return (from s in DB.Else
                            where s.DAYID == this.CurrentDay
                            select new FoodItem()
                                       {
                                           ID = s.ID,
                                           Item = s.Item,
                                           Menge = s.Menge,
                                           Eiweiss = s.Eiweiss,
                                           Fett = s.Fett,
                                           Kal = s.Kal,
                                           Kh = s.Kh,
                                           WWPoints = s.WWPoints
                                       }).ToObservableCollection();
                    

                default:
                    // An unknown meal type gives null, not an empty collection.
                    return null;
            }
        }

        public bool AddItem(FoodType Ftype, FoodItem Item)
        {
            try
            {
                // Each branch converts the item to its meal's row type and ties it to CurrentDay
                // before queuing the insert.
                switch (Ftype)
                {
                    case FoodType.Breakfast:
                        Breakfast br = Item.ToBreakfastItem();
                        br.DAYID = this.CurrentDay;
                        DB.Breakfast.InsertOnSubmit(br);
                        break;
                    case FoodType.Lunch:
                        Lunch lu = Item.ToLunchItem();
                        lu.DAYID = this.CurrentDay;
                        DB.Lunch.InsertOnSubmit(lu);
                        break;
                    case FoodType.Dinner:
                        Dinner di = Item.ToDinnerItem();
                        di.DAYID = this.CurrentDay;
                        DB.Dinner.InsertOnSubmit(di);
                        break;
                    case FoodType.Else:
                        Else el = Item.ToElseItem();
                        el.DAYID = this.CurrentDay;
                        DB.Else.InsertOnSubmit(el);
                        break;
                    default:
                        // With an unknown meal type nothing is queued, yet the submit still runs
                        // and the method returns true.
                        break;
                }
                submitToDB();
                return true;
            }
            catch (SystemException ex)
            {
                logger.Debug(ex.Message);
                LastError = ex.Message;
                return false;
            }
        }

        public bool UpdateItem(FoodType Ftype, FoodItem Item)
        {
            try
            {
                switch (Ftype)
                {
                    case FoodType.Breakfast:
                        // Single throws when no entry has this ID; that exception is a
                        // SystemException, so it ends in the catch below and the method returns
                        // false.
                        var br = (from s in DB.Breakfast where s.ID == Item.ID select s).Single();
                        // Only the amount and nutrition values are copied; name and DAYID stay as
                        // stored.
                        br.Kal = Item.Kal;
                        br.Menge = Item.Menge;
                        br.Kh = Item.Kh;
                        br.Fett = Item.Fett;
                        br.Eiweiss = Item.Eiweiss;
                        br.WWPoints = Item.WWPoints;
                        break;
                    case FoodType.Lunch:
                        var lu = (from s in DB.Lunch where s.ID == Item.ID select s).Single();
                        lu.Kal = Item.Kal;
                        lu.Menge = Item.Menge;
                        lu.Kh = Item.Kh;
                        lu.Fett = Item.Fett;
                        lu.Eiweiss = Item.Eiweiss;
                        lu.WWPoints = Item.WWPoints;
                        break;
                    case FoodType.Dinner:
                        var di = (from s in DB.Dinner where s.ID == Item.ID select s).Single();
                        di.Kal = Item.Kal;
                        di.Menge = Item.Menge;
                        di.Kh = Item.Kh;
                        di.Fett = Item.Fett;
                        di.Eiweiss = Item.Eiweiss;
                        di.WWPoints = Item.WWPoints;
                        break;
                    case FoodType.Else:
                        var el = (from s in DB.Else where s.ID == Item.ID select s).Single();
                        el.Kal = Item.Kal;
                        el.Menge = Item.Menge;
                        el.Kh = Item.Kh;
                        el.Fett = Item.Fett;
                        el.Eiweiss = Item.Eiweiss;
                        el.WWPoints = Item.WWPoints;
                        break;
                    default:
                        break;
                }
                submitToDB();
                return true;
            }
            catch (SystemException ex)
            {
                logger.Debug(ex.Message);
                LastError = ex.Message;
                return false;
            }



        }

        public bool DeleteItem(FoodType Ftype, FoodItem Item)
        {
            try
            {
                switch (Ftype)
                {
                    case FoodType.Breakfast:
                        // As in UpdateItem, a missing ID makes Single throw and the method return
                        // false.
                        var br = (from s in DB.Breakfast where s.ID == Item.ID select s).Single();
                        DB.Breakfast.DeleteOnSubmit(br);
                        break;
                    case FoodType.Lunch:
                        var lu = (from s in DB.Lunch where s.ID == Item.ID select s).Single();
                        DB.Lunch.DeleteOnSubmit(lu);
                        break;
                    case FoodType.Dinner:
                        var di = (from s in DB.Dinner where s.ID == Item.ID select s).Single();
                        DB.Dinner.DeleteOnSubmit(di);
                        break;
                    case FoodType.Else:
                        var el = (from s in DB.Else where s.ID == Item.ID select s).Single();
                        DB.Else.DeleteOnSubmit(el);
                        break;
                    default:
                        break;
                }
                submitToDB();
                return true;
            }
            catch (SystemException ex)
            {
                logger.Debug(ex.Message);
                LastError = ex.Message;
                return false;
            }
        }
        #endregion

        public ObservableCollection<MonthItem> GetMonths()
        {
            // Days come sorted by date, and grouping keeps that order, so First and Last are the
            // earliest and latest weights of a month; 80.0 then 78.5 gives a Diff of -1.5.
            var _list = this._GetMonths()
                .GroupBy(s => s.Timekey.ToString("MMM yyyy"))
                .Select(sg => new MonthItem()
                    {
                        Month = sg.Key,
                        First = sg.Select(s => s.Weight).First(),
                        Last = sg.Select(s => s.Weight).Last(),
                        Diff = sg.Select(s => s.Weight).Last() - sg.Select(s => s.Weight).First()
                    }).ToObservableCollection();
            return _list;
        }

        public ObservableCollection<MonthItem> GetYears()
        {
            // Same calculation as GetMonths, grouped by the four-digit year.
            var _list = this._GetMonths()
                .GroupBy(s => s.Timekey.ToString("yyyy"))
                .Select(sg => new MonthItem()
                {
                    Month = sg.Key,
                    First = sg.Select(s => s.Weight).First(),
                    Last = sg.Select(s => s.Weight).Last(),
                    Diff = sg.Select(s => s.Weight).Last() - sg.Select(s => s.Weight).First()
                }).ToObservableCollection();
            return _list;
        }
 
        private ObservableCollection<MonthItem> _GetMonths()
        {
            // All days of the current user, oldest first, with only date and weight filled in.
            return (from s in DB.DAYS
                    where s.UserID == this.UserID
                    orderby s.Timekey
                    select new MonthItem()
                    {
                        Timekey = s.Timekey,
                        Weight = (decimal)s.Gewicht
                    }).ToObservableCollection();
        }

        public decimal GetDiff()
        {
            // Expects at least one day for the current user; with none, Min and Max have no value
            // to return.
            DateTime _min = (from s in DB.DAYS where s.UserID == this.UserID select s.Timekey).Min();
            DateTime _max = (from s in DB.DAYS where s.UserID == this.UserID select s.Timekey).Max();

            // Single expects exactly one row per user and timestamp, which AddDay enforces.
            decimal _first = (from s in DB.DAYS
                              where s.Timekey == _min && s.UserID == this.UserID
                              select s.Gewicht
                              ).Single();

            decimal _last = (from s in DB.DAYS
                             where s.Timekey == _max && s.UserID == this.UserID
                             select s.Gewicht
                              ).Single();

            // Positive means weight gained, negative weight lost; a first weight of 92.0 and last
            // of 85.5 give -6.5.
            return _last - _first;
        }

    }
}
