/*
 * Manager key from a company id and an id, passed in that order to its base;
 * ManagerReGen.PrimaryKey builds one from CompanyId and Id.
 */
using System.Data.OleDb;
using com;
using com.telriren;
using com.telriren.modelframework;
using com.telriren.modelframework.example.model;
using com.telriren.modelframework.example.model.coderegen.factory;

namespace com.telriren.modelframework.example.model.factory
{
	public class ManagerPrimaryKey : com.telriren.modelframework.example.model.coderegen.factory.ManagerDbPrimaryKeyReGen
	{

		public ManagerPrimaryKey(int inCompanyId, int inId) : base(inCompanyId, inId)
		{
		}
	}
}
