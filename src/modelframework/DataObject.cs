using com.telriren.modelframework.database;
using System;
using System.Reflection;
using System.Text;

namespace com.telriren.modelframework
{

  /// <summary>
  /// Base of every data object. A new object is not stored; a found or saved one is, and a save
  /// then updates its rows instead of inserting them.
  /// </summary>
  public abstract class DataObject
  {
    private bool dirty;
    internal bool stored;

    public DataObject()
    {
      PostInstantiationHook();
    }

    protected virtual void PostInstantiationHook()
    {
    }

    public virtual bool PreSaveHook()
    {
      return true;
    }

    public virtual void PostFindHook()
    {
    }

    public virtual bool PreDeleteHook()
    {
      return true;
    }

    public virtual bool PreDeleteFullHook()
    {
      return true;
    }

    public abstract PrimaryKey PrimaryKey { get; }

    public virtual UpdateTimestamp UpdateTimestamp
    {
      get { return null; }
    }

    public bool Dirty
    {
      get { return dirty; }
      set { dirty = value; }
    }

    protected void ValidateAttribute(string inName, bool inIsValid, string inValue)
    {
      if (!inIsValid)
      {
        throw new FieldValidationFailedException(GetType(), inName, inValue);
      }
    }

    /// <summary>
    /// Runs PreSaveHook, then the Validate&lt;Class&gt;RequiredFields and Validate&lt;Class&gt; methods of
    /// each class of the object into one error set, and writes the object only when none failed.
    /// </summary>
    public void Save()
    {
      if (!PreSaveHook())
      {
        return;
      }
      ValidationErrorSet myErrors = new ValidationErrorSet();
      for (Type myType = GetType(); myType != typeof(DataObject); myType = myType.BaseType)
      {
        foreach (string myName in new string[] { "Validate" + myType.Name + "RequiredFields", "Validate" + myType.Name })
        {
          MethodInfo myMethod = myType.GetMethod(myName, new Type[] { typeof(ValidationErrorSet) });
          myMethod?.Invoke(this, new object[] { myErrors });
        }
      }
      if (myErrors.Count > 0)
      {
        throw new ObjectValidationFailedException(GetType(), "Save", myErrors);
      }
      GetDataSource(GetType()).Save(this);
    }

    public void Delete()
    {
      if (PreDeleteHook())
      {
        GetDataSource(GetType()).Delete(this, false);
      }
    }

    /// <summary>
    /// Deletes the object's rows and those of every data object class it extends.
    /// </summary>
    public void DeleteFull()
    {
      if (PreDeleteFullHook())
      {
        GetDataSource(GetType()).Delete(this, true);
      }
    }

    /// <summary>
    /// The data source of the factory that the class names, &lt;namespace&gt;.factory.&lt;Class&gt;Factory;
    /// null for a class without one.
    /// </summary>
    internal static DbDataSource GetDataSource(Type inType)
    {
      string myFactoryName = inType.Namespace + ".factory." + inType.Name + "Factory";
      if (Type.GetType(myFactoryName) == null)
      {
        return null;
      }
      return (DbDataSource) FactoryManager.GetFactoryManager().GetFactory(myFactoryName).FactoryDataSource;
    }

    /// <summary>
    /// The class name and its fields, leaving out references to other data objects.
    /// </summary>
    public override string ToString()
    {
      StringBuilder myResult = new StringBuilder(GetType().Name).Append(" [");
      for (Type myType = GetType(); myType != typeof(DataObject); myType = myType.BaseType)
      {
        foreach (FieldInfo myField in myType.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        {
          if (!typeof(DataObject).IsAssignableFrom(myField.FieldType) && myField.FieldType != typeof(DataObjectCollection))
          {
            myResult.Append(' ').Append(myField.Name).Append('=').Append(myField.GetValue(this));
          }
        }
      }
      return myResult.Append(" ]").ToString();
    }
  }
}
