// Stand-in for System.Data.OleDb, which works on Windows only: the connection and transaction hand
// their work on to Microsoft.Data.Sqlite. The connection string is an SQLite one; a transaction
// disposed before Commit rolls back.
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
  public class OleDbConnection : IDisposable
  {
    internal readonly SqliteConnection Inner;

    public OleDbConnection(string inConnectionString)
    {
      Inner = new SqliteConnection(inConnectionString);
    }

    public void Open()
    {
      Inner.Open();
    }

    public OleDbTransaction BeginTransaction()
    {
      return new OleDbTransaction(Inner.BeginTransaction());
    }

    public void Dispose()
    {
      Inner.Dispose();
    }
  }

  public class OleDbTransaction : IDisposable
  {
    internal readonly SqliteTransaction Inner;

    internal OleDbTransaction(SqliteTransaction inTransaction)
    {
      Inner = inTransaction;
    }

    public void Commit()
    {
      Inner.Commit();
    }

    public void Dispose()
    {
      Inner.Dispose();
    }
  }
}
