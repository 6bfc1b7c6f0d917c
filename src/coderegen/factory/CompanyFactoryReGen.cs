using com.telriren.modelframework.database;
using com.telriren.modelframework.example.model;
using com.telriren.modelframework.example.model.coderegen.factory;
using com.telriren.modelframework.example.model.factory;
using System;

namespace com.telriren.modelframework.example.model.coderegen.factory
{

  /// <summary>
  /// Factory for Company objects. Its data source is a CompanyDbDataSource.
  /// </summary>
  public class CompanyFactoryReGen : DataObjectFactory
  {
    public CompanyFactoryReGen()
    {
    }

    protected override DataSource InstantiateDataSource()
    {

      return new CompanyDbDataSource(this);
    }

    // instantiate a companyDataObject
    public override DataObject InstantiateDataObject()
    {

      return new Company();
    }

    // accessors
    public override Type DataObjectClass
    {
      get { return typeof(Company); }
    }

    /// <summary>
    /// Returns the company with that id, or null when no row is found.
    /// </summary>
    public virtual Company FindCompany(int inId)
    {

      Company myDataObject = null;
      // set up the search constraints
      SearchConstraintList myConstraintList = new SearchConstraintList();

      myConstraintList.AddConstraint("id", inId, "int");


      // now try to find company
      DataObjectCollection myDataObjectCollection = FactoryDataSource.FindDataObjectCollection("findOneSql", myConstraintList);

      if (myDataObjectCollection.Count > 0)
      {
        myDataObject = (Company) myDataObjectCollection.GetDataObjectAt(0);
      }
      return myDataObject;
    }
  }
}
