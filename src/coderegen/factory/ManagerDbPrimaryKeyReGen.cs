using com.telriren.modelframework.example.model;
using com.telriren.modelframework.example.model.coderegen.factory;
using com.telriren.modelframework.example.model.factory;
using System;
using System.Data;

namespace com.telriren.modelframework.example.model.coderegen.factory
{

  /// <summary>
  /// A compound primary key for managers: company id plus id. It prints as the two numbers joined
  /// by a bar and equals only another ManagerPrimaryKey with both parts equal.
  /// </summary>
  public class ManagerDbPrimaryKeyReGen : PrimaryKey
  {
    protected int companyId;
    protected int id;
    public ManagerDbPrimaryKeyReGen(int inCompanyId, int inId) 
    {
      CompanyId = inCompanyId;
      Id = inId;
    }

    public override string ToString()
    {
      // For company 3 and id 8 this gives 3|8.
      return CompanyId.ToString() + "|" + Id.ToString();
    }

    /// <summary>
    /// Reads the company id from inColumnIndex and the id from the next column.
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
      ManagerPrimaryKey myOtherPrimaryKey = null;
      try
      {
        myOtherPrimaryKey = (ManagerPrimaryKey) inObject;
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
