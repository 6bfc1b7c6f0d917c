/*
 * Factory for Report objects. It creates the ReportDbDataSource, makes blank Report instances for
 * it to fill, and offers a lookup by the dummy value and a find over all rows through
 * FactoryDataSource.
 */
using com.telriren.modelframework.database;
using com.telriren.modelframework.example.model;
using com.telriren.modelframework.example.model.coderegen.factory;
using com.telriren.modelframework.example.model.factory;
using System;

namespace com.telriren.modelframework.example.model.coderegen.factory
{

  public class ReportFactoryReGen : DataObjectFactory
  {
    public ReportFactoryReGen()
    {
    }

    protected override DataSource InstantiateDataSource()
    {

      return new ReportDbDataSource(this);
    }

    // get the factory's datasource
    protected ReportDbDataSource getReportDataSource()
    {
      return (ReportDbDataSource) FactoryDataSource;
    }

    // instantiate an DataObject
    public override DataObject InstantiateDataObject()
    {

      return new Report();
    }

    // accessors
    public override Type DataObjectClass
    {
      get { return typeof(Report); }
    }

    /// <summary>
    /// Returns the first match of findOneSql for the dummy value, or null when nothing matches.
    /// </summary>
    public virtual Report FindReport(int inDummy)
    {

      Report myDataObject = null;
      // set up the search constraints
      SearchConstraintList myConstraintList = new SearchConstraintList();

      myConstraintList.AddConstraint("dummy", inDummy, "int");


      // now try to find Report
      DataObjectCollection myDataObjectCollection = FactoryDataSource.FindDataObjectCollection("findOneSql", myConstraintList);

      if (myDataObjectCollection.Count > 0)
      {
        myDataObject = (Report) myDataObjectCollection.GetDataObjectAt(0);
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
