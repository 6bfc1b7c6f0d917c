using System;

namespace com.telriren.modelframework
{

  public class MLFRuntimeException : Exception
  {
    public MLFRuntimeException(Type inType, string inMethod, Exception inCause) : base(inType.Name + "." + inMethod + ": " + inCause.Message, inCause)
    {
    }

    public MLFRuntimeException(Type inType, string inMethod, string inMessage) : base(inType.Name + "." + inMethod + ": " + inMessage)
    {
    }
  }
}
