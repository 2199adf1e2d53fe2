/*
 * Implements a WPF dialog that copies data from an older installation into the current stores,
 * either from local database files or from a SQL Server picked on the network. The constructor
 * preselects the old user .mdf and food .mdb under Program Files when both exist, and the radio
 * buttons, check boxes and file picker then edit listEntities, whose checked names fillListBox
 * shows. listEntities only drives that display; the import itself reads the two path fields, the
 * check boxes and the chosen server database. ImportBtn_Click sends user data through
 * ImportUserDB, which writes explicit IDs into a SQL Server Compact file and reseeds its identity
 * columns afterwards, and adds food rows to _UserDB's Foodstuff table, renumbering rows whose ID
 * is already taken. Server mode needs bt_DBScan_Click to have stored credentials first, and every
 * outcome is appended as a line to ResultTxt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Data.OleDb;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using MyCalManager.Data;

namespace MyCalManager
{
    /// <summary>
    /// Interaktionslogik für ImportTool.xaml
    /// </summary>
    public partial class ImportTool : Window
    {
        /// <summary>
        /// LINQ to SQL context of the current data; the food import reads its Foodstuff IDs to
        /// decide renumbering, queues new rows on it and submits them.
        /// </summary>
        private MCMDB _UserDB;

        /// <summary>
        /// Starts false and turns true only when at least one food row was queued and submitted; it
        /// stays false when every source row was already present.
        /// </summary>
        public Boolean foodDBChanged { get; set; }

        /// <summary>
        /// Turns true once ImportUserDB returns, in file or server mode, whatever number of users
        /// was copied; if ImportUserDB throws, this assignment is not reached.
        /// </summary>
        public Boolean userDBChanged { get; set; }

        /// <summary>
        /// bt_DBScan_Click sets this without a catalog, and the server import rebuilds it with
        /// Initial Catalog before use.
        /// </summary>
        String dbConnectionString = null;
        /// <summary>
        /// Stored from the login dialog in bt_DBScan_Click and reused by the server import; until a
        /// login has been confirmed they are null, which string concatenation turns into empty User
        /// ID and Password values.
        /// </summary>
        String username = null;
        String password = null;
        /// <summary>
        /// Opened only long enough to read the database list in bt_DBScan_Click.
        /// </summary>
        SqlConnection dbConnection = null;

        /// <summary>
        /// Kept as a field so the finally block of the file food import can close it even when a
        /// later step throws.
        /// </summary>
        OleDbConnection con = null;

        /// <summary>
        /// Default path of the old user database; bt_FileLoad_Click overwrites it with a chosen
        /// .mdf, and the file-mode user import attaches whatever path it holds at click time.
        /// </summary>
        String OldMyCalManagerDB = null;
        /// <summary>
        /// Default path of the old Access food database; bt_FileLoad_Click overwrites it with a
        /// chosen .mdb, and the file-mode food import opens it through Jet.
        /// </summary>
        String OldFoodStuffDB = null;

        /// <summary>
        /// Candidate files for the list box; only entries with isChecked set are shown there.
        /// </summary>
        List<Database> listEntities = new List<Database>();

        /// <summary>
        /// Receives the target context, looks for the old installation under Program Files and
        /// seeds listEntities with its two files when both are found.
        /// </summary>
        public ImportTool(MCMDB UserDB)
        {
            // Must run first: the code below touches controls such as listBox_File, which exist
            // only after this call.
            InitializeComponent();

            _UserDB = UserDB;

            foodDBChanged = false;
            userDBChanged = false;

            // SpecialFolder.ProgramFiles points to the Program Files (x86) folder when the process
            // runs as 32-bit on 64-bit Windows, so the lookup follows the process bitness.
            OldMyCalManagerDB = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + "\\MyCalManager\\userDB.mdf";
            FileInfo fiUser = new FileInfo(OldMyCalManagerDB);

            OldFoodStuffDB = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + "\\MyCalManager\\ItemDB.mdb";
            FileInfo fiFood = new FileInfo(OldFoodStuffDB);

            // Both files must exist; if either is missing, no default entry is added at all.
            if (fiUser.Exists && fiFood.Exists)
            {
                //Default
                Database db = new Database();
                db.Name = OldMyCalManagerDB;
                // The user database starts checked and the food database unchecked, the same
                // states rbFile_Checked sets on the two check boxes.
                db.isChecked = true;
                listEntities.Add(db);

                db = new Database();
                db.Name = OldFoodStuffDB;
                db.isChecked = false;
                listEntities.Add(db);
            }
            else
            {
                // Shown as a plain list item in place of file names.
                listBox_File.Items.Add("Old Version of MyCalManager seems not to be Installed!");
            }

            fillListBox();
        }

        /// <summary>
        /// Rebuilds the list box from listEntities, listing the Name of each checked entry in list
        /// order.
        /// </summary>
        private void fillListBox()
        {
            // Returning on an empty list leaves the box untouched, so the notice added in the
            // constructor is not wiped out.
            if (listEntities.Count == 0) return;

            listBox_File.Items.Clear();

            foreach (Database db in listEntities)
            {
                if (db.isChecked)
                {
                    listBox_File.Items.Add(db.Name);
                }
            }
        }

        private void OkBtn_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window opened with ShowDialog closes it and hands the
            // value back to the caller.
            this.DialogResult = true;
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        /// <summary>
        /// Copies every user with its days and meal rows from the old database into MCMDB.sdf,
        /// keeping their original IDs. Rows are written parent first: a user, then each of its
        /// days, then that day's Breakfast, Lunch, Dinner and Else rows, one INSERT each, and the
        /// identity seeds are moved past the imported IDs at the end.
        /// </summary>
        private void ImportUserDB(String connectionString)
        {
            // The target is the SQL Server Compact file MCMDB.sdf in the application base
            // directory, reached through SqlCe commands and not through _UserDB.
            string MCMDBpath = "Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "\\MCMDB.sdf;Persist Security Info=False;";

            // An identity column rejects explicit values unless IDENTITY_INSERT is on for that
            // table, so each INSERT below is wrapped in an ON and an OFF statement.
            String setIdentityTrue = "SET IDENTITY_INSERT [User] ON";
            String setIdentityFalse = "SET IDENTITY_INSERT [User] OFF";
            System.Data.SqlServerCe.SqlCeConnection ceconnection = new System.Data.SqlServerCe.SqlCeConnection(MCMDBpath);
            StringBuilder sb = new StringBuilder();

            // The source context takes the connection string as given: a SQLEXPRESS user instance
            // attaching the .mdf in file mode, or a server catalog named userDB in server mode.
            OldDB.OldUserDB db = new OldDB.OldUserDB(connectionString);

            // Deferred query: the loop runs it once, and the Count in the closing message runs it
            // again against the source.
            var query = from ro in db.User select ro;

            // Every statement up to the reseeding runs on this one connection, each on its own; if
            // one throws, the rows written before it stay in the file.
            ceconnection.Open();

            foreach (OldDB.User user in query)
            {
                // Without a column list the values fill the columns in their declared order, so
                // the parameter order has to match the column order of [User] in MCMDB.sdf.
                String query2 = "INSERT INTO [User] VALUES (@p1, @p2, @p3, @p4)";
                System.Data.SqlServerCe.SqlCeCommand myCeCommand = new System.Data.SqlServerCe.SqlCeCommand(setIdentityTrue, ceconnection);
                myCeCommand.ExecuteNonQuery();
                myCeCommand = new System.Data.SqlServerCe.SqlCeCommand(query2, ceconnection);
                myCeCommand.Parameters.AddWithValue("@p1", user.ID);
                // Null text fields are written as empty strings.
                myCeCommand.Parameters.AddWithValue("@p2", user.UserName ?? String.Empty);
                myCeCommand.Parameters.AddWithValue("@p3", user.Name ?? String.Empty);
                myCeCommand.Parameters.AddWithValue("@p4", user.Vorname ?? String.Empty);
                myCeCommand.ExecuteNonQuery();
                myCeCommand = new System.Data.SqlServerCe.SqlCeCommand(setIdentityFalse, ceconnection);
                myCeCommand.ExecuteNonQuery();

                // Only the days reached through user.DAYS are copied here, each right after its
                // user row.
                foreach (OldDB.DAYS days in user.DAYS)
                {
                    // Reassigned before each table's insert so the ON and OFF statements name the
                    // table being written inside this loop.
                    setIdentityTrue = "SET IDENTITY_INSERT [DAYS] ON";
                    setIdentityFalse = "SET IDENTITY_INSERT [DAYS] OFF";

                    sb = new StringBuilder();
                    // Six values in column order: ID, UserID, Timekey, Gewicht, Kal, WWPoints; the
                    // two IDs go as Int, Timekey as DateTime and the rest as Decimal.
                    sb.Append("INSERT INTO [DAYS] VALUES (@p1, @p2, @p3, @p4, @p5, @p6)");

                    System.Data.SqlServerCe.SqlCeParameter pcp1 = new System.Data.SqlServerCe.SqlCeParameter("@p1", System.Data.SqlDbType.Int);
                    pcp1.Value = days.ID;

                    System.Data.SqlServerCe.SqlCeParameter pcp2 = new System.Data.SqlServerCe.SqlCeParameter("@p2", System.Data.SqlDbType.Int);
                    pcp2.Value = days.UserID;

                    System.Data.SqlServerCe.SqlCeParameter pcp3 = new System.Data.SqlServerCe.SqlCeParameter("@p3", System.Data.SqlDbType.DateTime);
                    pcp3.Value = days.Timekey;

                    System.Data.SqlServerCe.SqlCeParameter pcp4 = new System.Data.SqlServerCe.SqlCeParameter("@p4", System.Data.SqlDbType.Decimal);
                    pcp4.Value = days.Gewicht;

                    System.Data.SqlServerCe.SqlCeParameter pcp5 = new System.Data.SqlServerCe.SqlCeParameter("@p5", System.Data.SqlDbType.Decimal);
                    pcp5.Value = days.Kal;

                    System.Data.SqlServerCe.SqlCeParameter pcp6 = new System.Data.SqlServerCe.SqlCeParameter("@p6", System.Data.SqlDbType.Decimal);
                    pcp6.Value = days.WWPoints;

                    myCeCommand = new System.Data.SqlServerCe.SqlCeCommand(setIdentityTrue, ceconnection);
                    myCeCommand.ExecuteNonQuery();
                    // The parameters carry explicit SqlDbType values, so the provider does not
                    // infer types from the values as AddWithValue does for the user row.
                    myCeCommand = new System.Data.SqlServerCe.SqlCeCommand(sb.ToString(), ceconnection);

                    myCeCommand.Parameters.Add(pcp1);
                    myCeCommand.Parameters.Add(pcp2);
                    myCeCommand.Parameters.Add(pcp3);
                    myCeCommand.Parameters.Add(pcp4);
                    myCeCommand.Parameters.Add(pcp5);
                    myCeCommand.Parameters.Add(pcp6);

                    myCeCommand.ExecuteNonQuery();
                    myCeCommand = new System.Data.SqlServerCe.SqlCeCommand(setIdentityFalse, ceconnection);
                    myCeCommand.ExecuteNonQuery();

                    // Each meal table has the same nine-value shape: ID, DAYID, Item, Menge, Kal,
                    // Kh, Fett, Eiweiss, WWPoints.
                    foreach (OldDB.Breakfast breakfast in days.Breakfast)
                    {
                        setIdentityTrue = "SET IDENTITY_INSERT [Breakfast] ON";
                        setIdentityFalse = "SET IDENTITY_INSERT [Breakfast] OFF";

                        sb = new StringBuilder();
                        sb.Append("INSERT INTO [Breakfast] VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)");

                        System.Data.SqlServerCe.SqlCeParameter bp1 = new System.Data.SqlServerCe.SqlCeParameter("@p1", System.Data.SqlDbType.Int);
                        bp1.Value = breakfast.ID;

                        System.Data.SqlServerCe.SqlCeParameter bp2 = new System.Data.SqlServerCe.SqlCeParameter("@p2", System.Data.SqlDbType.Int);
                        bp2.Value = breakfast.DAYID;

                        // This overload takes the value directly and leaves its type to be
                        // inferred, unlike the other parameters of the row.
                        System.Data.SqlServerCe.SqlCeParameter bp3 = new System.Data.SqlServerCe.SqlCeParameter("@p3", breakfast.Item);

                        System.Data.SqlServerCe.SqlCeParameter bp4 = new System.Data.SqlServerCe.SqlCeParameter("@p4", System.Data.SqlDbType.Decimal);
                        bp4.Value = breakfast.Menge;

                        System.Data.SqlServerCe.SqlCeParameter bp5 = new System.Data.SqlServerCe.SqlCeParameter("@p5", System.Data.SqlDbType.Decimal);
                        bp5.Value = breakfast.Kal;

                        System.Data.SqlServerCe.SqlCeParameter bp6 = new System.Data.SqlServerCe.SqlCeParameter("@p6", System.Data.SqlDbType.Decimal);
                        bp6.Value = breakfast.Kh;

                        System.Data.SqlServerCe.SqlCeParameter bp7 = new System.Data.SqlServerCe.SqlCeParameter("@p7", System.Data.SqlDbType.Decimal);
                        bp7.Value = breakfast.Fett;

                        System.Data.SqlServerCe.SqlCeParameter bp8 = new System.Data.SqlServerCe.SqlCeParameter("@p8", System.Data.SqlDbType.Decimal);
                        bp8.Value = breakfast.Eiweiss;

                        System.Data.SqlServerCe.SqlCeParameter bp9 = new System.Data.SqlServerCe.SqlCeParameter("@p9", System.Data.SqlDbType.Decimal);
                        bp9.Value = breakfast.WWPoints;

                        myCeCommand = new System.Data.SqlServerCe.SqlCeCommand(setIdentityTrue, ceconnection);
                        myCeCommand.ExecuteNonQuery();
                        myCeCommand = new System.Data.SqlServerCe.SqlCeCommand(sb.ToString(), ceconnection);

                        myCeCommand.Parameters.Add(bp1);
                        myCeCommand.Parameters.Add(bp2);
                        myCeCommand.Parameters.Add(bp3);
                        myCeCommand.Parameters.Add(bp4);
                        myCeCommand.Parameters.Add(bp5);
                        myCeCommand.Parameters.Add(bp6);
                        myCeCommand.Parameters.Add(bp7);
                        myCeCommand.Parameters.Add(bp8);
                        myCeCommand.Parameters.Add(bp9);

                        myCeCommand.ExecuteNonQuery();
                        myCeCommand = new System.Data.SqlServerCe.SqlCeCommand(setIdentityFalse, ceconnection);
                        myCeCommand.ExecuteNonQuery();
                    }

                    // Same steps as Breakfast, for this day's Lunch rows.
                    foreach (OldDB.Lunch lunch in days.Lunch)
                    {
                        setIdentityTrue = "SET IDENTITY_INSERT [Lunch] ON";
                        setIdentityFalse = "SET IDENTITY_INSERT [Lunch] OFF";

                        sb = new StringBuilder();
                        sb.Append("INSERT INTO [lunch] VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)");

                        System.Data.SqlServerCe.SqlCeParameter lp1 = new System.Data.SqlServerCe.SqlCeParameter("@p1", System.Data.SqlDbType.Int);
                        lp1.Value = lunch.ID;

                        System.Data.SqlServerCe.SqlCeParameter lp2 = new System.Data.SqlServerCe.SqlCeParameter("@p2", System.Data.SqlDbType.Int);
                        lp2.Value = lunch.DAYID;

                        System.Data.SqlServerCe.SqlCeParameter lp3 = new System.Data.SqlServerCe.SqlCeParameter("@p3", lunch.Item);

                        System.Data.SqlServerCe.SqlCeParameter lp4 = new System.Data.SqlServerCe.SqlCeParameter("@p4", System.Data.SqlDbType.Decimal);
                        lp4.Value = lunch.Menge;

                        System.Data.SqlServerCe.SqlCeParameter lp5 = new System.Data.SqlServerCe.SqlCeParameter("@p5", System.Data.SqlDbType.Decimal);
                        lp5.Value = lunch.Kal;

                        System.Data.SqlServerCe.SqlCeParameter lp6 = new System.Data.SqlServerCe.SqlCeParameter("@p6", System.Data.SqlDbType.Decimal);
                        lp6.Value = lunch.Kh;

                        System.Data.SqlServerCe.SqlCeParameter lp7 = new System.Data.SqlServerCe.SqlCeParameter("@p7", System.Data.SqlDbType.Decimal);
                        lp7.Value = lunch.Fett;

                        System.Data.SqlServerCe.SqlCeParameter lp8 = new System.Data.SqlServerCe.SqlCeParameter("@p8", System.Data.SqlDbType.Decimal);
                        lp8.Value = lunch.Eiweiss;

                        System.Data.SqlServerCe.SqlCeParameter lp9 = new System.Data.SqlServerCe.SqlCeParameter("@p9", System.Data.SqlDbType.Decimal);
                        lp9.Value = lunch.WWPoints;

                        myCeCommand = new System.Data.SqlServerCe.SqlCeCommand(setIdentityTrue, ceconnection);
                        myCeCommand.ExecuteNonQuery();
                        myCeCommand = new System.Data.SqlServerCe.SqlCeCommand(sb.ToString(), ceconnection);

                        myCeCommand.Parameters.Add(lp1);
                        myCeCommand.Parameters.Add(lp2);
                        myCeCommand.Parameters.Add(lp3);
                        myCeCommand.Parameters.Add(lp4);
                        myCeCommand.Parameters.Add(lp5);
                        myCeCommand.Parameters.Add(lp6);
                        myCeCommand.Parameters.Add(lp7);
                        myCeCommand.Parameters.Add(lp8);
                        myCeCommand.Parameters.Add(lp9);

                        myCeCommand.ExecuteNonQuery();
                        myCeCommand = new System.Data.SqlServerCe.SqlCeCommand(setIdentityFalse, ceconnection);
                        myCeCommand.ExecuteNonQuery();
                    }

                    // Same steps as Breakfast, for this day's Dinner rows.
                    foreach (OldDB.Dinner dinner in days.Dinner)
                    {
                        setIdentityTrue = "SET IDENTITY_INSERT [Dinner] ON";
                        setIdentityFalse = "SET IDENTITY_INSERT [Dinner] OFF";

                        sb = new StringBuilder();
                        sb.Append("INSERT INTO [Dinner] VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)");

                        System.Data.SqlServerCe.SqlCeParameter dp1 = new System.Data.SqlServerCe.SqlCeParameter("@p1", System.Data.SqlDbType.Int);
                        dp1.Value = dinner.ID;

                        System.Data.SqlServerCe.SqlCeParameter dp2 = new System.Data.SqlServerCe.SqlCeParameter("@p2", System.Data.SqlDbType.Int);
                        dp2.Value = dinner.DAYID;

                        System.Data.SqlServerCe.SqlCeParameter dp3 = new System.Data.SqlServerCe.SqlCeParameter("@p3", dinner.Item);

                        System.Data.SqlServerCe.SqlCeParameter dp4 = new System.Data.SqlServerCe.SqlCeParameter("@p4", System.Data.SqlDbType.Decimal);
                        dp4.Value = dinner.Menge;

                        System.Data.SqlServerCe.SqlCeParameter dp5 = new System.Data.SqlServerCe.SqlCeParameter("@p5", System.Data.SqlDbType.Decimal);
                        dp5.Value = dinner.Kal;

                        System.Data.SqlServerCe.SqlCeParameter dp6 = new System.Data.SqlServerCe.SqlCeParameter("@p6", System.Data.SqlDbType.Decimal);
                        dp6.Value = dinner.Kh;

                        System.Data.SqlServerCe.SqlCeParameter dp7 = new System.Data.SqlServerCe.SqlCeParameter("@p7", System.Data.SqlDbType.Decimal);
                        dp7.Value = dinner.Fett;

                        System.Data.SqlServerCe.SqlCeParameter dp8 = new System.Data.SqlServerCe.SqlCeParameter("@p8", System.Data.SqlDbType.Decimal);
                        dp8.Value = dinner.Eiweiss;

                        System.Data.SqlServerCe.SqlCeParameter dp9 = new System.Data.SqlServerCe.SqlCeParameter("@p9", System.Data.SqlDbType.Decimal);
                        dp9.Value = dinner.WWPoints;

                        myCeCommand = new System.Data.SqlServerCe.SqlCeCommand(setIdentityTrue, ceconnection);
                        myCeCommand.ExecuteNonQuery();
                        myCeCommand = new System.Data.SqlServerCe.SqlCeCommand(sb.ToString(), ceconnection);

                        myCeCommand.Parameters.Add(dp1);
                        myCeCommand.Parameters.Add(dp2);
                        myCeCommand.Parameters.Add(dp3);
                        myCeCommand.Parameters.Add(dp4);
                        myCeCommand.Parameters.Add(dp5);
                        myCeCommand.Parameters.Add(dp6);
                        myCeCommand.Parameters.Add(dp7);
                        myCeCommand.Parameters.Add(dp8);
                        myCeCommand.Parameters.Add(dp9);

                        myCeCommand.ExecuteNonQuery();
                        myCeCommand = new System.Data.SqlServerCe.SqlCeCommand(setIdentityFalse, ceconnection);
                        myCeCommand.ExecuteNonQuery();
                    }

                    // Same steps as Breakfast, for this day's Else rows.
                    foreach (OldDB.Else ele in days.Else)
                    {
                        setIdentityTrue = "SET IDENTITY_INSERT [Else] ON";
                        setIdentityFalse = "SET IDENTITY_INSERT [Else] OFF";

                        sb = new StringBuilder();
                        sb.Append("INSERT INTO [Else] VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)");

                        System.Data.SqlServerCe.SqlCeParameter ep1 = new System.Data.SqlServerCe.SqlCeParameter("@p1", System.Data.SqlDbType.Int);
                        ep1.Value = ele.ID;

                        System.Data.SqlServerCe.SqlCeParameter ep2 = new System.Data.SqlServerCe.SqlCeParameter("@p2", System.Data.SqlDbType.Int);
                        ep2.Value = ele.DAYID;

                        System.Data.SqlServerCe.SqlCeParameter ep3 = new System.Data.SqlServerCe.SqlCeParameter("@p3", ele.Item);

                        System.Data.SqlServerCe.SqlCeParameter ep4 = new System.Data.SqlServerCe.SqlCeParameter("@p4", System.Data.SqlDbType.Decimal);
                        ep4.Value = ele.Menge;

                        System.Data.SqlServerCe.SqlCeParameter ep5 = new System.Data.SqlServerCe.SqlCeParameter("@p5", System.Data.SqlDbType.Decimal);
                        ep5.Value = ele.Kal;

                        System.Data.SqlServerCe.SqlCeParameter ep6 = new System.Data.SqlServerCe.SqlCeParameter("@p6", System.Data.SqlDbType.Decimal);
                        ep6.Value = ele.Kh;

                        System.Data.SqlServerCe.SqlCeParameter ep7 = new System.Data.SqlServerCe.SqlCeParameter("@p7", System.Data.SqlDbType.Decimal);
                        ep7.Value = ele.Fett;

                        System.Data.SqlServerCe.SqlCeParameter ep8 = new System.Data.SqlServerCe.SqlCeParameter("@p8", System.Data.SqlDbType.Decimal);
                        ep8.Value = ele.Eiweiss;

                        System.Data.SqlServerCe.SqlCeParameter ep9 = new System.Data.SqlServerCe.SqlCeParameter("@p9", System.Data.SqlDbType.Decimal);
                        ep9.Value = ele.WWPoints;

                        myCeCommand = new System.Data.SqlServerCe.SqlCeCommand(setIdentityTrue, ceconnection);
                        myCeCommand.ExecuteNonQuery();
                        myCeCommand = new System.Data.SqlServerCe.SqlCeCommand(sb.ToString(), ceconnection);

                        myCeCommand.Parameters.Add(ep1);
                        myCeCommand.Parameters.Add(ep2);
                        myCeCommand.Parameters.Add(ep3);
                        myCeCommand.Parameters.Add(ep4);
                        myCeCommand.Parameters.Add(ep5);
                        myCeCommand.Parameters.Add(ep6);
                        myCeCommand.Parameters.Add(ep7);
                        myCeCommand.Parameters.Add(ep8);
                        myCeCommand.Parameters.Add(ep9);

                        myCeCommand.ExecuteNonQuery();
                        myCeCommand = new System.Data.SqlServerCe.SqlCeCommand(setIdentityFalse, ceconnection);
                        myCeCommand.ExecuteNonQuery();
                    }
                }
            }

            // After explicit IDs, each identity seed is moved past the highest imported ID so
            // later auto-numbered rows don't collide. For example, a source max User ID of 41
            // gives seed 42, step 1. Max is read from the source database, not the target. A
            // source table with no rows gives seed 1.
            int maxUserID = (db.User.Select(ro => (int?)ro.ID).Max() ?? 0) + 1;
            int maxDaysID = (db.DAYS.Select(ro => (int?)ro.ID).Max() ?? 0) + 1;
            int maxBreakfastID = (db.Breakfast.Select(ro => (int?)ro.ID).Max() ?? 0) + 1;
            int maxDinnerID = (db.Dinner.Select(ro => (int?)ro.ID).Max() ?? 0) + 1;
            int maxElseID = (db.Else.Select(ro => (int?)ro.ID).Max() ?? 0) + 1;
            int maxLunchID = (db.Lunch.Select(ro => (int?)ro.ID).Max() ?? 0) + 1;

            // SQL Server Compact sets an identity's seed and step with ALTER COLUMN ... IDENTITY
            // (seed, step); the computed int is joined into the statement text.
            String reSeedUser = "ALTER TABLE [User] ALTER COLUMN id IDENTITY (" + maxUserID + ",1)";
            String reSeedDays = "ALTER TABLE [Days] ALTER COLUMN id IDENTITY (" + maxDaysID + ",1)";
            String reSeedBreakfast = "ALTER TABLE [Breakfast] ALTER COLUMN id IDENTITY (" + maxBreakfastID + ",1)";
            String reSeedDinner = "ALTER TABLE [Dinner] ALTER COLUMN id IDENTITY (" + maxDinnerID + ",1)";
            String reSeedElse = "ALTER TABLE [Else] ALTER COLUMN id IDENTITY (" + maxElseID + ",1)";
            String reSeedLunch = "ALTER TABLE [Lunch] ALTER COLUMN id IDENTITY (" + maxLunchID + ",1)";

            // Reseeding runs once, after all rows have been inserted, one table after the other.
            System.Data.SqlServerCe.SqlCeCommand myCeCommand2 = new System.Data.SqlServerCe.SqlCeCommand(reSeedUser, ceconnection);
            myCeCommand2.ExecuteNonQuery();
            myCeCommand2 = new System.Data.SqlServerCe.SqlCeCommand(reSeedDays, ceconnection);
            myCeCommand2.ExecuteNonQuery();
            myCeCommand2 = new System.Data.SqlServerCe.SqlCeCommand(reSeedBreakfast, ceconnection);
            myCeCommand2.ExecuteNonQuery();
            myCeCommand2 = new System.Data.SqlServerCe.SqlCeCommand(reSeedDinner, ceconnection);
            myCeCommand2.ExecuteNonQuery();
            myCeCommand2 = new System.Data.SqlServerCe.SqlCeCommand(reSeedElse, ceconnection);
            myCeCommand2.ExecuteNonQuery();
            myCeCommand2 = new System.Data.SqlServerCe.SqlCeCommand(reSeedLunch, ceconnection);
            myCeCommand2.ExecuteNonQuery();

            ceconnection.Close();
            // Reports the number of users in the source; reaching this line means every one of
            // them was inserted without an exception.
            addMessage("- " + query.Count().ToString() + " User(s) imported.");
        }

        /// <summary>
        /// Runs the selected imports in a fixed order: file-mode user database, file-mode food
        /// database, then the server import. The two file branches each need rbFile and their own
        /// check box, so in file mode both can run in one click.
        /// </summary>
        private void ImportBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Wait;

            //User DB
            if (cbUserDB.IsChecked.Value && rbFile.IsChecked.Value)
            {
                // Windows authentication with a user instance lets SQL Server Express attach the
                // old .mdf directly by its path.
                ImportUserDB("Data Source=.\\SQLEXPRESS;AttachDbFilename=" + OldMyCalManagerDB + ";Integrated Security=True;User Instance=True");
                userDBChanged = true;
            }

            if (cbFoodDB.IsChecked.Value && rbFile.IsChecked.Value)
            {
                // The Jet 4.0 OLE DB provider opens the Access file named by OldFoodStuffDB.
                String pathItemDB = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + OldFoodStuffDB;
                
                //Food DB
                try
                {
                    String query;
                    List<oldFoodstuffDS.kaloRow> temp;
                    List<Foodstuff> items;
                    oldFoodstuffDS dbset;

                    int counterFoodDB = 0;

                    query = "select * from kalo";
                    // The connection is closed right after Fill; the rows are then handled in
                    // memory.
                    con = new OleDbConnection(pathItemDB);
                    con.Open();
                    var adapter1 = new OleDbDataAdapter();
                    adapter1.SelectCommand = new OleDbCommand(query, con);
                    dbset = new oldFoodstuffDS();
                    // Fills the typed table kalo of oldFoodstuffDS with every row returned by the
                    // query.
                    adapter1.Fill(dbset, "kalo");
                    con.Close();

                    dbset.DataSetName = "oldFoodstuffDS";
                    // Each run writes the schema of the loaded data set to oldFoodstuffDS.xsd in
                    // the temporary folder, which is writable wherever the program runs.
                    dbset.WriteXmlSchema(Path.Combine(Path.GetTempPath(), "oldFoodstuffDS.xsd"));

                    // Materialises all kalo rows as a list for the loop and the ID calculation.
                    temp = dbset.kalo.Select(ro => ro).ToList();
                    // First ID free in both tables. Example: target max 120 and source max 95 give
                    // 121; an empty target counts as 0 through ?? and an empty source as 0 through
                    // DefaultIfEmpty, so two empty tables give 1. Starting past the source maximum
                    // means a reassigned ID never equals a source ID that is kept as it is.
                    int freeID = Math.Max(_UserDB.Foodstuff.Select(row => (int?)row.ID).Max() ?? 0, temp.Select(row => (int)row.ID).DefaultIfEmpty().Max()) + 1;
                    foreach (var ro in temp)
                    {
                        // A source row is skipped only when an existing Foodstuff row has the same
                        // ID and the same Item. A matching ID with a different name is still
                        // queued for insert, under an ID past those of both tables.
                        items = _UserDB.Foodstuff.Where(row => row.ID == ro.ID && row.Item == ro.Nahrungsmittel).ToList();
                        if (items.Count == 0)
                        {
                            Foodstuff foodstuff = new Foodstuff();

                            // Example: if ID 7 already exists in Foodstuff under another Item,
                            // this row gets freeID, say 121, and freeID moves on to 122; if ID 7
                            // is absent, the row keeps 7. Any queries the database, so rows queued
                            // earlier in this loop are not seen by it.
                            foodstuff.ID = _UserDB.Foodstuff.Any(row => row.ID == ro.ID) ? freeID++ : ro.ID;
                            foodstuff.Item = ro.Nahrungsmittel;
                            foodstuff.Carbs = ro.Eiweiß;
                            foodstuff.Category = ro.Rubrik;
                            foodstuff.Fat = ro.Fett;
                            foodstuff.Kcal = ro.Kcal;
                            foodstuff.Kh = ro.Kh;
                            foodstuff.WWPoints = ro.WWPoints;

                            // Rows are only queued here; nothing reaches the database until
                            // SubmitChanges below.
                            _UserDB.Foodstuff.InsertOnSubmit(foodstuff);

                            // Counts queued rows, the number reported once the submit succeeds.
                            counterFoodDB++;
                        }
                    }

                    // Submit the change to the database.
                    try
                    {
                        // ContinueOnConflict attempts every pending change and gathers all
                        // concurrency conflicts before throwing, so the catch can resolve them
                        // together.
                        _UserDB.SubmitChanges(System.Data.Linq.ConflictMode.ContinueOnConflict);
                    }
                    catch (System.Data.Linq.ChangeConflictException ex)
                    {
                        System.Diagnostics.Debug.WriteLine(ex.Message);
                        // Automerge database values for members that client
                        // has not modified.
                        foreach (System.Data.Linq.ObjectChangeConflict occ in _UserDB.ChangeConflicts)
                        {
                            // RefreshMode.KeepCurrentValues resolves each conflict in favour of
                            // the values held in memory, and the second SubmitChanges then writes
                            // them; if that submit throws as well, the outer catch handles it.
                            occ.Resolve(System.Data.Linq.RefreshMode.KeepCurrentValues);
                        }

                        _UserDB.SubmitChanges();
                    }

                    // The success message and the flag depend on queued rows, not on rows the
                    // database reports as changed.
                    if (counterFoodDB > 0)
                    {
                        foodDBChanged = true;
                        addMessage("- " + counterFoodDB.ToString() + " Rows in Foodstuff DB imported!");
                    }
                    else
                    {
                        addMessage("- Nothing imported in Foodstuff DB!");
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the food import ends here as a message box; the user import
                    // that ran before it in this click stays in place.
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    // Close may be called more than once, so this runs both after the normal close
                    // and after a throw before it.
                    if (con != null) con.Close();
                }
            }

            // Server mode ignores both check boxes; what is imported depends only on the database
            // chosen in cb_Database.
            if (rbServer.IsChecked.Value)
            {
                if ((String)cb_Database.SelectedValue != String.Empty && cb_Database.SelectedValue != null)
                {
                    // Upper-casing makes the match case-insensitive, so "ItemDB", "itemdb" and
                    // "ITEMDB" all take the first case.
                    switch (cb_Database.SelectedValue.ToString().ToUpper())
                    {
                        case "ITEMDB":
                            // Uses SQL Server authentication with the credentials saved by the
                            // last database scan; the catalog is written as ItemDB whatever casing
                            // was selected.
                            dbConnectionString = "Data Source=" + cb_Server.Text + ";Initial Catalog=ItemDB;";
                            dbConnectionString = dbConnectionString + " User ID=" + username + "; Password=" + password + ";";
                            // The source is read through LINQ to SQL here, not through OleDb and
                            // the typed data set as in file mode.
                            Item_DBDataContext temp_FoodDB = new Item_DBDataContext(dbConnectionString);

                            int counterFoodDB = 0;

                            var queryFoodDB = from ro in temp_FoodDB.Kalo select ro;
                            // Same free-ID rule as the file import, with ?? 0 covering an empty
                            // source table.
                            int freeID = Math.Max(_UserDB.Foodstuff.Select(row => (int?)row.ID).Max() ?? 0, temp_FoodDB.Kalo.Select(row => (int?)row.ID).Max() ?? 0) + 1;

                            foreach (var ro in queryFoodDB)
                            {
                                // Same duplicate rule as the file import: only a row with both the
                                // same ID and the same Item is skipped, and a taken ID is replaced.
                                var items = _UserDB.Foodstuff.Where(row => row.ID == ro.ID && row.Item == ro.Nahrungsmittel);
                                // Each source row costs up to two queries against the target: this
                                // count and the Any below.
                                if (items.Count() == 0)
                                {
                                    Foodstuff foodstuff = new Foodstuff();

                                    foodstuff.ID = _UserDB.Foodstuff.Any(row => row.ID == ro.ID) ? freeID++ : ro.ID;
                                    foodstuff.Item = ro.Nahrungsmittel;
                                    foodstuff.Carbs = ro.Eiweiß;
                                    foodstuff.Category = ro.Rubrik;
                                    foodstuff.Fat = ro.Fett;
                                    foodstuff.Kcal = ro.Kcal;
                                    foodstuff.Kh = ro.Kh;
                                    foodstuff.WWPoints = ro.WWPoints;

                                    _UserDB.Foodstuff.InsertOnSubmit(foodstuff);

                                    counterFoodDB++;
                                }
                            }

                            // Submit the change to the database.
                            try
                            {
                                _UserDB.SubmitChanges(System.Data.Linq.ConflictMode.ContinueOnConflict);
                            }
                            catch (System.Data.Linq.ChangeConflictException ex)
                            {
                                System.Diagnostics.Debug.WriteLine(ex.Message);
                                // Automerge database values for members that client
                                // has not modified.
                                foreach (System.Data.Linq.ObjectChangeConflict occ in _UserDB.ChangeConflicts)
                                {
                                    occ.Resolve(System.Data.Linq.RefreshMode.KeepCurrentValues);
                                }

                                _UserDB.SubmitChanges();
                            }

                            if (counterFoodDB > 0)
                            {
                                foodDBChanged = true;
                                addMessage("- " + counterFoodDB.ToString() + " Rows in Foodstuff DB imported!");
                            }
                            else
                            {
                                addMessage("- Nothing imported in Foodstuff DB!");
                            }
                            break;
                        case "USERDB":
                            // Goes through the same ImportUserDB as file mode, only with a server
                            // connection string naming the userDB catalog.
                            dbConnectionString = "Data Source=" + cb_Server.Text + ";Initial Catalog=userDB;";
                            dbConnectionString = dbConnectionString + " User ID=" + username + "; Password=" + password + ";";

                            ImportUserDB(dbConnectionString);
                            userDBChanged = true;
                            break;
                        default:
                            // Any other database name changes nothing and only adds this line to
                            // the results.
                            addMessage("- The Database Name " + (String)cb_Database.SelectedValue + " is not known!");
                            break;
                    }
                }
            }

            // Expanding reveal1 shows the messages added during this click.
            reveal1.IsExpanded = true;
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        /// <summary>
        /// Appends one line to ResultTxt; within this class messages accumulate across clicks and
        /// are never cleared.
        /// </summary>
        private void addMessage(String msg)
        {
            ResultTxt.Inlines.Add(msg + "\n");
        }

        /// <summary>
        /// Switches the dialog to file mode: server controls off, file controls on, User DB checked
        /// and Food DB unchecked.
        /// </summary>
        private void rbFile_Checked(object sender, RoutedEventArgs e)
        {
            // The guard skips the work when this handler runs before cb_Database exists, as it can
            // while InitializeComponent is still building the window.
            if (cb_Database != null)
            {
                cb_Database.IsEnabled = false;
                cb_Server.IsEnabled = false;
                bt_ServerScan.IsEnabled = false;
                bt_DBScan.IsEnabled = false;

                // Changing these boxes fires their Checked and Unchecked handlers, which flip the
                // matching entries in listEntities before fillListBox below runs.
                cbUserDB.IsChecked = true;
                cbFoodDB.IsChecked = false;
                cbUserDB.IsEnabled = true;
                cbFoodDB.IsEnabled = true;

                fillListBox();
                listBox_File.IsEnabled = true;
                bt_FileLoad.IsEnabled = true;
            }
        }

        private void rbServer_Checked(object sender, RoutedEventArgs e)
        {
            if (cb_Database != null)
            {
                cb_Database.IsEnabled = true;
                cb_Server.IsEnabled = true;
                bt_ServerScan.IsEnabled = true;
                bt_DBScan.IsEnabled = true;

                // Only the display is emptied; listEntities keeps its entries, so returning to
                // file mode shows them again.
                listBox_File.Items.Clear();
                // Unchecking runs the Unchecked handlers, which clear isChecked on the matching
                // list entries.
                cbUserDB.IsChecked = false;
                cbFoodDB.IsChecked = false;
                cbUserDB.IsEnabled = false;
                cbFoodDB.IsEnabled = false;
                listBox_File.IsEnabled = false;
                bt_FileLoad.IsEnabled = false;
            }
        }

        /// <summary>
        /// Lets the user pick one or more .mdf or .mdb files to use as import sources instead of
        /// the defaults.
        /// </summary>
        private void bt_FileLoad_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Multiselect = true;
            dlg.Filter = "SQL Server Files (*.mdf)|*.mdf|Access File (*.mdb)|*.mdb|Alle Dateien (*.*)|*.*";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // ShowDialog returns true only when the user confirms; cancelling leaves the list and
            // both paths unchanged.
            if (dlg.ShowDialog(this).Value)
            {
                // A new selection replaces the earlier list, including the default entries. An
                // .mdf file is preselected only while User DB is checked. The extension test is
                // case-sensitive, so ".MDF" is not preselected. The import reads the chosen .mdf
                // and .mdb files in place of the default ones.
                listEntities.Clear();

                String[] fileNames = dlg.FileNames;
                foreach (String fileName in fileNames)
                {
                    FileInfo fi = new FileInfo(fileName);
                    Database db = new Database();
                    db.Name = fileName;
                    if (cbUserDB.IsChecked.Value && fi.Extension == ".mdf")
                    {
                        db.isChecked = true;
                    }
                    else
                    {
                        db.isChecked = false;
                    }
                    listEntities.Add(db);
                    // Lower-casing here means ".MDF" still becomes the source path. With several
                    // .mdf files picked, the last one in FileNames wins; the same holds for .mdb.
                    if (fi.Extension.ToLower() == ".mdf") OldMyCalManagerDB = fileName;
                    if (fi.Extension.ToLower() == ".mdb") OldFoodStuffDB = fileName;
                }
                fillListBox();
            }
        }

        /// <summary>
        /// Adds the SQL Server instances found on the network to cb_Server.
        /// </summary>
        private void bt_ServerScan_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Wait;
            // Retrieve the enumerator instance and then the data.
            try
            {
                // The enumerator asks the network for SQL Server instances; the call can take
                // several seconds, which is what the wait cursor covers.
                System.Data.Sql.SqlDataSourceEnumerator instance = System.Data.Sql.SqlDataSourceEnumerator.Instance;
                System.Data.DataTable table = instance.GetDataSources();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    // Each entry is server and instance name joined by a backslash. A default
                    // instance has an empty InstanceName, so its entry is the server name alone.
                    String instanceName = table.Rows[i]["InstanceName"].ToString();
                    cb_Server.Items.Add(table.Rows[i]["ServerName"] + (instanceName.Length > 0 ? @"\" + instanceName : String.Empty));
                }
                // Selects the first entry; each click appends to the items already there.
                cb_Server.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                System.Windows.MessageBox.Show(ex.Message);
            }

            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        /// <summary>
        /// Checks the first entry whose path contains "userDB.mdf"; after Load the list may hold any
        /// files, and then none may match. This handler also runs when the XAML default IsChecked
        /// is applied, while listEntities is still empty.
        /// </summary>
        private void cbUserDB_Checked(object sender, RoutedEventArgs e)
        {
            if (listEntities.Count > 0)
            {
                Database db = listEntities.Where(db1 => db1.Name.Contains("userDB.mdf")).FirstOrDefault();
                if (db != null) db.isChecked = true;
                fillListBox();
            }
        }

        private void cbFoodDB_Checked(object sender, RoutedEventArgs e)
        {
            if (listEntities.Count > 0)
            {
                // The first entry whose path contains "ItemDB.mdb", if any. The match is
                // case-sensitive.
                Database db = listEntities.Where(db1 => db1.Name.Contains("ItemDB.mdb")).FirstOrDefault();
                if (db != null) db.isChecked = true;
                fillListBox();
            }
        }

        private void cbUserDB_Unchecked(object sender, RoutedEventArgs e)
        {
            if (listEntities.Count > 0)
            {
                // Same first-match rule as when the box is checked.
                Database db = listEntities.Where(db1 => db1.Name.Contains("userDB.mdf")).FirstOrDefault();
                if (db != null) db.isChecked = false;
                fillListBox();
            }
        }

        private void cbFoodDB_Unchecked(object sender, RoutedEventArgs e)
        {
            if (listEntities.Count > 0)
            {
                // Same first-match rule, for the food entry.
                Database db = listEntities.Where(db1 => db1.Name.Contains("ItemDB.mdb")).FirstOrDefault();
                if (db != null) db.isChecked = false;
                fillListBox();
            }
        }

        /// <summary>
        /// Asks for SQL credentials, lists the databases on the server named in cb_Server and keeps
        /// the credentials for the server import.
        /// </summary>
        private void bt_DBScan_Click(object sender, RoutedEventArgs e)
        {
            LoginDB login = new LoginDB();

            if (login.ShowDialog().Value)
            {
                try
                {
                    // Stored before connecting, so they are kept even if opening the connection
                    // below fails.
                    username = login.Username;
                    password = login.Password;

                    // No catalog is named, so the connection opens the login's default database
                    // and the schema query below lists the server's databases.
                    dbConnectionString = "Data Source=" + cb_Server.Text + ";";
                    dbConnectionString = dbConnectionString + " User ID=" + username + "; Password=" + password + ";";

                    dbConnection = new SqlConnection(dbConnectionString);
                    dbConnection.Open();

                    // GetSchema("Databases") returns one row per database on the server.
                    DataTable databases = dbConnection.GetSchema("Databases");
                    dbConnection.Close();

                    cb_Database.DataContext = databases.DefaultView;
                    // Both paths name the same column, so SelectedValue is the database name
                    // string that ImportBtn_Click switches on.
                    cb_Database.SelectedValuePath = databases.Columns["Database_Name"].ToString();
                    cb_Database.DisplayMemberPath = databases.Columns["Database_Name"].ToString();
                    cb_Database.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Reached when the login dialog closes without being confirmed.
                MessageBox.Show("Please provide username and password.", "Error");
            }
        }
    }
}
