/*
 * The employee data source used by EmployeeFactory, set to the connection pool named ModelPool,
 * with pass-through hooks.
 */
using com.telriren.modelframework.database;
using System.Data.OleDb;

namespace com.telriren.modelframework.example.model.factory
{
  using com.telriren.modelframework.example.model.coderegen.factory;
  public class EmployeeDbDataSource : EmployeeDbDataSourceReGen
  {
    public EmployeeDbDataSource(DataObjectFactory inDataObjectFactory) : base(inDataObjectFactory)
    {
      DefaultPoolName = ("ModelPool");
    }

    /// <summary>
    /// Assigns no key before insert; the id comes from SetSqlServerIdentityColumnValue in the base
    /// class.
    /// </summary>
    protected override void OverrideSetPrimaryKey(DataObject inDataObject, OleDbConnection inConnection, OleDbTransaction inTransaction)
    {

    }

    /// <summary>
    /// Each pre-operation hook here returns true, so inserts, updates, deletes and full deletes
    /// always go ahead.
    /// </summary>
    public override bool PreInsertHook(DataObject inDataObject, OleDbConnection inConnection, OleDbTransaction inTransaction)
    {
      return true;
    }

    public override bool PreUpdateHook(DataObject inDataObject, OleDbConnection inConnection, OleDbTransaction inTransaction)
    {
      return true;
    }

    public override bool PreDeleteHook(DataObject inDataObject, OleDbConnection inConnection, OleDbTransaction inTransaction)
    {
      return true;
    }

    public override bool PreDeleteFullHook(DataObject inDataObject, OleDbConnection inConnection, OleDbTransaction inTransaction)
    {
      return true;
    }
  }
}
