using System;
using System.Data;

namespace com.telriren.modelframework
{

  public class IntPrimaryKey : PrimaryKey
  {
    protected int id;

    public IntPrimaryKey(int inId)
    {
      id = inId;
    }

    public override void GetFromResultSet(DataRow inRow, int inColumnIndex)
    {
      id = Convert.ToInt32(inRow[inColumnIndex]);
    }

    public override bool Equals(object inObject)
    {
      return inObject is IntPrimaryKey myOther && myOther.id == id;
    }

    public override int GetHashCode()
    {
      return id;
    }
  }
}
