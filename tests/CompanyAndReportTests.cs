/*
 * Tests for reading, saving and validating Company rows and for the Report factory's queries. Each
 * class derives from DbTest, so each test starts on the two seeded companies, Acme (1, active) and
 * Globex (2, inactive). Its departments and employees are the rows the report queries read.
 */
using System.Data;
using Xunit;

namespace com.telriren.modelframework.example.model.tests
{
  public class CompanyAndReportTests : DbTest
  {
    [Fact]
    public void FindCompanyReadsNameAndActiveFlag()
    {
      // Acme is stored with ACTIVE 'Y' and Globex with 'N', so Active reads the text flag. No
      // company has ID 3, so that lookup gives null rather than throwing.
      Company myAcme = Company.CompanyFactory.FindCompany(1);
      Assert.Equal("Acme", myAcme.Name);
      Assert.True(myAcme.Active);
      Assert.False(Company.CompanyFactory.FindCompany(2).Active);
      Assert.Null(Company.CompanyFactory.FindCompany(3));
    }

    [Fact]
    public void NewCompanyGetsIdentityAndRenameIsStored()
    {
      // The seed uses company IDs 1 and 2, so the first inserted company gets 3, and Save writes
      // that identity back into Id.
      Company myCompany = new Company();
      myCompany.Name = "Initech";
      myCompany.Save();
      Assert.Equal(3, myCompany.Id);
      myCompany.Name = "Initrode";
      // The second Save on the same object has to update row 3 rather than insert a fourth row, as
      // the reread below shows.
      myCompany.Save();
      Assert.Equal("Initrode", Company.CompanyFactory.FindCompany(3).Name);
      // A 51-character name is refused by the setter itself, before any Save.
      Assert.Throws<FieldValidationFailedException>(() => myCompany.Name = new string('x', 51));
    }

    [Fact]
    public void EmployeesCompanySetsCompanyId()
    {
      Employee myEmployee = new Employee();
      // Assigning a company copies its Id into CompanyId, and assigning null sets CompanyId to -1.
      myEmployee.EmployeesCompany = Company.CompanyFactory.FindCompany(2);
      Assert.Equal(2, myEmployee.CompanyId);
      myEmployee.EmployeesCompany = null;
      Assert.Equal(-1, myEmployee.CompanyId);
    }

    [Fact]
    public void SimpleReportListsTheDepartmentsEmployees()
    {
      // Department 2 (Research) holds Bob and Dee, and the test expects Bob's row first and
      // columns named NAME and DEPARTMENT_NAME.
      DataTable myRows = Report.ReportFactory.FindSimpleReportDataSet(2).Tables[0];
      Assert.Equal(2, myRows.Rows.Count);
      Assert.Equal("Bob", myRows.Rows[0]["NAME"]);
      Assert.Equal("Research", myRows.Rows[1]["DEPARTMENT_NAME"]);
    }

    [Fact]
    public void ComplexReportNeedsIdAndNameToMatch()
    {
      // Company 1 with its right name gives Ann, Bob and Dee (3 rows); a mismatched name gives 0.
      // With a null name the test still expects Cid, the one employee of company 2.
      Assert.Equal(3, Report.ReportFactory.FindComplexReportDataSet(1, "Acme").Tables[0].Rows.Count);
      Assert.Equal(0, Report.ReportFactory.FindComplexReportDataSet(1, "Globex").Tables[0].Rows.Count);
      Assert.Equal(1, Report.ReportFactory.FindComplexReportDataSet(2, null).Tables[0].Rows.Count);
    }

    [Fact]
    public void FindReportReadsTheReportTable()
    {
      // The seed puts nothing in REPORT, so two rows are added here. DUMMY is the value FindReport
      // looks up, so 9 finds nothing and FindAll sees 2.
      Execute("INSERT INTO REPORT (DUMMY) VALUES (7), (8)");
      Assert.Equal(7, Report.ReportFactory.FindReport(7).Dummy);
      Assert.Null(Report.ReportFactory.FindReport(9));
      Assert.Equal(2, Report.ReportFactory.FindAll().Count);
    }
  }
}
