/*
 * Holds the stored state of a company record: an integer id, a name and an active flag, on top of
 * the DataObject base. Only the name has a setter; id and active are read-only here. The primary
 * key is built from the id each time it is asked for.
 */
using com.telriren.modelframework.database;
using com.telriren.modelframework.example.model.factory;
using System;

namespace com.telriren.modelframework.example.model.coderegen
{

  public class CompanyReGen : DataObject
  {
    //private properties

    protected int id;

    protected string name;

    protected bool active;

    // end of required instance variables
    public CompanyReGen()
    {

    }

    /// <summary>
    /// Compares id, name and active flag. Names match when both are null or both are equal strings.
    /// </summary>
    public override bool Equals(object inObject)
    {
      bool myEqualityFlag = base.Equals(inObject);
      Company myOtherDataObject = (Company) inObject;
      myEqualityFlag = myOtherDataObject != null && (Id == myOtherDataObject.Id);
    
      myEqualityFlag = myEqualityFlag && ((Name == null && myOtherDataObject.Name == null) || (Name != null && myOtherDataObject.Name != null && Name.Equals(myOtherDataObject.Name)));
    
      myEqualityFlag = myEqualityFlag && (Active == myOtherDataObject.Active);
      return myEqualityFlag;
    }
    ///<summary>
    /// Ensures all required fields are present and valid.
    ///</summary>
    public virtual void ValidateCompanyRequiredFields(ValidationErrorSet inValidationErrorSet)
    {

    }

    //accessors
    public int Id
    {
      get { return id; }
    }


    public string Name
    {
      get { return name; }

      set
      {

        // Null or any name up to 50 characters passes the check; a 51-character name fails it.
        base.ValidateAttribute("name", (value == null || value.Length <= 50), value);
        name = value;
        Dirty = true;
      }

    }

    public bool Active
    {
      get { return active; }
    }


    /// <summary>
    /// A new IntPrimaryKey is built from the current Id on every access.
    /// </summary>
    public override PrimaryKey PrimaryKey
    {
      get { return new IntPrimaryKey(Id); }
    }
  }
}
