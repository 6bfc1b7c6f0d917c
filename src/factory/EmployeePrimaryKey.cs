/*
 * Employee key built from a company id and an employee id, passed in that order to its base
 * constructor; it adds no members of its own.
 */
using System.Data.OleDb;
using com;
using com.telriren;
using com.telriren.modelframework;
using com.telriren.modelframework.example.model;
using com.telriren.modelframework.example.model.coderegen.factory;

namespace com.telriren.modelframework.example.model.factory
{
	public class EmployeePrimaryKey : com.telriren.modelframework.example.model.coderegen.factory.EmployeeDbPrimaryKeyReGen
	{

		public EmployeePrimaryKey(int inCompanyId, int inId) : base(inCompanyId, inId)
		{
		}
	}
}
