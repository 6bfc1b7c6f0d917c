using System;

namespace com.telriren.modelframework
{

  /// <summary>
  /// An object failed its validation; the message lists every error.
  /// </summary>
  public class ObjectValidationFailedException : Exception
  {
    public ObjectValidationFailedException(Type inType, string inMethod, ValidationErrorSet inErrors) : base(inType.Name + "." + inMethod + ": " + inErrors)
    {
    }
  }
}
