using System;
using System.Data;

namespace com.telriren.modelframework.example.model.factory
{
  using com.telriren.modelframework.example.model.coderegen.factory;
  /// <summary>
  /// Employee finders that use named SQL statements. Each constraint name must match a placeholder
  /// in the named statement.
  /// </summary>
  public class EmployeeFactory : EmployeeFactoryReGen
  {
    public EmployeeFactory()
    {
    }

    // inserted methods go here
    ///<summary>
    /// Find all rows for Employee.
    ///
    /// @return DataSet
    ///   results of the query
    ///</summary>
    public virtual DataSet FindAllRows()
    {

      // Returns the raw DataSet rather than Employee objects.
      return FactoryDataSource.FindDataSet("FIND_ALL_CONSTRAINT_SQL", new SearchConstraintList(), true);
    }

    /// <summary> Find all rows in the client application's custom constraints whereclause.
    /// 
    /// </summary>
    /// <param name="inMinimumSalary">
    /// </param>
    /// <param name="inEarliestHireDate">
    /// 
    /// </param>
    /// <returns> the result of the find.
    /// 
    /// </returns>
    /// <exception cref=" DAOException">
    /// </exception>
    public virtual DataObjectCollection FindEmployeesBySalaryAndHireDate(double inMinimumSalary, DateTime inEarliestHireDate)
    {

      // instantiate constraint list object
      SearchConstraintList myConstraintList = new SearchConstraintList();

      myConstraintList.AddConstraint("minimumSalary", inMinimumSalary, "double");
      myConstraintList.AddConstraint("earliestHireDate", inEarliestHireDate, "Date");

      // The nullable-constraint variant is used here, so constraint values may be null.
      return FactoryDataSource.FindDataObjectCollectionWithNullableConstraints("FIND_BY_SALARY_AND_HIRE_DATE_SQL", myConstraintList);
    }

    /// <summary> Find all rows in the client application's custom constraints whereclause.
    /// 
    /// </summary>
    /// <param name="inCompanyName">
    /// </param>
    /// <param name="inStatus">
    /// 
    /// </param>
    /// <returns> the result of the find.
    /// 
    /// </returns>
    /// <exception cref=" DAOException">
    /// </exception>
    public DataObjectCollection FindEmployeesByCompanyNameAndStatus(string inCompanyName, EmployeeStatus inStatus)
    {

      // instantiate constraint list object
      SearchConstraintList myConstraintList = new SearchConstraintList();

      myConstraintList.AddConstraint("companyName", inCompanyName, "String");
      // inStatus must not be null, because its Mnemonic is read without a check.
      myConstraintList.AddConstraint("status", inStatus.Mnemonic, "String");

      return FactoryDataSource.FindDataObjectCollection("FIND_BY_COMPANY_NAME_AND_STATUS_SQL", myConstraintList);
    }

    /// <summary> Find all rows in the client application's custom constraints whereclause.
    /// 
    /// </summary>
    /// <param name="inCompanyId">
    /// </param>
    /// <param name="inStatus">
    /// 
    /// </param>
    /// <returns> the result of the find.
    /// 
    /// </returns>
    /// <exception cref=" DAOException">
    /// </exception>
    public DataObjectCollection FindEmployeesByCompanyIdAndStatus(int inCompanyId, EmployeeStatus inStatus)
    {

      // instantiate constraint list object
      SearchConstraintList myConstraintList = new SearchConstraintList();

      myConstraintList.AddConstraint("companyId", inCompanyId, "int");
      // A null status is passed as a null constraint. The trailing false together with the
      // nullable finder lets the query accept it.
      string localStatus = null;
      if (inStatus != null)
      {
        localStatus = inStatus.Mnemonic;
      }
      myConstraintList.AddConstraint("status", localStatus, "String", false);

      return FactoryDataSource.FindDataObjectCollectionWithNullableConstraints("FIND_BY_COMPANY_ID_AND_STATUS_SQL", myConstraintList);
    }

    /// <summary> Find all rows in the client application's custom constraints whereclause.
    /// 
    /// </summary>
    /// <param name="inStatus">
    /// </param>
    /// <param name="inSalaryAmounts">
    /// </param>
    /// <param name="inEarliestHireDate">
    /// </param>
    /// <param name="inCompanyName">
    /// 
    /// </param>
    /// <returns> the result of the find.
    /// 
    /// </returns>
    /// <exception cref=" DAOException">
    /// </exception>
    public DataObjectCollection FindEmployeesByStatusSalaryAndHireDate(EmployeeStatus inStatus, double[] inSalaryAmounts, DateTime inEarliestHireDate, string inCompanyName)
    {

      // instantiate constraint list object
      SearchConstraintList myConstraintList = new SearchConstraintList();

      // inStatus is dereferenced without a check and must not be null.
      myConstraintList.AddConstraint("status", inStatus.Mnemonic, "String");
      // One "salary" constraint is added per amount, in array order. A null array adds none.
      if (inSalaryAmounts != null)
      {
        for (int i = 0; i < inSalaryAmounts.Length; i++)
        {
          myConstraintList.AddConstraint("salary", inSalaryAmounts[i], "double");
        }
      }
      myConstraintList.AddConstraint("earliestHireDate", inEarliestHireDate, "Date");
      myConstraintList.AddConstraint("companyName", inCompanyName, "String");

      return FactoryDataSource.FindDataObjectCollectionWithNullableConstraints("FIND_BY_STATUS_SALARY_AND_HIRE_DATE_SQL", myConstraintList);
    }

    /// <summary> Find all rows in the client application's custom constraints whereclause.
    /// 
    /// </summary>
    /// <param name="inManager">
    /// 
    /// </param>
    /// <returns> the result of the find.
    /// 
    /// </returns>
    /// <exception cref=" DAOException">
    /// </exception>
    public virtual DataObjectCollection FindEmployeesByManager(Manager inManager)
    {
      // instantiate constraint list object
      SearchConstraintList myConstraintList = new SearchConstraintList();

      // set the properties of the constraint list
      // Matches on the manager's company as well as its id, because the id alone is not the full
      // key.
      myConstraintList.AddConstraint("companyId", inManager.CompanyId, "int");
      myConstraintList.AddConstraint("managerId", inManager.Id, "int");

      // execute the search
      return FactoryDataSource.FindDataObjectCollection("FIND_BY_MANAGER_ID_SQL", myConstraintList);
    }
  }
}
