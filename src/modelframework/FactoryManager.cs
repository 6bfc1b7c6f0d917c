using System;
using System.Collections;

namespace com.telriren.modelframework
{

  /// <summary>
  /// Holds one factory per full type name, made on its first request.
  /// </summary>
  public class FactoryManager
  {
    private static readonly FactoryManager factoryManager = new FactoryManager();
    private readonly Hashtable factories = new Hashtable();

    public static FactoryManager GetFactoryManager()
    {
      return factoryManager;
    }

    public DataObjectFactory GetFactory(string inFullTypeName)
    {
      lock (factories)
      {
        if (!factories.ContainsKey(inFullTypeName))
        {
          factories[inFullTypeName] = (DataObjectFactory) Activator.CreateInstance(Type.GetType(inFullTypeName, true));
        }
        return (DataObjectFactory) factories[inFullTypeName];
      }
    }
  }
}
