/*
 * A compound primary key for employees, made of a company id and an employee id. It can be built
 * from the two values or read from two consecutive row columns. It prints as the two numbers
 * joined by a bar and equals only another EmployeePrimaryKey with both parts equal.
 */
using com.telriren.modelframework.example.model;
using com.telriren.modelframework.example.model.coderegen.factory;
using com.telriren.modelframework.example.model.factory;
using System;
using System.Data;

namespace com.telriren.modelframework.example.model.coderegen.factory
{

  public class EmployeeDbPrimaryKeyReGen : PrimaryKey
  {
    protected int companyId;
    protected int id;
    public EmployeeDbPrimaryKeyReGen(int inCompanyId, int inId) 
    {
      CompanyId = inCompanyId;
      Id = inId;
    }

    public override string ToString()
    {
      // For company 7 and id 42 this gives 7|42.
      return CompanyId.ToString() + "|" + Id.ToString();
    }

    /// <summary>
    /// Reads the company id from inColumnIndex and the id from the column after it.
    /// </summary>
    public override void GetFromResultSet(DataRow inRow, int inColumnIndex)
    {
      CompanyId = Convert.ToInt32(inRow[inColumnIndex++]);
      Id = Convert.ToInt32(inRow[inColumnIndex++]);
    }

    /// <summary>
    /// A null argument casts without error and gives false. An object of another type makes the
    /// cast throw, and that is rethrown as MLFRuntimeException naming both types.
    /// </summary>
    public override bool Equals(object inObject)
    {
      bool myEqualityFlag = base.Equals(inObject);
      EmployeePrimaryKey myOtherPrimaryKey = null;
      try
      {
        myOtherPrimaryKey = (EmployeePrimaryKey) inObject;
      }
      catch (System.Exception)
      {
        throw new MLFRuntimeException(GetType(), "Equals", "The types of the PrimaryKey being compared are not the same. PrimaryKey 1: " + GetType() + "\nPrimaryKey 2: " + inObject.GetType());
      }
      myEqualityFlag = myOtherPrimaryKey != null && (CompanyId == myOtherPrimaryKey.CompanyId);
      myEqualityFlag = myEqualityFlag && (Id == myOtherPrimaryKey.Id);
      return myEqualityFlag;
    }

    public int CompanyId
    {
      get { return companyId; }
      set { companyId = value; }

    }

    public int Id
    {
      get { return id; }
      set { id = value; }

    }

  }
}
