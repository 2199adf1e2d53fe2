/*
 * A LINQ to SQL data context that maps its entity classes through their mapping attributes and
 * exposes one queryable table property for each of the seven entity types. The two constructors
 * that take only a connection share one static attribute-based mapping source. The other two
 * constructors use whatever mapping source the caller passes in. Each table property asks the
 * context for its table on every read.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using MyCalManager.Data;
using System.Linq.Expressions;
using MyCalManager.Helper;

namespace MyCalManager.Data
{
    public class MCMDB : DataContext
    {
        /// <summary>
        /// Built once per application domain and reused by every context created through the
        /// single-argument constructors.
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();

        public MCMDB(string connection)
            : base(connection, mappingSource)
        {
        }
        public MCMDB(IDbConnection connection)
            : base(connection, mappingSource)
        {
        }
        /// <summary>
        /// This parameter hides the static field, so the caller's mapping source is the one used.
        /// </summary>
        public MCMDB(string connection, MappingSource mappingSource)
            : base(connection, mappingSource)
        {
        }
        public MCMDB(IDbConnection connection, MappingSource mappingSource)
            : base(connection, mappingSource)
        {
        }
        /// <summary>
        /// GetTable returns the context's table for the entity type, so queries and inserts go
        /// through this context's connection and change tracking.
        /// </summary>
        public Table<Breakfast> Breakfast
        {
            get
            {
                return this.GetTable<Breakfast>();
            }
        }

        public Table<DAYS> DAYS
        {
            get
            {
                return this.GetTable<DAYS>();
            }
        }

        public Table<Dinner> Dinner
        {
            get
            {
                return this.GetTable<Dinner>();
            }
        }

        public Table<Else> Else
        {
            get
            {
                return this.GetTable<Else>();
            }
        }

        public Table<Foodstuff> Foodstuff
        {
            get
            {
                return this.GetTable<Foodstuff>();
            }
        }

        public Table<Lunch> Lunch
        {
            get
            {
                return this.GetTable<Lunch>();
            }
        }

        public Table<User> User
        {
            get
            {
                return this.GetTable<User>();
            }
        }
    }

}
