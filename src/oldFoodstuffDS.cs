/*
 * A typed DataSet with one table, kalo, whose eight columns are built in code and whose rows come
 * out as kaloRow objects with typed, read-only getters.
 */
using System.Data;

namespace MyCalManager
{
    /// <summary>
    /// The typed data set into which ImportTool loads the table kalo of an older installation's
    /// food file. Its columns are typed like Item_DB.cs's Kalo; the adapter's Fill converts the
    /// file's values to these types.
    /// </summary>
    public class oldFoodstuffDS : DataSet
    {
        public oldFoodstuffDS()
        {
            // Creating and adding the table here means kalo and its schema exist before a data
            // adapter fills the set, and Fill matches the source columns to these columns by name.
            kalo = new kaloDataTable();
            Tables.Add(kalo);
        }

        public kaloDataTable kalo { get; private set; }

        public class kaloDataTable : TypedTableBase<kaloRow>
        {
            public kaloDataTable()
            {
                TableName = "kalo";
                Columns.Add("ID", typeof(short));
                Columns.Add("Nahrungsmittel", typeof(string));
                Columns.Add("Kcal", typeof(int));
                Columns.Add("Fett", typeof(float));
                Columns.Add("Kh", typeof(float));
                Columns.Add("Eiweiß", typeof(float));
                Columns.Add("Rubrik", typeof(string));
                Columns.Add("WWPoints", typeof(double));
            }

            /// <summary>
            /// These two overrides make NewRow and Fill build kaloRow objects, so any row of this
            /// table can be cast to kaloRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new kaloRow(builder);
            }

            protected override System.Type GetRowType()
            {
                return typeof(kaloRow);
            }
        }

        public class kaloRow : DataRow
        {
            internal kaloRow(DataRowBuilder builder) : base(builder)
            {
            }

            public short ID
            {
                // ID is read as a plain short, so a row whose ID is DBNull throws
                // InvalidCastException here.
                get { return this.Field<short>("ID"); }
            }

            public string Nahrungsmittel
            {
                get { return this.Field<string>("Nahrungsmittel"); }
            }

            public int? Kcal
            {
                // The nullable getters give null where the cell holds DBNull.
                get { return this.Field<int?>("Kcal"); }
            }

            public float? Fett
            {
                get { return this.Field<float?>("Fett"); }
            }

            public float? Kh
            {
                get { return this.Field<float?>("Kh"); }
            }

            public float? Eiweiß
            {
                get { return this.Field<float?>("Eiweiß"); }
            }

            public string Rubrik
            {
                get { return this.Field<string>("Rubrik"); }
            }

            public double? WWPoints
            {
                get { return this.Field<double?>("WWPoints"); }
            }
        }
    }
}
