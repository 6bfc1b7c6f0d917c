/*
 * ManagerFactory only adds a public parameterless constructor; Manager.ManagerFactory looks this
 * type up by its full name through FactoryManager.
 */
using com;
using com.telriren;
using com.telriren.modelframework;
using com.telriren.modelframework.example.model;
using com.telriren.modelframework.example.model.coderegen.factory;

namespace com.telriren.modelframework.example.model.factory
{
	public class ManagerFactory: com.telriren.modelframework.example.model.coderegen.factory.ManagerFactoryReGen
	{
		public ManagerFactory(){}
	}
}
