using System;

namespace com.telriren.modelframework
{

  /// <summary>
  /// The stored row changed since the object was read, so the update was not made.
  /// </summary>
  public class UpdateContentionException : Exception
  {
    public UpdateContentionException(Type inType, string inMethod, string inMessage) : base(inType.Name + "." + inMethod + ": " + inMessage)
    {
    }
  }
}
