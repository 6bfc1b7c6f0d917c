/*
 * Factory for Employee objects. It creates the EmployeeDbDataSource that runs the queries and
 * makes blank Employee instances for it to fill. It also offers a lookup by the compound key and a
 * find over all rows, both going through FactoryDataSource with a named query and a search
 * constraint list.
 */
using com.telriren.modelframework.database;
using com.telriren.modelframework.example.model;
using com.telriren.modelframework.example.model.coderegen.factory;
using com.telriren.modelframework.example.model.factory;
using System;

namespace com.telriren.modelframework.example.model.coderegen.factory
{

  public class EmployeeFactoryReGen : DataObjectFactory
  {
    public EmployeeFactoryReGen()
    {
    }

    protected override DataSource InstantiateDataSource()
    {

      return new EmployeeDbDataSource(this);
    }

    // get the factory's datasource
    protected EmployeeDbDataSource getEmployeeDataSource()
    {
      // The cast holds as long as the data source is the one created by InstantiateDataSource
      // above.
      return (EmployeeDbDataSource) FactoryDataSource;
    }

    // instantiate an employeeDataObject
    public override DataObject InstantiateDataObject()
    {

      return new Employee();
    }

    // accessors
    public override Type DataObjectClass
    {
      get { return typeof(Employee); }
    }

    /// <summary>
    /// Returns the first match of findOneSql for the given company and employee id, or null when
    /// nothing matches.
    /// </summary>
    public virtual Employee FindEmployee(int inCompanyId, int inId)
    {

      Employee myDataObject = null;
      // set up the search constraints
      SearchConstraintList myConstraintList = new SearchConstraintList();

      myConstraintList.AddConstraint("companyId", inCompanyId, "int");
      myConstraintList.AddConstraint("id", inId, "int");


      // now try to find employee
      DataObjectCollection myDataObjectCollection = FactoryDataSource.FindDataObjectCollection("findOneSql", myConstraintList);

      if (myDataObjectCollection.Count > 0)
      {
        myDataObject = (Employee) myDataObjectCollection.GetDataObjectAt(0);
      }
      return myDataObject;
    }

    public virtual DataObjectCollection FindAll()
    {
      // Runs findAllSql with an empty constraint list.
      return FactoryDataSource.FindDataObjectCollection("findAllSql", new SearchConstraintList());
    }
  }
}
