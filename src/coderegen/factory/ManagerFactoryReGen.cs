/*
 * Manager variant of the employee factory. It overrides the data source and object creation of
 * EmployeeFactory so that ManagerDbDataSource and Manager instances are used. It adds a lookup by
 * the compound key and a find over all rows.
 */
using com.telriren.modelframework.database;
using com.telriren.modelframework.example.model;
using com.telriren.modelframework.example.model.coderegen.factory;
using com.telriren.modelframework.example.model.factory;
using System;

namespace com.telriren.modelframework.example.model.coderegen.factory
{

  public class ManagerFactoryReGen : EmployeeFactory
  {
    public ManagerFactoryReGen()
    {
    }

    protected override DataSource InstantiateDataSource()
    {

      return new ManagerDbDataSource(this);
    }

    // get the factory's datasource
    protected ManagerDbDataSource getManagerDataSource()
    {
      // The cast holds as long as the data source is the one created by InstantiateDataSource
      // above.
      return (ManagerDbDataSource) FactoryDataSource;
    }

    // instantiate an DataObject
    public override DataObject InstantiateDataObject()
    {

      return new Manager();
    }

    // accessors
    public override Type DataObjectClass
    {
      get { return typeof(Manager); }
    }

    /// <summary>
    /// Returns the first match of findOneSql for the company and id, or null when nothing matches.
    /// </summary>
    public virtual Manager FindManager(int inCompanyId, int inId)
    {

      Manager myDataObject = null;
      // set up the search constraints
      SearchConstraintList myConstraintList = new SearchConstraintList();

      myConstraintList.AddConstraint("companyId", inCompanyId, "int");
      myConstraintList.AddConstraint("id", inId, "int");


      // now try to find manager
      DataObjectCollection myDataObjectCollection = FactoryDataSource.FindDataObjectCollection("findOneSql", myConstraintList);

      if (myDataObjectCollection.Count > 0)
      {
        myDataObject = (Manager) myDataObjectCollection.GetDataObjectAt(0);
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
