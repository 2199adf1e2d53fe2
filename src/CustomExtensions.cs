using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Samples.KMoore.WPFSamples.InfoTextBox;
using MyCalManager.Data;

namespace MyCalManager
{
    public static class CustomExtensions
    {
        /// <summary>
        /// The data context over MCMDB.sdf in the program's folder, the file ImportTool writes to as
        /// well. On the first start the file does not exist yet: the database is then created from
        /// the mapping and the food table filled from Foodstuff.csv beside the program, since
        /// Window1 needs at least one food.
        /// </summary>
        public static MCMDB GetDatabaseContext()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string file = Path.Combine(folder, "MCMDB.sdf");
            bool isNew = !File.Exists(file);
            MCMDB db = new MCMDB(file);
            if (isNew)
            {
                db.CreateDatabase();
                db.Foodstuff.InsertAllOnSubmit(ReadFoodstuff(Path.Combine(folder, "Foodstuff.csv")));
                db.SubmitChanges();
            }
            return db;
        }

        /// <summary>
        /// One food a line after the header: Item;Kcal;Fat;Kh;Carbs;Category, values per 100 g with a
        /// decimal point, Carbs being the protein. IDs count from 1 in file order; the points are
        /// computed as Window1 computes them for a new food.
        /// </summary>
        private static IEnumerable<Foodstuff> ReadFoodstuff(string file)
        {
            WWPointsClass ww = new WWPointsClass();
            int id = 0;
            foreach (string line in File.ReadAllLines(file).Skip(1))
            {
                string[] f = line.Split(';');
                int kcal = int.Parse(f[1], CultureInfo.InvariantCulture);
                double fat = double.Parse(f[2], CultureInfo.InvariantCulture);
                yield return new Foodstuff
                {
                    ID = ++id,
                    Item = f[0],
                    Kcal = kcal,
                    Fat = (float)fat,
                    Kh = float.Parse(f[3], CultureInfo.InvariantCulture),
                    Carbs = float.Parse(f[4], CultureInfo.InvariantCulture),
                    Category = f[5],
                    WWPoints = ww.Calculate(kcal, fat)
                };
            }
        }

        /// <summary>
        /// The text parses as the decimal that the caller then reads with decimal.Parse.
        /// </summary>
        public static bool IsValid(this InfoTextBox box)
        {
            decimal value;
            return decimal.TryParse(box.Text, out value);
        }

        /// <summary>
        /// For a name field (isText true) any non-empty text is valid; otherwise as IsValid().
        /// </summary>
        public static bool IsValid(this InfoTextBox box, bool isText)
        {
            return isText ? box.Text.Length > 0 : box.IsValid();
        }

        public static bool IsInt(this InfoTextBox box)
        {
            int value;
            return int.TryParse(box.Text, out value);
        }

        public static bool IsFloat(this InfoTextBox box)
        {
            float value;
            return float.TryParse(box.Text, out value);
        }
    }
}
