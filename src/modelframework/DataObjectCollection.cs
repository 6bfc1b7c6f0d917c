using System.Collections;
using System.Text;

namespace com.telriren.modelframework
{

  /// <summary>
  /// Data objects in order, each primary key at most once.
  /// </summary>
  public class DataObjectCollection : IEnumerable
  {
    private readonly ArrayList dataObjects = new ArrayList();

    public int Count
    {
      get { return dataObjects.Count; }
    }

    /// <summary>
    /// The live list: a change to it changes the collection.
    /// </summary>
    public ArrayList ArrayList
    {
      get { return dataObjects; }
    }

    public DataObject GetDataObjectAt(int inIndex)
    {
      return (DataObject) dataObjects[inIndex];
    }

    /// <summary>
    /// Replaces the object with the same primary key, if there is one, else adds it at the end.
    /// </summary>
    public void AddDataObject(DataObject inDataObject)
    {
      int myIndex = IndexOf(inDataObject);
      if (myIndex < 0)
      {
        dataObjects.Add(inDataObject);
      }
      else
      {
        dataObjects[myIndex] = inDataObject;
      }
    }

    public void RemoveDataObject(DataObject inDataObject)
    {
      int myIndex = IndexOf(inDataObject);
      if (myIndex >= 0)
      {
        dataObjects.RemoveAt(myIndex);
      }
    }

    private int IndexOf(DataObject inDataObject)
    {
      for (int i = 0; i < dataObjects.Count; i++)
      {
        if (GetDataObjectAt(i).PrimaryKey.Equals(inDataObject.PrimaryKey))
        {
          return i;
        }
      }
      return -1;
    }

    public IEnumerator GetEnumerator()
    {
      return dataObjects.GetEnumerator();
    }

    public string DebugToString()
    {
      StringBuilder myResult = new StringBuilder();
      foreach (DataObject myDataObject in dataObjects)
      {
        myResult.AppendLine(myDataObject.ToString());
      }
      return myResult.ToString();
    }
  }
}
