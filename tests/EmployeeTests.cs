/*
 * Tests for Employee: the status enumeration, field loading, the factory's search finders and
 * insert and update. They also cover setter and object validation and optimistic contention on
 * save. The searches are checked against the seed data, with expected names worked out from the
 * seeded salaries, hire dates, statuses and companies. Names sorts results so no assertion depends
 * on the order rows come back in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.telriren.modelframework.example.model.factory;
using Xunit;

namespace com.telriren.modelframework.example.model.tests
{
  public class EmployeeTests : DbTest
  {
    /// <summary>
    /// Each item is cast to Employee, so a collection holding any other type fails here with a cast
    /// error.
    /// </summary>
    private static List<string> Names(DataObjectCollection inEmployees)
    {
      List<string> myNames = new List<string>();
      foreach (Employee myEmployee in inEmployees)
      {
        myNames.Add(myEmployee.Name);
      }
      myNames.Sort();
      return myNames;
    }

    [Fact]
    public void StatusesAreRegisteredInOrder()
    {
      // The lookup by text returns the same registered instance, so statuses can be compared by
      // reference.
      Assert.Same(EmployeeStatus.ACTIVE, EmployeeStatus.GetEmployeeStatusInstance("ACTIVE"));
      Assert.True(EmployeeStatus.IsValid("INACTIVE"));
      Assert.False(EmployeeStatus.IsValid("RETIRED"));
      List<object> myStatuses = new List<object>();
      // The iterator yields ACTIVE then IN_ACTIVE, and only those two.
      for (IEnumerator myIterator = EmployeeStatus.EmployeeStatusIterator; myIterator.MoveNext();)
      {
        myStatuses.Add(myIterator.Current);
      }
      Assert.Equal(new object[] { EmployeeStatus.ACTIVE, EmployeeStatus.IN_ACTIVE }, myStatuses);
      Assert.Contains("ACTIVE", EmployeeStatus.EnumerationToString());
      Assert.Contains("INACTIVE", EmployeeStatus.EnumerationToString());
    }

    [Fact]
    public void FindEmployeeReadsEveryField()
    {
      Employee myAnn = Employee.EmployeeFactory.FindEmployee(1, 1);
      Assert.Equal("Ann", myAnn.Name);
      // HIRE_DATE and TERMINATION_DATE are stored as text and must load as DateTime values with
      // midnight times.
      Assert.Equal(new DateTime(2019, 3, 1), myAnn.HireDate);
      Assert.Equal(new DateTime(2030, 12, 31), myAnn.TerminationDate);
      Assert.Same(EmployeeStatus.ACTIVE, myAnn.Status);
      Assert.Equal(62000.0, myAnn.Salary);
      Assert.Equal("Leads sales", myAnn.Notes);
      Assert.Equal(1, myAnn.DepartmentId);
      // DepartmentName is not an EMPLOYEE column; it comes from the DEPARTMENT row for
      // DEPARTMENT_ID 1.
      Assert.Equal("Sales", myAnn.DepartmentName);
      Assert.Equal(0, myAnn.ManagerId);
      Assert.Equal("Acme", myAnn.EmployeesCompany.Name);
      // The key prints as company ID, a bar, then employee ID.
      Assert.Equal("1|1", myAnn.PrimaryKey.ToString());
      Assert.False(myAnn.Dirty);
      // Cid has ID 3 but belongs to company 2, so both key parts must match.
      Assert.Null(Employee.EmployeeFactory.FindEmployee(1, 3));
    }

    [Fact]
    public void FindAllReturnsEveryEmployee()
    {
      Assert.Equal(new[] { "Ann", "Bob", "Cid", "Dee" }, Names(Employee.EmployeeFactory.FindAll()));
      Assert.Equal(4, Employee.EmployeeFactory.FindAllRows().Tables[0].Rows.Count);
    }

    [Fact]
    public void UnknownStoredStatusLoadsAsNull()
    {
      // A stored status with no registered instance loads as null instead of failing the load.
      Execute("UPDATE EMPLOYEE SET STATUS = 'RETIRED' WHERE ID = 1");
      Assert.Null(Employee.EmployeeFactory.FindEmployee(1, 1).Status);
    }

    [Fact]
    public void KeyComparedWithKeyOfAnotherTypeThrows()
    {
      // Comparing keys of two different types throws instead of returning false.
      Assert.Throws<MLFRuntimeException>(() => new EmployeePrimaryKey(1, 1).Equals(new ManagerPrimaryKey(1, 1)));
    }

    [Fact]
    public void SearchesFindTheMatchingEmployees()
    {
      EmployeeFactory myFactory = Employee.EmployeeFactory;
      // Ann, Bob and Cid earn over 45000, but Ann was hired before 2020-01-01, leaving Bob and
      // Cid. Dee's NULL salary never matches.
      Assert.Equal(new[] { "Bob", "Cid" }, Names(myFactory.FindEmployeesBySalaryAndHireDate(45000.0, new DateTime(2020, 1, 1))));
      // Of Acme's employees, Bob is INACTIVE, so Ann and Dee remain.
      Assert.Equal(new[] { "Ann", "Dee" }, Names(myFactory.FindEmployeesByCompanyNameAndStatus("Acme", EmployeeStatus.ACTIVE)));
      Assert.Equal(new[] { "Bob" }, Names(myFactory.FindEmployeesByCompanyIdAndStatus(1, EmployeeStatus.IN_ACTIVE)));
      // Cid is the only ACTIVE Globex employee earning 51000 and hired after 2019-01-01.
      Assert.Equal(new[] { "Cid" }, Names(myFactory.FindEmployeesByStatusSalaryAndHireDate(EmployeeStatus.ACTIVE, new[] { 51000.0 }, new DateTime(2019, 1, 1), "Globex")));
      // MakeManager wraps Ann even though no MANAGER row exists. The finder matches MANAGER_ID 1,
      // which the seed gives Bob and Dee.
      Manager myAnn = Manager.MakeManager(myFactory.FindEmployee(1, 1));
      Assert.Equal(new[] { "Bob", "Dee" }, Names(myFactory.FindEmployeesByManager(myAnn)));
    }

    /// <summary>
    /// Two salaries, 62000 and 51000, match Ann in Acme and Cid in Globex, so the null company name
    /// must not restrict the company.
    /// </summary>
    [Fact]
    public void PlaceholderExpandsPerConstraintAndWhereverItStands()
    {
      // salary stands once and is given twice; status stands twice and is given once, as null
      Assert.Equal(new[] { "Ann", "Cid" }, Names(Employee.EmployeeFactory.FindEmployeesByStatusSalaryAndHireDate(EmployeeStatus.ACTIVE, new[] { 62000.0, 51000.0 }, new DateTime(2019, 1, 1), null)));
      // A null status matches all three company 1 employees, Bob's INACTIVE row included.
      Assert.Equal(new[] { "Ann", "Bob", "Dee" }, Names(Employee.EmployeeFactory.FindEmployeesByCompanyIdAndStatus(1, null)));
    }

    [Fact]
    public void PlainFindersRefuseMissingOrNullValuesAndNullableOnesBindNull()
    {
      // The plain finder throws DAOException on a null company name instead of running the query.
      Assert.Throws<DAOException>(() => Employee.EmployeeFactory.FindEmployeesByCompanyNameAndStatus(null, EmployeeStatus.ACTIVE));
      SearchConstraintList myCompanyOnly = new SearchConstraintList();
      // This query needs both companyId and status. Given only companyId, the plain finder throws
      // while the nullable variant runs and finds Cid, company 2's one employee.
      myCompanyOnly.AddConstraint("companyId", 2, "int");
      Assert.Throws<DAOException>(() => Employee.EmployeeFactory.FactoryDataSource.FindDataObjectCollection("FIND_BY_COMPANY_ID_AND_STATUS_SQL", myCompanyOnly));
      Assert.Equal(1, Employee.EmployeeFactory.FactoryDataSource.FindDataObjectCollectionWithNullableConstraints("FIND_BY_COMPANY_ID_AND_STATUS_SQL", myCompanyOnly).Count);
      // Adding status as null with true as its last argument makes even the nullable finder throw.
      myCompanyOnly.AddConstraint("status", null, "String", true);
      Assert.Throws<DAOException>(() => Employee.EmployeeFactory.FactoryDataSource.FindDataObjectCollectionWithNullableConstraints("FIND_BY_COMPANY_ID_AND_STATUS_SQL", myCompanyOnly));
    }

    [Fact]
    public void NewEmployeeIsInsertedWithIdentityAndNotes()
    {
      // Eve goes into company 2 yet gets ID 5, after the seeded 1 to 4, so IDs run across the
      // whole table rather than per company. Her Notes go to a separate NOTE row keyed (2, 5).
      Employee myEmployee = new Employee();
      myEmployee.CompanyId = 2;
      myEmployee.Name = "Eve";
      myEmployee.Status = EmployeeStatus.ACTIVE;
      myEmployee.Salary = 40000.0;
      myEmployee.HireDate = new DateTime(2024, 2, 29);
      myEmployee.Notes = "New hire";
      myEmployee.Save();
      Assert.Equal(5, myEmployee.Id);
      Assert.False(myEmployee.Dirty);
      Assert.True(myEmployee.Equals(Employee.EmployeeFactory.FindEmployee(2, 5)));
      Assert.Equal(1L, Execute("SELECT COUNT(*) FROM NOTE WHERE COMPANY_ID = 2 AND ID = 5 AND NOTES = 'New hire'"));
    }

    [Fact]
    public void ChangedEmployeeIsUpdatedAndNullSalaryStaysNull()
    {
      // Dee's NULL salary loads as -1.0. Saving other changes must write NULL back, not -1, as the
      // final count checks.
      Employee myDee = Employee.EmployeeFactory.FindEmployee(1, 4);
      Assert.Equal(-1.0, myDee.Salary);
      myDee.Name = "Dea";
      myDee.Notes = "Office";
      myDee.Save();
      Employee myFound = Employee.EmployeeFactory.FindEmployee(1, 4);
      Assert.Equal("Dea", myFound.Name);
      Assert.Equal("Office", myFound.Notes);
      Assert.Equal(1L, Execute("SELECT COUNT(*) FROM EMPLOYEE WHERE ID = 4 AND SALARY IS NULL"));
    }

    [Fact]
    public void SetterRefusesBadValueAtOnce()
    {
      Employee myEmployee = new Employee();
      // A refused value leaves the field unchanged, so Name is still null after the throw.
      Assert.Throws<FieldValidationFailedException>(() => myEmployee.Name = new string('x', 51));
      Assert.Throws<FieldValidationFailedException>(() => myEmployee.Salary = 150000.0);
      Assert.Null(myEmployee.Name);
    }

    [Fact]
    public void SaveWithoutRequiredFieldsWritesNothing()
    {
      Employee myEmployee = new Employee();
      // Only CompanyId is set. Save throws one exception that names the missing NAME and STATUS,
      // and the row count staying at 4 shows nothing was inserted.
      myEmployee.CompanyId = 1;
      ObjectValidationFailedException myException = Assert.Throws<ObjectValidationFailedException>(() => myEmployee.Save());
      Assert.Contains("EMPLOYEE.NAME.REQUIRED", myException.Message);
      Assert.Contains("EMPLOYEE.STATUS.REQUIRED", myException.Message);
      Assert.Equal(4L, Execute("SELECT COUNT(*) FROM EMPLOYEE"));
    }

    [Fact]
    public void SecondCopyToSaveMeetsContention()
    {
      // Both copies load the same row version. The first saves twice and moves the row two
      // versions on, so the second copy's older version no longer matches. Its save throws, and
      // the first copy's values stay.
      Employee myFirst = Employee.EmployeeFactory.FindEmployee(1, 1);
      Employee mySecond = Employee.EmployeeFactory.FindEmployee(1, 1);
      myFirst.Name = "Anna";
      myFirst.Save();
      myFirst.Salary = 63000.0;
      myFirst.Save();
      mySecond.Name = "Annie";
      Assert.Throws<UpdateContentionException>(() => mySecond.Save());
      Employee myFound = Employee.EmployeeFactory.FindEmployee(1, 1);
      Assert.Equal("Anna", myFound.Name);
      Assert.Equal(63000.0, myFound.Salary);
    }
  }
}
