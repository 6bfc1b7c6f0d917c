using System;

namespace com.telriren.modelframework
{

  /// <summary>
  /// A setter was given a value that its field does not accept.
  /// </summary>
  public class FieldValidationFailedException : Exception
  {
    public FieldValidationFailedException(Type inType, string inFieldName, string inValue) : base(inType.Name + "." + inFieldName + ": invalid value '" + inValue + "'")
    {
    }
  }
}
