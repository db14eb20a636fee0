// Lets the SQLite provider that NuGet serves stand in for the SQL Server behind
// DvdConnectionString: App.config names this class as EF's codeConfigurationType. It gives EF the
// provider factory that the served SQLiteConnection does not report, and the BigCount aggregate
// that EF sends for LongCount and SQLite lacks.
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace RalleRa.Resporitory
{
    public class SQLiteConfiguration : DbConfiguration
    {
        public SQLiteConfiguration()
        {
            SetProviderFactoryResolver(new FactoryResolver());
            SQLiteFunction.RegisterFunction(typeof(BigCount));
        }

        private class FactoryResolver : IDbProviderFactoryResolver
        {
            public DbProviderFactory ResolveProviderFactory(DbConnection connection)
            {
                if (connection is SQLiteConnection)
                    return SQLiteProviderFactory.Instance;
                return DbProviderFactories.GetFactory(connection);
            }
        }

        [SQLiteFunction(Name = "BigCount", Arguments = 1, FuncType = FunctionType.Aggregate)]
        private class BigCount : SQLiteFunction
        {
            public override void Step(object[] args, int stepNumber, ref object contextData)
            {
                contextData = (long)stepNumber;
            }

            public override object Final(object contextData)
            {
                return contextData ?? 0L;
            }
        }
    }
}
