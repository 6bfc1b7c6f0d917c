/*
 * Holds the stored state of an employee record, keyed by company id together with employee id.
 * Each public setter runs the base ValidateAttribute check where a limit applies, stores the value
 * and sets Dirty. Department name and the update timestamp have no setters here.
 * ValidateEmployeeRequiredFields and Equals read the same fields that the setters maintain.
 */
using com.telriren.modelframework.database;
using com.telriren.modelframework.example.model.factory;
using System;

namespace com.telriren.modelframework.example.model.coderegen
{

  public class EmployeeReGen : DataObject
  {
    //private properties

    protected int companyId;

    protected int id;

    protected string name;

    /// <summary>
    /// Both dates start from the same literal default that the data source uses when their column
    /// is null.
    /// </summary>
    protected System.DateTime hireDate = System.DateTime.Parse("01/01/1997");
    protected System.DateTime terminationDate = System.DateTime.Parse("01/01/1997");

    protected EmployeeStatus status;

    protected double salary;

    protected string notes;

    protected int departmentId;

    protected string departmentName;

    protected int managerId;

    /// <summary>
    /// No public setter; the data source sets it through its read-only field helper when safe
    /// update is on.
    /// </summary>
    protected com.telriren.modelframework.database.UpdateTimestamp updateTimestamp;

    // end of required instance variables
    public EmployeeReGen()
    {

    }

    /// <summary>
    /// Compares every stored field except the update timestamp. Strings match when both are null or
    /// both are equal, dates match when CompareTo gives 0, and status is compared with the ==
    /// operator.
    /// </summary>
    public override bool Equals(object inObject)
    {
      bool myEqualityFlag = base.Equals(inObject);
      Employee myOtherDataObject = (Employee) inObject;
      myEqualityFlag = myOtherDataObject != null && (CompanyId == myOtherDataObject.CompanyId);
      myEqualityFlag = myEqualityFlag && (Id == myOtherDataObject.Id);
    
      myEqualityFlag = myEqualityFlag && ((Name == null && myOtherDataObject.Name == null) || (Name != null && myOtherDataObject.Name != null && Name.Equals(myOtherDataObject.Name)));
    
    
      myEqualityFlag = myEqualityFlag && (HireDate.CompareTo(myOtherDataObject.HireDate) == 0);
      myEqualityFlag = myEqualityFlag && (TerminationDate.CompareTo(myOtherDataObject.TerminationDate) == 0);
    
      myEqualityFlag = myEqualityFlag && ((Status == null && myOtherDataObject.Status == null) || (Status != null && myOtherDataObject.Status != null && Status == myOtherDataObject.Status));
    
      myEqualityFlag = myEqualityFlag && (Salary == myOtherDataObject.Salary);
    
      myEqualityFlag = myEqualityFlag && ((Notes == null && myOtherDataObject.Notes == null) || (Notes != null && myOtherDataObject.Notes != null && Notes.Equals(myOtherDataObject.Notes)));
    
      myEqualityFlag = myEqualityFlag && (DepartmentId == myOtherDataObject.DepartmentId);
    
      myEqualityFlag = myEqualityFlag && ((DepartmentName == null && myOtherDataObject.DepartmentName == null) || (DepartmentName != null && myOtherDataObject.DepartmentName != null && DepartmentName.Equals(myOtherDataObject.DepartmentName)));
    
      myEqualityFlag = myEqualityFlag && (ManagerId == myOtherDataObject.ManagerId);
      return myEqualityFlag;
    }
    ///<summary>
    /// Ensures all required fields are present and valid.
    ///</summary>
    public virtual void ValidateEmployeeRequiredFields(ValidationErrorSet inValidationErrorSet)
    {
      // Each missing required field adds its own error, so an employee with neither name nor
      // status adds two errors to the set. The set is only added to here, never cleared.
      if (name == null)
      {
        ValidationError myError = new ValidationError("EMPLOYEE.NAME.REQUIRED", "The field name is required and has a null value");
        // Uses the runtime type name, not EmployeeReGen, so an Employee instance reports Employee.
        myError.DataObjectClassName = GetType().Name;
        inValidationErrorSet.AddError(myError);
      }
      if (status == null)
      {
        ValidationError myError = new ValidationError("EMPLOYEE.STATUS.REQUIRED", "The field status is required and has a null value");
        myError.DataObjectClassName = GetType().Name;
        inValidationErrorSet.AddError(myError);
      }
    }

    //accessors
    public int CompanyId
    {
      get { return companyId; }

      set
      {

        base.ValidateAttribute("companyId", (value <= 9999999999.0D), value.ToString());
        companyId = value;
        Dirty = true;
      }

    }


    public int Id
    {
      get { return id; }

      set
      {

        base.ValidateAttribute("id", (value <= 9999999999.0D), value.ToString());
        id = value;
        Dirty = true;
      }

    }


    public string Name
    {
      get { return name; }

      set
      {

        // Null or up to 50 characters passes; 51 characters fails.
        base.ValidateAttribute("name", (value == null || value.Length <= 50), value);
        name = value;
        Dirty = true;
      }

    }

    public System.DateTime HireDate
    {
      get { return hireDate; }

      set
      {
        // Dates have no range check but still mark the object dirty.
        hireDate = value;
        Dirty = true;
      }

    }

    public System.DateTime TerminationDate
    {
      get { return terminationDate; }

      set
      {
        terminationDate = value;
        Dirty = true;
      }

    }


    public EmployeeStatus Status
    {
      get { return status; }

      set
      {
        status = value;
        Dirty = true;
      }

    }


    /// <summary>
    /// The check passes only below 150000, which is stricter than the 9.999999e+06 bound, so
    /// 149999.99 passes and 150000 fails. Negative values pass, including the -1 that the data
    /// source stores for a null salary column.
    /// </summary>
    public double Salary
    {
      get { return salary; }

      set
      {

        // WATCHOUT for problem with single point precision.  Define doubles using the "d" suffix.
        // e.g. 9.999999e+06 double vs 9.999999e+06 float
        base.ValidateAttribute("salary", (value <= 9.999999e+06D && value < 150000.0D), value.ToString());
        salary = value;
        Dirty = true;
      }

    }


    public string Notes
    {
      get { return notes; }

      set
      {

        // Null or up to 4000 characters passes.
        base.ValidateAttribute("notes", (value == null || value.Length <= 4000), value);
        notes = value;
        Dirty = true;
      }

    }


    public int DepartmentId
    {
      get { return departmentId; }

      set
      {

        base.ValidateAttribute("departmentId", (value <= 9999999999.0D), value.ToString());
        departmentId = value;
        Dirty = true;
      }

    }


    /// <summary>
    /// Read-only here; the data source sets it from the row.
    /// </summary>
    public string DepartmentName
    {
      get { return departmentName; }
    }


    public int ManagerId
    {
      get { return managerId; }

      set
      {

        base.ValidateAttribute("managerId", (value <= 9999999999.0D), value.ToString());
        managerId = value;
        Dirty = true;
      }

    }

    /// <summary>
    /// Read-only here; none of this class's setters change it.
    /// </summary>
    public override UpdateTimestamp UpdateTimestamp
    {
      get { return updateTimestamp; }
    }


    /// <summary>
    /// Built from the current CompanyId and Id on every access, so changing either one changes the
    /// key the object reports.
    /// </summary>
    public override PrimaryKey PrimaryKey
    {
      get { return new EmployeePrimaryKey(CompanyId, Id); }
    }
  }
}
