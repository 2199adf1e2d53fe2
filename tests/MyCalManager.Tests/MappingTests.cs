/*
 * Builds the LINQ to SQL attribute mapping of each data context and checks two things: that every
 * association names key members on both sides, and that the MCMDB row types list their plain
 * columns in the order the import's positional inserts expect.
 */
using System;
using System.Data.Linq.Mapping;
using System.Linq;
using MyCalManager.Data;
using Xunit;

namespace MyCalManager.Tests
{
    public class MappingTests
    {
        [Theory]
        [InlineData(typeof(MCMDB))]
        [InlineData(typeof(OldDB.OldUserDB))]
        [InlineData(typeof(Item_DBDataContext))]
        public void EveryAssociationOfTheContextFindsItsKeys(Type context)
        {
            // The model is read from the mapping attributes on the context type and its row types,
            // so no connection is needed.
            MetaModel model = new AttributeMappingSource().GetModel(context);

            foreach (MetaTable table in model.GetTables())
            {
                foreach (MetaAssociation association in table.RowType.Associations)
                {
                    // Both sides must resolve to at least one member, or the association would
                    // have nothing to join on.
                    Assert.NotEmpty(association.ThisKey);
                    Assert.NotEmpty(association.OtherKey);
                }
            }
        }

        /// <summary>
        /// ImportTool inserts into these tables by position, without a column list.
        /// </summary>
        [Theory]
        [InlineData(typeof(User), "ID UserName Name Vorname")]
        [InlineData(typeof(DAYS), "ID UserID Timekey Gewicht Kal WWPoints")]
        [InlineData(typeof(Breakfast), "ID DAYID Item Menge Kal Kh Fett Eiweiss WWPoints")]
        [InlineData(typeof(Lunch), "ID DAYID Item Menge Kal Kh Fett Eiweiss WWPoints")]
        [InlineData(typeof(Dinner), "ID DAYID Item Menge Kal Kh Fett Eiweiss WWPoints")]
        [InlineData(typeof(Else), "ID DAYID Item Menge Kal Kh Fett Eiweiss WWPoints")]
        public void ColumnsStandInTheOrderOfTheImportsInserts(Type row, string columns)
        {
            MetaModel model = new AttributeMappingSource().GetModel(typeof(MCMDB));

            MetaType type = model.GetTable(row).RowType;

            // Associations are persistent members too, so they are filtered out; the mapped column
            // names are joined with spaces, giving for User the string ID UserName Name Vorname.
            Assert.Equal(columns, string.Join(" ", type.PersistentDataMembers.Where(m => !m.IsAssociation).Select(m => m.MappedName)));
        }
    }
}
