/*
 * Maps employee rows between query results and Employee objects for an OLE DB data source.
 * GetDataObjectFromResultSet reads a fixed run of columns into a new or given Employee, runs its
 * PostFindHook, clears Dirty and passes the next column index to the base class. The two bind
 * methods append OleDb parameters in a fixed order, both for the EMPLOYEE table and for a NOTE
 * table that holds the employee's notes under the same company and employee ids. After an insert
 * into EMPLOYEE, the generated identity is copied into the read-only id.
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

  public class EmployeeDbDataSourceReGen : DbDataSource
  {
    public EmployeeDbDataSourceReGen(DataObjectFactory inDataObjectFactory) : base(inDataObjectFactory)
    {
    }

    /// <summary>
    /// Columns are read strictly in order starting at inColumnIndex: company id, id, name, hire
    /// date, termination date, status, salary, notes, department id, department name and manager
    /// id, then an update timestamp only when safe update is on. Starting at 0, manager id is
    /// column 10 and the timestamp is column 11, and the base class continues at 12. Without safe
    /// update the base continues at 11. Any select list must keep this column order.
    /// </summary>
    protected override DataObject GetDataObjectFromResultSet(DataRow inRow, DataObject inDataObject, int inColumnIndex)
    {

      Employee myEmployee = null;
      // A given object is filled in place, which lets a subclass pass its own instance. Otherwise
      // the factory makes a new one.
      if (inDataObject != null)
      {
        myEmployee = (Employee) inDataObject;
      }
      else
      {
        myEmployee = (Employee) DataObjectFactory.InstantiateDataObject();
      }
    
      // A null column leaves the property at its current value. Only the dates and salary below
      // get explicit defaults.
      if (!inRow[inColumnIndex].Equals(System.DBNull.Value))
      {
        myEmployee.CompanyId = Convert.ToInt32(inRow[inColumnIndex]);
      }
    
    
    
    
      if (!inRow[++inColumnIndex].Equals(System.DBNull.Value))
      {
        myEmployee.Id = Convert.ToInt32(inRow[inColumnIndex]);
      }
    
    
    
    
      if (!inRow[++inColumnIndex].Equals(System.DBNull.Value))
      {
        myEmployee.Name = inRow[inColumnIndex].ToString();
      }
    
    
    
    
      if (!inRow[++inColumnIndex].Equals(System.DBNull.Value))
      {
        myEmployee.HireDate = Convert.ToDateTime(inRow[inColumnIndex]);
      }
      else
      {
        // A null date gets the same literal default as the field initializer.
        myEmployee.HireDate = System.DateTime.Parse("01/01/1997");
      }
    
    
    
    
      if (!inRow[++inColumnIndex].Equals(System.DBNull.Value))
      {
        myEmployee.TerminationDate = Convert.ToDateTime(inRow[inColumnIndex]);
      }
      else
      {
        myEmployee.TerminationDate = System.DateTime.Parse("01/01/1997");
      }
    
    
    
    
      if (!inRow[++inColumnIndex].Equals(System.DBNull.Value))
      {
        // The status is looked up from the column text; the save path writes it back with
        // Status.ToString().
        myEmployee.Status = EmployeeStatus.GetEmployeeStatusInstance(inRow[inColumnIndex].ToString());
      }
    
    
    
    
      if (!inRow[++inColumnIndex].Equals(System.DBNull.Value))
      {
        myEmployee.Salary = Convert.ToDouble(inRow[inColumnIndex]);
      }
      else
      {
        // A null salary becomes -1, which OverrideBindNonPrimaryKeyFields turns back into a
        // database null on save.
        myEmployee.Salary = -1.0F;
      }
    
    
    
    
      if (!inRow[++inColumnIndex].Equals(System.DBNull.Value))
      {
        myEmployee.Notes = inRow[inColumnIndex].ToString();
      }
    
    
    
    
      if (!inRow[++inColumnIndex].Equals(System.DBNull.Value))
      {
        myEmployee.DepartmentId = Convert.ToInt32(inRow[inColumnIndex]);
      }
    
    
    
    
      if (!inRow[++inColumnIndex].Equals(System.DBNull.Value))
      {
        // Department name has no setter, so it is written through the read-only field helper.
        SetReadOnlyDataObjectField(myEmployee, "departmentName", inRow[inColumnIndex].ToString());
      }
    
    
    
    
      if (!inRow[++inColumnIndex].Equals(System.DBNull.Value))
      {
        myEmployee.ManagerId = Convert.ToInt32(inRow[inColumnIndex]);
      }
    
    
    
    
      // The timestamp column is in the row only when safe update is on, so the index moves past it
      // only then.
      if (UseSafeUpdate())
      {
        SetReadOnlyDataObjectField(myEmployee, "updateTimestamp", InstantiateUpdateTimestamp(inRow, ++inColumnIndex));
      }
    
      // The hook runs after every column is set because it may read them; Employee's version loads
      // the company from CompanyId. Dirty is cleared afterwards, so the values set during loading
      // don't count as edits.
      myEmployee.PostFindHook();
      myEmployee.Dirty = false;
    
      // The index passed on is one past the last column read here.
      myEmployee = (Employee) base.GetDataObjectFromResultSet(inRow, myEmployee, ++inColumnIndex);
    
      return myEmployee;
    }

    protected override void SetSqlServerIdentityColumnValue(DataObject inDataObject, string inSQLTableName, OleDbDataReader inDataReader)
    {

      // The table name is compared case-insensitively here but exactly in the bind methods.
      if (inSQLTableName.ToUpper().Equals("EMPLOYEE"))
      {

        // read the first row in the reader
        inDataReader.Read();

        // Takes the identity from column 0 of the first reader row and casts the decimal to int.
        SetReadOnlyDataObjectField(inDataObject, "id", (int) inDataReader.GetDecimal(0));

      }
    }

    /// <summary>
    /// Each parameter is appended, and index inColumnIndex - 1 addresses the one just added, so the
    /// command must already hold inColumnIndex - 1 parameters. For example, entering with 1 on an
    /// empty command fills parameter 0 and then 1.
    /// </summary>
    protected override void OverrideBindPrimaryKeyFields(CrudAction inAction, DataObject inDataObject, string inTableName, int inColumnIndex, OleDbCommand inStatement)
    {
      if (inTableName.Equals("EMPLOYEE"))
      {

        
        inStatement.Parameters.Add(inStatement.CreateParameter());
        inStatement.Parameters[inColumnIndex - 1].OleDbType = OleDbType.Numeric;
        inStatement.Parameters[inColumnIndex - 1].Value = ((Employee) inDataObject).CompanyId;
        inColumnIndex++;

        // On INSERT the employee id is left out and read back from the identity after the insert.
        // Every other action binds both key parts.
        if (!inAction.Equals(CrudAction.INSERT))
        {
          inStatement.Parameters.Add(inStatement.CreateParameter());
          inStatement.Parameters[inColumnIndex - 1].OleDbType = OleDbType.Numeric;
          inStatement.Parameters[inColumnIndex - 1].Value = ((Employee) inDataObject).Id;
          inColumnIndex++;

        }

      }
      else if (inTableName.Equals("NOTE"))
      {
        // Note rows bind both key parts for every action, including insert.
        inStatement.Parameters.Add(inStatement.CreateParameter());
        inStatement.Parameters[inColumnIndex - 1].OleDbType = OleDbType.Numeric;
        inStatement.Parameters[inColumnIndex - 1].Value = ((Employee) inDataObject).CompanyId;
        inColumnIndex++;

        inStatement.Parameters.Add(inStatement.CreateParameter());
        inStatement.Parameters[inColumnIndex - 1].OleDbType = OleDbType.Numeric;
        inStatement.Parameters[inColumnIndex - 1].Value = ((Employee) inDataObject).Id;
        inColumnIndex++;

      }
    }

    /// <summary>
    /// Returns the index after the last parameter added. EMPLOYEE adds seven values, so entering
    /// with 3 returns 10. NOTE adds one, so 3 returns 4. Any other table returns the index
    /// unchanged.
    /// </summary>
    protected override int OverrideBindNonPrimaryKeyFields(DataObject inDataObject, string inTableName, int inColumnIndex, OleDbCommand inStatement)
    {
      // Department name and notes are not among the EMPLOYEE values; notes are bound only for the
      // NOTE table.
      if (inTableName.Equals("EMPLOYEE"))
      {
    
        inStatement.Parameters.Add(inStatement.CreateParameter());
        inStatement.Parameters[inColumnIndex - 1].OleDbType = OleDbType.Char;
        inStatement.Parameters[inColumnIndex - 1].Value = utils.StringUtils.Replace(((Employee) inDataObject).Name, "'", "'");
        inColumnIndex++;
    
    
    
        inStatement.Parameters.Add(inStatement.CreateParameter());
        inStatement.Parameters[inColumnIndex - 1].OleDbType = OleDbType.Date;
        inStatement.Parameters[inColumnIndex - 1].Value = ((Employee) inDataObject).HireDate;
        inColumnIndex++;
    
        inStatement.Parameters.Add(inStatement.CreateParameter());
        inStatement.Parameters[inColumnIndex - 1].OleDbType = OleDbType.Date;
        inStatement.Parameters[inColumnIndex - 1].Value = ((Employee) inDataObject).TerminationDate;
        inColumnIndex++;
    
        inStatement.Parameters.Add(inStatement.CreateParameter());
        inStatement.Parameters[inColumnIndex - 1].OleDbType = OleDbType.Char;
        inStatement.Parameters[inColumnIndex - 1].Value = ((Employee) inDataObject).Status.ToString();
        inColumnIndex++;
    
        inStatement.Parameters.Add(inStatement.CreateParameter());
        inStatement.Parameters[inColumnIndex - 1].OleDbType = OleDbType.Double;
        // A salary of exactly -1 is bound as a database null, matching how a null column is read.
        if (((Employee) inDataObject).Salary == -1.0F)
        {
          inStatement.Parameters[inColumnIndex - 1].Value = System.DBNull.Value;
        }
        else
        {
          inStatement.Parameters[inColumnIndex - 1].Value = ((Employee) inDataObject).Salary;
        }
        inColumnIndex++;

    
        inStatement.Parameters.Add(inStatement.CreateParameter());
        inStatement.Parameters[inColumnIndex - 1].OleDbType = OleDbType.Numeric;
        inStatement.Parameters[inColumnIndex - 1].Value = ((Employee) inDataObject).DepartmentId;
        inColumnIndex++;
    
        inStatement.Parameters.Add(inStatement.CreateParameter());
        inStatement.Parameters[inColumnIndex - 1].OleDbType = OleDbType.Numeric;
        inStatement.Parameters[inColumnIndex - 1].Value = ((Employee) inDataObject).ManagerId;
        inColumnIndex++;

      }
      else if (inTableName.Equals("NOTE"))
      {
        inStatement.Parameters.Add(inStatement.CreateParameter());
        inStatement.Parameters[inColumnIndex - 1].OleDbType = OleDbType.Char;
        inStatement.Parameters[inColumnIndex - 1].Value = utils.StringUtils.Replace(((Employee) inDataObject).Notes, "'", "'");
        inColumnIndex++;
      }

      return inColumnIndex;
    }

  }

}
