/*
 * Merges a hand-built DataTable, with the column names and types of the kalo table, into the typed
 * oldFoodstuffDS and reads each value back through the typed kaloRow properties, including a row
 * whose optional cells are DBNull.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace MyCalManager.Tests
{
    public class ImportTests
    {
        [Fact]
        public void OldFoodsReadBackThroughTheTypedRows()
        {
            // The table kalo as the old food file holds it.
            DataTable kalo = new DataTable("kalo");
            kalo.Columns.Add("ID", typeof(short));
            kalo.Columns.Add("Nahrungsmittel", typeof(string));
            kalo.Columns.Add("Kcal", typeof(int));
            kalo.Columns.Add("Fett", typeof(float));
            kalo.Columns.Add("Kh", typeof(float));
            kalo.Columns.Add("Eiweiß", typeof(float));
            kalo.Columns.Add("Rubrik", typeof(string));
            kalo.Columns.Add("WWPoints", typeof(double));
            kalo.Rows.Add((short)7, "Apfel", 52, 0.2f, 14f, 0.3f, "Obst", 0.89);
            kalo.Rows.Add((short)8, "Wasser", 0, DBNull.Value, DBNull.Value, DBNull.Value, "Getränke", DBNull.Value);

            oldFoodstuffDS dbset = new oldFoodstuffDS();
            // Merge matches the table by its name kalo and the columns by name, so a different
            // name would leave these rows in a separate table and dbset.kalo empty.
            dbset.Merge(kalo);

            // Rows keep the order they were added in, so rows[0] is the apple row and rows[1] the
            // water row.
            var rows = dbset.kalo.Select(ro => ro).ToList();
            Assert.Equal(2, rows.Count);
            oldFoodstuffDS.kaloRow apple = rows[0];
            Assert.Equal((short)7, apple.ID);
            Assert.Equal("Apfel", apple.Nahrungsmittel);
            Assert.Equal(52, apple.Kcal);
            Assert.Equal(0.2f, apple.Fett);
            Assert.Equal(14f, apple.Kh);
            Assert.Equal(0.3f, apple.Eiweiß);
            Assert.Equal("Obst", apple.Rubrik);
            Assert.Equal(0.89, apple.WWPoints);
            // Assert.Null can only pass if these typed properties give null for a DBNull cell
            // rather than throwing or returning a default number.
            Assert.Null(rows[1].Fett);
            Assert.Null(rows[1].WWPoints);
        }
    }
}
