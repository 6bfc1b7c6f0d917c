using com.telriren.modelframework.database;
using com.telriren.modelframework.example.model;
using com.telriren.modelframework.example.model.coderegen.factory;
using com.telriren.modelframework.example.model.factory;
using System;
using System.Data;
using System.Data.OleDb;

namespace com.telriren.modelframework.example.model.coderegen.factory
{

  public class CompanyDbDataSourceReGen : DbDataSource
  {
    public CompanyDbDataSourceReGen(DataObjectFactory inDataObjectFactory) : base(inDataObjectFactory)
    {
    }

    /// <summary>
    /// Reads id, name and active in that order, starting at inColumnIndex.
    /// </summary>
    protected override DataObject GetDataObjectFromResultSet(DataRow inRow, DataObject inDataObject, int inColumnIndex)
    {

      Company myCompany = null;
      if (inDataObject != null)
      {
        myCompany = (Company) inDataObject;
      }
      else
      {
        myCompany = (Company) DataObjectFactory.InstantiateDataObject();
      }
    
      // id and active have no setters, so they are written through the read-only field helper.
      if (!inRow[inColumnIndex].Equals(System.DBNull.Value))
      {
        SetReadOnlyDataObjectField(myCompany, "id", Convert.ToInt32(inRow[inColumnIndex]));
      }
    
      if (!inRow[++inColumnIndex].Equals(System.DBNull.Value))
      {
        myCompany.Name = inRow[inColumnIndex].ToString();
      }
    
      if (!inRow[++inColumnIndex].Equals(System.DBNull.Value))
      {
        SetReadOnlyDataObjectField(myCompany, "active", utils.AGBoolean.ToBoolean(inRow[inColumnIndex].ToString()));
      }
    
      myCompany.PostFindHook();
      myCompany.Dirty = false;
    
      myCompany = (Company) base.GetDataObjectFromResultSet(inRow, myCompany, ++inColumnIndex);
    
      return myCompany;
    }

    /// <summary>
    /// After an insert into COMPANY, the first column of the reader's first row is the new id.
    /// </summary>
    protected override void SetSqlServerIdentityColumnValue(DataObject inDataObject, string inSQLTableName, OleDbDataReader inDataReader)
    {

      if (inSQLTableName.ToUpper().Equals("COMPANY"))
      {

        // read the first row in the reader
        inDataReader.Read();

        SetReadOnlyDataObjectField(inDataObject, "id", (int) inDataReader.GetDecimal(0));

      }
    }

    /// <summary>
    /// The id comes from the identity column, so it is bound on update and delete only.
    /// </summary>
    protected override void OverrideBindPrimaryKeyFields(CrudAction inAction, DataObject inDataObject, string inTableName, int inColumnIndex, OleDbCommand inStatement)
    {
      if (inTableName.Equals("COMPANY") && !inAction.Equals(CrudAction.INSERT))
      {
        inStatement.Parameters.Add(inStatement.CreateParameter());
        inStatement.Parameters[inColumnIndex - 1].OleDbType = OleDbType.Numeric;
        inStatement.Parameters[inColumnIndex - 1].Value = ((Company) inDataObject).Id;
        inColumnIndex++;
      }
    }

    protected override int OverrideBindNonPrimaryKeyFields(DataObject inDataObject, string inTableName, int inColumnIndex, OleDbCommand inStatement)
    {
      if (inTableName.Equals("COMPANY"))
      {
    
        inStatement.Parameters.Add(inStatement.CreateParameter());
        inStatement.Parameters[inColumnIndex - 1].OleDbType = OleDbType.Char;
        inStatement.Parameters[inColumnIndex - 1].Value = utils.StringUtils.Replace(((Company) inDataObject).Name, "'", "'");
        inColumnIndex++;
    
        inStatement.Parameters.Add(inStatement.CreateParameter());
        inStatement.Parameters[inColumnIndex - 1].OleDbType = OleDbType.Char;
        inStatement.Parameters[inColumnIndex - 1].Value = utils.AGBoolean.FromBoolean(((Company) inDataObject).Active);
        inColumnIndex++;

      }

      return inColumnIndex;
    }

  }

}
