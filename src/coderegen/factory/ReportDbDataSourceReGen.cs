/*
 * Maps report rows, which carry a single integer column, for an OLE DB data source. The value goes
 * into the report's read-only dummy field before the hook runs, and the base mapping continues at
 * the next column. The write-side overrides bind nothing and read no identity.
 */
using com.telriren.modelframework.database;
using com.telriren.modelframework.example.model;
using com.telriren.modelframework.example.model.coderegen.factory;
using com.telriren.modelframework.example.model.factory;
using System;
using System.Data;
using System.Data.OleDb;

namespace com.telriren.modelframework.example.model.coderegen.factory
{

  public class ReportDbDataSourceReGen : DbDataSource
  {
    public ReportDbDataSourceReGen(DataObjectFactory inDataObjectFactory) : base(inDataObjectFactory)
    {
    }

    protected override DataObject GetDataObjectFromResultSet(DataRow inRow, DataObject inDataObject, int inColumnIndex)
    {

      Report myReport = null;
      if (inDataObject != null)
      {
        myReport = (Report) inDataObject;
      }
      else
      {
        myReport = (Report) DataObjectFactory.InstantiateDataObject();
      }
    
      // A null column leaves the dummy field unset.
      if (!inRow[inColumnIndex].Equals(System.DBNull.Value))
      {
        SetReadOnlyDataObjectField(myReport, "dummy", Convert.ToInt32(inRow[inColumnIndex]));
      }
    
    
    
      myReport.PostFindHook();
      myReport.Dirty = false;
    
      // Starting at 0, the base mapping continues at column 1.
      myReport = (Report) base.GetDataObjectFromResultSet(inRow, myReport, ++inColumnIndex);
    
      return myReport;
    }

    protected override void SetSqlServerIdentityColumnValue(DataObject inDataObject, string inSQLTableName, OleDbDataReader inDataReader)
    {

    }

    protected override void OverrideBindPrimaryKeyFields(CrudAction inAction, DataObject inDataObject, string inTableName, int inColumnIndex, OleDbCommand inStatement)
    {
    }

    /// <summary>
    /// Adds no parameters, so the index comes back as given.
    /// </summary>
    protected override int OverrideBindNonPrimaryKeyFields(DataObject inDataObject, string inTableName, int inColumnIndex, OleDbCommand inStatement)
    {
      return inColumnIndex;
    }

  }

}
