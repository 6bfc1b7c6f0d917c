/*
 * Base class that rebuilds the test database before each test by running schema.sql followed by
 * fixed seed rows. Execute opens its own connection from the ModelPool string in
 * modelframework.json and returns ExecuteScalar's first value. SQLite hands COUNT results back as
 * long, which is why other tests compare with 0L. Parallel runs are turned off at assembly level
 * because every test class rebuilds and writes the same database.
 */
using System;
using System.IO;
using System.Text.Json;
using Microsoft.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace com.telriren.modelframework.example.model.tests
{
  /// <summary>
  /// Each test starts on the ModelPool database made afresh from schema.sql, with two companies,
  /// two departments and four employees (Bob and Dee managed by Ann, who has no MANAGER row).
  /// </summary>
  public abstract class DbTest
  {
    /// <summary>
    /// Employee IDs 1 to 4 are used across both companies, so the next inserted employee gets 5.
    /// Dee's NULL SALARY and Ann's NOTE text are what the null-salary and notes tests rely on.
    /// </summary>
    private const string Seed = @"
      INSERT INTO COMPANY (ID, NAME, ACTIVE) VALUES (1, 'Acme', 'Y'), (2, 'Globex', 'N');
      INSERT INTO DEPARTMENT (ID, NAME) VALUES (1, 'Sales'), (2, 'Research');
      INSERT INTO EMPLOYEE (COMPANY_ID, ID, NAME, HIRE_DATE, TERMINATION_DATE, STATUS, SALARY, DEPARTMENT_ID, MANAGER_ID) VALUES
        (1, 1, 'Ann', '2019-03-01 00:00:00', '2030-12-31 00:00:00', 'ACTIVE', 62000, 1, 0),
        (1, 2, 'Bob', '2021-06-15 00:00:00', NULL, 'INACTIVE', 48000, 2, 1),
        (2, 3, 'Cid', '2022-01-10 00:00:00', NULL, 'ACTIVE', 51000, 1, 0),
        (1, 4, 'Dee', '2023-05-20 00:00:00', NULL, 'ACTIVE', NULL, 2, 1);
      INSERT INTO NOTE (COMPANY_ID, ID, NOTES) VALUES (1, 1, 'Leads sales'), (1, 2, NULL), (2, 3, 'Part time'), (1, 4, 'Remote');";

    protected DbTest()
    {
      // xUnit creates a new instance for each test, so this constructor runs the schema and seed
      // again for every test.
      Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")) + Seed);
    }

    protected static object Execute(string inSql)
    {
      // The connection string is read again on every call, so Execute depends on nothing but the
      // two files copied next to the test assembly.
      string myConnectionString = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "modelframework.json")))
        .RootElement.GetProperty("pools").GetProperty("ModelPool").GetString();
      using (SqliteConnection myConnection = new SqliteConnection(myConnectionString))
      {
        myConnection.Open();
        SqliteCommand myCommand = myConnection.CreateCommand();
        myCommand.CommandText = inSql;
        // ExecuteScalar gives the first column of the first row, or null when a statement returns
        // no rows, as the schema and INSERT text does.
        return myCommand.ExecuteScalar();
      }
    }
  }
}
