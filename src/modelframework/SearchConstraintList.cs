using System.Collections.Generic;

namespace com.telriren.modelframework
{

  /// <summary>
  /// Named values for the placeholders of a named SQL statement, kept in the order they were added.
  /// A name may be added more than once.
  /// </summary>
  public class SearchConstraintList
  {
    internal class Constraint
    {
      internal string Name;
      internal object Value;
      internal string TypeTag;
      internal bool Required;
    }

    internal readonly List<Constraint> Constraints = new List<Constraint>();

    public void AddConstraint(string inName, object inValue, string inTypeTag)
    {
      AddConstraint(inName, inValue, inTypeTag, false);
    }

    /// <summary>
    /// A required constraint refuses a null value in every finder.
    /// </summary>
    public void AddConstraint(string inName, object inValue, string inTypeTag, bool inRequired)
    {
      Constraints.Add(new Constraint { Name = inName, Value = inValue, TypeTag = inTypeTag, Required = inRequired });
    }
  }
}
