namespace com.telriren.modelframework
{

  public class ValidationError
  {
    private readonly string key;
    private readonly string message;

    public ValidationError(string inKey, string inMessage)
    {
      key = inKey;
      message = inMessage;
    }

    public string DataObjectClassName { get; set; }

    public override string ToString()
    {
      return DataObjectClassName + " " + key + ": " + message;
    }
  }
}
