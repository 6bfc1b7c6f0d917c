namespace com.telriren.modelframework.database
{

  /// <summary>
  /// The version of a stored row under safe update: a new row starts at 0, and every update adds
  /// one, in the UPDATE statement and here.
  /// </summary>
  public class UpdateTimestamp
  {
    private readonly long value;

    public UpdateTimestamp(long inValue)
    {
      value = inValue;
    }

    public long Value
    {
      get { return value; }
    }

    internal UpdateTimestamp Next()
    {
      return new UpdateTimestamp(value + 1);
    }

    public override string ToString()
    {
      return value.ToString();
    }
  }
}
