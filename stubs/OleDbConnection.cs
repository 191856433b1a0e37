// Stand-in for the Microsoft Access database that the program reaches through OLE DB:
// neither OLE DB nor Access can be had under Mono, so every call goes to PostgreSQL through Npgsql.
using System.Data;
using System.Data.Common;
using Npgsql;

namespace System.Data.OleDb
{
    public class OleDbConnection : DbConnection
    {
        readonly NpgsqlConnection conn;
        public OleDbConnection(string connectionString) { conn = new NpgsqlConnection(connectionString); }
        public override string ConnectionString { get { return conn.ConnectionString; } set { conn.ConnectionString = value; } }
        public override string Database { get { return conn.Database; } }
        public override string DataSource { get { return conn.DataSource; } }
        public override string ServerVersion { get { return conn.ServerVersion; } }
        public override ConnectionState State { get { return conn.State; } }
        public override void ChangeDatabase(string databaseName) { conn.ChangeDatabase(databaseName); }
        public override void Open() { conn.Open(); }
        public override void Close() { conn.Close(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return conn.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return conn.CreateCommand(); }
    }
}
