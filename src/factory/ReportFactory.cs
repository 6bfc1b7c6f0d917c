/*
 * ReportFactory runs named report queries that return a DataSet: each method builds a
 * SearchConstraintList from its arguments and passes it with a query name to the factory's data
 * source.
 */
using System.Data;
using System.Data.Common;

using com;
using com.telriren;
using com.telriren.modelframework;
using com.telriren.modelframework.example.model;
using com.telriren.modelframework.example.model.coderegen.factory;

namespace com.telriren.modelframework.example.model.factory
{
	public class ReportFactory : com.telriren.modelframework.example.model.coderegen.factory.ReportFactoryReGen
	{
		public ReportFactory()
		{
		}

		public virtual DataSet FindSimpleReportDataSet(int inDepartmentId) 
		{
			SearchConstraintList constraintList = new SearchConstraintList();
			constraintList.AddConstraint("departmentId", inDepartmentId, "int");

			// Passes false as the third argument, where the complex report passes true.
			return FactoryDataSource.FindDataSet("EMPLOYEE_SIMPLE_REPORT_SQL", constraintList, false);
		}

		public virtual DataSet FindComplexReportDataSet(int inCompanyId, string inCompanyName)
		{
			SearchConstraintList constraintList = new SearchConstraintList();
			constraintList.AddConstraint("companyId", inCompanyId, "int");
			// Both constraints go into one list, companyId first, then companyName.
			constraintList.AddConstraint("companyName", inCompanyName, "string");

			return FactoryDataSource.FindDataSet("EMPLOYEE_COMPLEX_REPORT_SQL", constraintList, true);
		}
	}
}
