// Stand-in for System.Data.OleDb, which works on Windows only: the reader and the adapter that
// fills a DataSet read through Microsoft.Data.Sqlite.
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
  public class OleDbDataReader : IDisposable
  {
    internal readonly SqliteDataReader Inner;

    internal OleDbDataReader(SqliteDataReader inReader)
    {
      Inner = inReader;
    }

    public bool Read()
    {
      return Inner.Read();
    }

    public decimal GetDecimal(int inOrdinal)
    {
      return Inner.GetDecimal(inOrdinal);
    }

    public void Dispose()
    {
      Inner.Dispose();
    }
  }

  public class OleDbDataAdapter
  {
    private readonly OleDbCommand selectCommand;

    public OleDbDataAdapter(OleDbCommand inSelectCommand)
    {
      selectCommand = inSelectCommand;
    }

    /// <summary>
    /// Adds one table of the command's rows to the DataSet. Columns hold the values as SQLite
    /// gives them; a repeated column name gets its position appended.
    /// </summary>
    public int Fill(DataSet inDataSet)
    {
      DataTable table = inDataSet.Tables.Add();
      using (OleDbDataReader reader = selectCommand.ExecuteReader())
      {
        for (int i = 0; i < reader.Inner.FieldCount; i++)
        {
          string name = reader.Inner.GetName(i);
          table.Columns.Add(table.Columns.Contains(name) ? name + i : name, typeof(object));
        }
        object[] values = new object[reader.Inner.FieldCount];
        while (reader.Read())
        {
          reader.Inner.GetValues(values);
          table.Rows.Add(values);
        }
      }
      return table.Rows.Count;
    }
  }
}
