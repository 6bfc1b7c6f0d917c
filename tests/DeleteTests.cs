/*
 * Tests for what each Delete method removes. Employee delete clears both its EMPLOYEE and NOTE
 * rows. Manager Delete drops only the MANAGER row, while DeleteFull also drops the employee's
 * rows. Company delete drops only the matched company.
 */
using Xunit;

namespace com.telriren.modelframework.example.model.tests
{
  public class DeleteTests : DbTest
  {
    [Fact]
    public void EmployeeDeleteRemovesItsEmployeeAndNoteRows()
    {
      // Ann's NOTE row goes too, and the seeded four employees drop to 3.
      Employee.EmployeeFactory.FindEmployee(1, 1).Delete();
      Assert.Null(Employee.EmployeeFactory.FindEmployee(1, 1));
      Assert.Equal(0L, Execute("SELECT COUNT(*) FROM NOTE WHERE COMPANY_ID = 1 AND ID = 1"));
      Assert.Equal(3, Employee.EmployeeFactory.FindAll().Count);
    }

    [Fact]
    public void ManagerDeleteKeepsTheEmployee()
    {
      // The seed has no MANAGER rows, so one is inserted directly for Ann (company 1, ID 1).
      Execute("INSERT INTO MANAGER (COMPANY_ID, ID, PROJECT_NAME, EXECUTIVE_MATERIAL) VALUES (1, 1, 'Expansion', 'Y')");
      // Delete on a manager removes only its MANAGER row, leaving Ann's EMPLOYEE row in place.
      Manager.ManagerFactory.FindManager(1, 1).Delete();
      Assert.Null(Manager.ManagerFactory.FindManager(1, 1));
      Assert.NotNull(Employee.EmployeeFactory.FindEmployee(1, 1));
    }

    [Fact]
    public void ManagerDeleteFullRemovesManagerNoteAndEmployeeRows()
    {
      Execute("INSERT INTO MANAGER (COMPANY_ID, ID, PROJECT_NAME, EXECUTIVE_MATERIAL) VALUES (1, 1, 'Expansion', 'Y')");
      // DeleteFull removes the MANAGER, EMPLOYEE and NOTE rows for key (1, 1).
      Manager.ManagerFactory.FindManager(1, 1).DeleteFull();
      Assert.Null(Manager.ManagerFactory.FindManager(1, 1));
      Assert.Null(Employee.EmployeeFactory.FindEmployee(1, 1));
      Assert.Equal(0L, Execute("SELECT COUNT(*) FROM NOTE WHERE COMPANY_ID = 1 AND ID = 1"));
    }

    [Fact]
    public void CompanyDeleteRemovesItsRow()
    {
      // Deleting Globex must leave Acme, so the delete is limited to ID 2.
      Company.CompanyFactory.FindCompany(2).Delete();
      Assert.Null(Company.CompanyFactory.FindCompany(2));
      Assert.NotNull(Company.CompanyFactory.FindCompany(1));
    }
  }
}
