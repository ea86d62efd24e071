// Stand-in for the OLE DB command (see OleDbConnection.cs): it runs its text on the connection's
// MariaDB session, binding its parameters by position to the "?" marks.
using System.Data.Common;
using MySqlConnector;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText)
        {
            CommandText = cmdText;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get; set; }

        public new OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (OleDbConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameters; }
        }

        /// <summary>
        /// The transaction is stored but never handed to the MariaDB command, unlike OleDbCommand,
        /// which runs inside its transaction.
        /// </summary>
        protected override DbTransaction DbTransaction { get; set; }

        /// <summary>
        /// The body is empty here, while OleDbCommand's Cancel tries to stop a running command;
        /// Prepare below does nothing either.
        /// </summary>
        public override void Cancel()
        {
        }

        public override int ExecuteNonQuery()
        {
            return ToMySql().ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return ToMySql().ExecuteScalar();
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ToMySql().ExecuteReader(behavior);
        }

        private MySqlCommand ToMySql()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            }
            MySqlCommand cmd = new MySqlCommand(CommandText, Connection.Inner);
            cmd.CommandTimeout = CommandTimeout;
            foreach (OleDbParameter parameter in parameters)
            {
                cmd.Parameters.Add(new MySqlParameter { Value = parameter.Value ?? DBNull.Value });
            }
            return cmd;
        }
    }
}
