using System.Data;

namespace com.telriren.modelframework.database
{

  /// <summary>
  /// Runs the named SQL of one data object class. The nullable finders bind a missing or null
  /// constraint value as NULL; the others refuse it.
  /// </summary>
  public abstract class DataSource
  {
    public abstract DataObjectCollection FindDataObjectCollection(string inSqlName, SearchConstraintList inConstraints);

    public abstract DataObjectCollection FindDataObjectCollectionWithNullableConstraints(string inSqlName, SearchConstraintList inConstraints);

    public abstract DataSet FindDataSet(string inSqlName, SearchConstraintList inConstraints, bool inNullable);
  }
}
