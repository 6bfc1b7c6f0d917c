/*
 * Maps manager rows for an OLE DB data source, building on the employee data source. Manager
 * columns come first in a row and the employee columns follow, so one pass fills both parts of the
 * same object. Writes to the MANAGER table bind the compound key and two manager fields, and no
 * identity value is read back.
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

  public class ManagerDbDataSourceReGen : EmployeeDbDataSource
  {
    public ManagerDbDataSourceReGen(DataObjectFactory inDataObjectFactory) : base(inDataObjectFactory)
    {
    }

    /// <summary>
    /// Reads company id, id, project name and executive flag from inColumnIndex onward, then passes
    /// the next index to the employee mapping. Starting at 0, the employee columns begin at 4. That
    /// pass sets CompanyId and Id again from its own columns, runs PostFindHook again and clears
    /// Dirty again.
    /// </summary>
    protected override DataObject GetDataObjectFromResultSet(DataRow inRow, DataObject inDataObject, int inColumnIndex)
    {

      Manager myManager = null;
      if (inDataObject != null)
      {
        myManager = (Manager) inDataObject;
      }
      else
      {
        myManager = (Manager) DataObjectFactory.InstantiateDataObject();
      }
    
      if (!inRow[inColumnIndex].Equals(System.DBNull.Value))
      {
        myManager.CompanyId = Convert.ToInt32(inRow[inColumnIndex]);
      }
    
    
    
    
      if (!inRow[++inColumnIndex].Equals(System.DBNull.Value))
      {
        myManager.Id = Convert.ToInt32(inRow[inColumnIndex]);
      }
    
    
    
    
      if (!inRow[++inColumnIndex].Equals(System.DBNull.Value))
      {
        myManager.ProjectName = inRow[inColumnIndex].ToString();
      }
    
    
    
    
      if (!inRow[++inColumnIndex].Equals(System.DBNull.Value))
      {
        // The flag is parsed from the column text by AGBoolean, the same helper used to write it.
        myManager.ExecutiveMaterial = utils.AGBoolean.ToBoolean(inRow[inColumnIndex].ToString());
      }
    
      myManager.PostFindHook();
      myManager.Dirty = false;
    
      myManager = (Manager) base.GetDataObjectFromResultSet(inRow, myManager, ++inColumnIndex);
    
      return myManager;
    }

    protected override void SetSqlServerIdentityColumnValue(DataObject inDataObject, string inSQLTableName, OleDbDataReader inDataReader)
    {

    }

    /// <summary>
    /// Both key parts are bound for every action. This override does not call the employee version,
    /// so tables other than MANAGER get no key parameters from this class.
    /// </summary>
    protected override void OverrideBindPrimaryKeyFields(CrudAction inAction, DataObject inDataObject, string inTableName, int inColumnIndex, OleDbCommand inStatement)
    {
      if (inTableName.Equals("MANAGER"))
      {

        
        inStatement.Parameters.Add(inStatement.CreateParameter());
        inStatement.Parameters[inColumnIndex - 1].OleDbType = OleDbType.Numeric;
        inStatement.Parameters[inColumnIndex - 1].Value = ((Manager) inDataObject).CompanyId;
        inColumnIndex++;

        inStatement.Parameters.Add(inStatement.CreateParameter());
        inStatement.Parameters[inColumnIndex - 1].OleDbType = OleDbType.Numeric;
        inStatement.Parameters[inColumnIndex - 1].Value = ((Manager) inDataObject).Id;
        inColumnIndex++;

      }
    }

    /// <summary>
    /// Entering with 3 returns 5 for MANAGER. Any other table returns the index unchanged, without
    /// the employee fields.
    /// </summary>
    protected override int OverrideBindNonPrimaryKeyFields(DataObject inDataObject, string inTableName, int inColumnIndex, OleDbCommand inStatement)
    {
      if (inTableName.Equals("MANAGER"))
      {
    
        inStatement.Parameters.Add(inStatement.CreateParameter());
        inStatement.Parameters[inColumnIndex - 1].OleDbType = OleDbType.Char;
        inStatement.Parameters[inColumnIndex - 1].Value = utils.StringUtils.Replace(((Manager) inDataObject).ProjectName, "'", "'");
        inColumnIndex++;
    
        inStatement.Parameters.Add(inStatement.CreateParameter());
        inStatement.Parameters[inColumnIndex - 1].OleDbType = OleDbType.Char;
        inStatement.Parameters[inColumnIndex - 1].Value = utils.AGBoolean.FromBoolean(((Manager) inDataObject).ExecutiveMaterial);
        inColumnIndex++;

      }

      return inColumnIndex;
    }

  }

}
