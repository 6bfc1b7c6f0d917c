using System.Collections;

namespace com.telriren.modelframework
{

  public class ValidationErrorSet : ArrayList
  {
    public void AddError(ValidationError inError)
    {
      Add(inError);
    }

    public override string ToString()
    {
      return string.Join("; ", ToArray());
    }
  }
}
