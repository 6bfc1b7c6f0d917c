namespace com.telriren.modelframework.utils
{

  public class StringUtils
  {
    /// <summary>
    /// Replaces every occurrence of inFind; a null string stays null.
    /// </summary>
    public static string Replace(string inString, string inFind, string inReplacement)
    {
      return inString == null ? null : inString.Replace(inFind, inReplacement);
    }
  }
}
