using System.Data;

namespace com.telriren.modelframework
{

  public abstract class PrimaryKey
  {
    public abstract void GetFromResultSet(DataRow inRow, int inColumnIndex);
  }
}
