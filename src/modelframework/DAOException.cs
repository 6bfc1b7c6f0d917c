using System;

namespace com.telriren.modelframework
{

  /// <summary>
  /// A data access failure, named by the class and method that met it.
  /// </summary>
  public class DAOException : Exception
  {
    public DAOException(Type inType, string inMethod, Exception inCause) : base(inType.Name + "." + inMethod + ": " + inCause.Message, inCause)
    {
    }

    public DAOException(Type inType, string inMethod, string inMessage) : base(inType.Name + "." + inMethod + ": " + inMessage)
    {
    }
  }
}
