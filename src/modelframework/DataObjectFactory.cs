using com.telriren.modelframework.database;
using System;

namespace com.telriren.modelframework
{

  public abstract class DataObjectFactory
  {
    private DataSource factoryDataSource;

    protected abstract DataSource InstantiateDataSource();

    public abstract DataObject InstantiateDataObject();

    public abstract Type DataObjectClass { get; }

    /// <summary>
    /// Made once, on first use, from InstantiateDataSource.
    /// </summary>
    public DataSource FactoryDataSource
    {
      get
      {
        if (factoryDataSource == null)
        {
          factoryDataSource = InstantiateDataSource();
        }
        return factoryDataSource;
      }
    }
  }
}
