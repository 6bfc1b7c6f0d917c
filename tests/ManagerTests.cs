/*
 * Tests for Manager: promoting an employee and saving the MANAGER row, and loading a manager with
 * its employee fields. They also cover adding and removing managed employees, which rewrites
 * MANAGER_ID on their EMPLOYEE rows. PromoteAnn makes Ann a manager, and ManagedNames reads the
 * sorted names of the employees a manager currently manages.
 */
using System.Collections;
using System.Collections.Generic;
using Xunit;

namespace com.telriren.modelframework.example.model.tests
{
  public class ManagerTests : DbTest
  {
    /// <summary>
    /// The iterator is walked fresh on each call, so the names reflect the managed employees at
    /// that moment.
    /// </summary>
    private static List<string> ManagedNames(Manager inManager)
    {
      List<string> myNames = new List<string>();
      for (IEnumerator myIterator = inManager.ManagedEmployeeIterator; myIterator.MoveNext();)
      {
        myNames.Add(((Employee) myIterator.Current).Name);
      }
      myNames.Sort();
      return myNames;
    }

    /// <summary>
    /// The seed has no MANAGER row, so this Save inserts one for Ann at key (1, 1).
    /// </summary>
    private static Manager PromoteAnn()
    {
      Manager myManager = Manager.MakeManager(Employee.EmployeeFactory.FindEmployee(1, 1));
      myManager.ProjectName = "Expansion";
      myManager.ExecutiveMaterial = true;
      myManager.Save();
      return myManager;
    }

    [Fact]
    public void PromotedEmployeeIsSavedAsManager()
    {
      Manager myManager = PromoteAnn();
      // ExecutiveMaterial true is stored as 'Y'.
      Assert.Equal("Expansion|Y", Execute("SELECT PROJECT_NAME || '|' || EXECUTIVE_MATERIAL FROM MANAGER WHERE COMPANY_ID = 1 AND ID = 1"));
      myManager.ProjectName = "Merger";
      // The second Save on the same manager updates the existing MANAGER row.
      myManager.Save();
      Assert.Equal("Merger", Execute("SELECT PROJECT_NAME FROM MANAGER WHERE COMPANY_ID = 1 AND ID = 1"));
      Assert.Throws<FieldValidationFailedException>(() => myManager.ProjectName = new string('x', 51));
    }

    [Fact]
    public void FindManagerReadsManagerAndEmployeeFields()
    {
      Execute("INSERT INTO MANAGER (COMPANY_ID, ID, PROJECT_NAME, EXECUTIVE_MATERIAL) VALUES (1, 1, 'Expansion', 'Y')");
      Manager myManager = Manager.ManagerFactory.FindManager(1, 1);
      Assert.Equal("Expansion", myManager.ProjectName);
      Assert.True(myManager.ExecutiveMaterial);
      Assert.Equal("Ann", myManager.Name);
      Assert.Equal(62000.0, myManager.Salary);
      Assert.Equal("Sales", myManager.DepartmentName);
      Assert.Equal("Leads sales", myManager.Notes);
      // Bob has no MANAGER row, so he is not found as a manager, and FindAll sees only Ann's one
      // row.
      Assert.Null(Manager.ManagerFactory.FindManager(1, 2));
      Assert.Single(Manager.ManagerFactory.FindAll());
    }

    [Fact]
    public void AddAndRemoveManagedEmployees()
    {
      Manager myManager = PromoteAnn();
      Employee myEve = new Employee();
      myEve.CompanyId = 1;
      myEve.Name = "Eve";
      myEve.Status = EmployeeStatus.ACTIVE;
      myEve.Save();
      // An employee never saved cannot be added and throws DAOException.
      Assert.Throws<DAOException>(() => myManager.AddManagedEmployee(new Employee()));
      // Bob and Dee come from the seed, where their MANAGER_ID is already 1.
      Assert.Equal(new[] { "Bob", "Dee" }, ManagedNames(myManager));
      // Adding Eve writes Ann's ID 1 into Eve's stored MANAGER_ID.
      myManager.AddManagedEmployee(myEve);
      Assert.Equal(1, Employee.EmployeeFactory.FindEmployee(1, 5).ManagerId);
      Assert.Equal(new[] { "Bob", "Dee", "Eve" }, ManagedNames(myManager));
      Assert.Contains("Eve", myManager.DebugToStringManagedEmployees());
      // Removing Eve sets her MANAGER_ID back to 0, the value the seed gives employees with no
      // manager.
      myManager.RemoveManagedEmployee(myEve);
      Assert.Equal(0, Employee.EmployeeFactory.FindEmployee(1, 5).ManagerId);
      Assert.Equal(new[] { "Bob", "Dee" }, ManagedNames(myManager));
      // Afterwards no EMPLOYEE row keeps a nonzero MANAGER_ID, so Bob's and Dee's are reset too.
      myManager.RemoveAllManagedEmployees();
      Assert.Empty(ManagedNames(myManager));
      Assert.Equal(0L, Execute("SELECT COUNT(*) FROM EMPLOYEE WHERE MANAGER_ID <> 0"));
    }
  }
}
