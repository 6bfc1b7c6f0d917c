using System;
using System.Collections;
using System.Text;

namespace com.telriren.modelframework
{

  /// <summary>
  /// A fixed set of values per enumeration class, registered under the class's full name. Each
  /// value has a display name and the stored value, which is its Mnemonic and its ToString().
  /// </summary>
  public class Enumeration
  {
    private static readonly Hashtable valueSets = new Hashtable();
    private string name;
    private string value;

    public string Mnemonic
    {
      get { return value; }
    }

    public override string ToString()
    {
      return value;
    }

    /// <summary>
    /// Makes an instance of the class named and registers it under that name.
    /// </summary>
    public static Enumeration MakeEnumeration(string inClassName, string inName, string inValue)
    {
      Enumeration myEnumeration = (Enumeration) Activator.CreateInstance(Type.GetType(inClassName, true), true);
      myEnumeration.name = inName;
      myEnumeration.value = inValue;
      lock (valueSets)
      {
        if (!valueSets.ContainsKey(inClassName))
        {
          valueSets[inClassName] = new EnumerationValueSet();
        }
        GetEnumerationValueSet(inClassName).Add(myEnumeration);
      }
      return myEnumeration;
    }

    /// <summary>
    /// The registered instance with that stored value, or null.
    /// </summary>
    public static Enumeration GetInstance(string inClassName, string inValue)
    {
      foreach (Enumeration myEnumeration in GetEnumerationValueSet(inClassName))
      {
        if (myEnumeration.value == inValue)
        {
          return myEnumeration;
        }
      }
      return null;
    }

    public static bool IsValid(string inClassName, string inMnemonic)
    {
      return GetInstance(inClassName, inMnemonic) != null;
    }

    public static IEnumerator GetEnumerationValueIterator(string inClassName)
    {
      return GetEnumerationValueSet(inClassName).GetEnumerator();
    }

    public static EnumerationValueSet GetEnumerationValueSet(string inClassName)
    {
      return (EnumerationValueSet) valueSets[inClassName] ?? new EnumerationValueSet();
    }

    /// <summary>
    /// The values of one enumeration class in the order they were made.
    /// </summary>
    public class EnumerationValueSet : ArrayList
    {
      public string DebugToString()
      {
        StringBuilder myResult = new StringBuilder();
        foreach (Enumeration myEnumeration in this)
        {
          myResult.Append(myEnumeration.name).Append('=').Append(myEnumeration.value).Append(' ');
        }
        return myResult.ToString().Trim();
      }
    }
  }
}
