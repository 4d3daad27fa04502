// Stand-in for System.Data.SqlClient.SqlTransaction: a PostgreSQL transaction (Npgsql).
// Like SqlTransaction, Connection is null once the transaction has been committed or rolled back.
using System.Data;
using System.Data.Common;
using Npgsql;

namespace SqlServer.StandIn
{
    /// <summary>
    /// Forwards Commit, Rollback, Dispose and IsolationLevel to the Npgsql transaction. Dispose,
    /// like a Commit or Rollback that returns, makes Connection null.
    /// </summary>
    public sealed class StandInTransaction : DbTransaction
    {
        readonly StandInConnection _connection;
        bool _done;
        internal readonly NpgsqlTransaction Inner;

        internal StandInTransaction(StandInConnection connection, NpgsqlTransaction inner)
        {
            _connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection => _done ? null : _connection;

        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;

        public override void Commit()
        {
            Inner.Commit();
            _done = true;
        }

        public override void Rollback()
        {
            Inner.Rollback();
            _done = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
                _done = true;
            }
            base.Dispose(disposing);
        }
    }
}
