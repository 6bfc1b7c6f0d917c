namespace com.telriren.modelframework.utils
{

  /// <summary>
  /// A flag stored as text: "Y" for true, "N" for false.
  /// </summary>
  public class AGBoolean
  {
    public static bool ToBoolean(string inValue)
    {
      return inValue == "Y";
    }

    public static string FromBoolean(bool inValue)
    {
      return inValue ? "Y" : "N";
    }
  }
}
