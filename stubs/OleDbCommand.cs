// Stand-in for System.Data.OleDb, which works on Windows only: the command keeps OLE DB's
// positional ? parameters and turns them into the named ones that Microsoft.Data.Sqlite binds.
using System.Collections.Generic;
using System.Text;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
  public enum OleDbType
  {
    Char,
    Date,
    Double,
    Numeric
  }

  public class OleDbParameter
  {
    public OleDbType OleDbType { get; set; }
    public object Value { get; set; }
  }

  public class OleDbParameterCollection : List<OleDbParameter>
  {
  }

  public class OleDbCommand : IDisposable
  {
    private readonly SqliteCommand inner;
    private readonly string commandText;

    public OleDbCommand(string inCommandText, OleDbConnection inConnection, OleDbTransaction inTransaction)
    {
      commandText = inCommandText;
      inner = inConnection.Inner.CreateCommand();
      inner.Transaction = inTransaction?.Inner;
    }

    public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

    public OleDbParameter CreateParameter()
    {
      return new OleDbParameter();
    }

    public int ExecuteNonQuery()
    {
      return Prepare().ExecuteNonQuery();
    }

    public OleDbDataReader ExecuteReader()
    {
      return new OleDbDataReader(Prepare().ExecuteReader());
    }

    /// <summary>
    /// Names each ? outside a quoted literal @p1, @p2 ... in order and binds the parameter at
    /// that position to it; a null value is bound as NULL.
    /// </summary>
    internal SqliteCommand Prepare()
    {
      StringBuilder text = new StringBuilder();
      bool quoted = false;
      int position = 0;
      foreach (char c in commandText)
      {
        if (c == '\'')
        {
          quoted = !quoted;
        }
        if (c == '?' && !quoted)
        {
          text.Append("@p").Append(++position);
        }
        else
        {
          text.Append(c);
        }
      }
      inner.CommandText = text.ToString();
      inner.Parameters.Clear();
      for (int i = 0; i < Parameters.Count; i++)
      {
        inner.Parameters.AddWithValue("@p" + (i + 1), Parameters[i].Value ?? DBNull.Value);
      }
      return inner;
    }

    public void Dispose()
    {
      inner.Dispose();
    }
  }
}
