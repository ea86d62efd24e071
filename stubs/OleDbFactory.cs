// Stand-in for the OLE DB provider factory (see OleDbConnection.cs), through which a SqlDataSource
// makes its connection, command, parameters and adapter. The configuration registers it in
// system.data/DbProviderFactories under the invariant name "OleDb".
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbFactory : DbProviderFactory
    {
        public static readonly OleDbFactory Instance = new OleDbFactory();

        public override DbConnection CreateConnection()
        {
            return new OleDbConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new OleDbCommand();
        }

        public override DbParameter CreateParameter()
        {
            return new OleDbParameter();
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new OleDbDataAdapter();
        }
    }
}
