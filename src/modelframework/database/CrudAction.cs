namespace com.telriren.modelframework.database
{

  public enum CrudAction
  {
    INSERT,
    UPDATE,
    DELETE
  }
}
