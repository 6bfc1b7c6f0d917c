using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text.Json;
using com.telriren.modelframework;
using com.telriren.modelframework.example.model;

// Makes a fresh database from schema.sql with two departments, then works through the model.
string myConnectionString = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "modelframework.json")))
  .RootElement.GetProperty("pools").GetProperty("ModelPool").GetString();
using (OleDbConnection myConnection = new OleDbConnection(myConnectionString))
{
  myConnection.Open();
  string mySql = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql"))
    + "INSERT INTO DEPARTMENT (ID, NAME) VALUES (1, 'Sales'), (2, 'Research');";
  new OleDbCommand(mySql, myConnection, null).ExecuteNonQuery();
}

Company myCompany = new Company();
myCompany.Name = "Acme";
myCompany.Save();
Employee myAnn = NewEmployee("Ann", 1, 62000.0, new DateTime(2019, 3, 1), "Leads the sales team");
Employee myBob = NewEmployee("Bob", 1, 48000.0, new DateTime(2021, 6, 15), null);
Employee myCid = NewEmployee("Cid", 2, 55000.0, new DateTime(2022, 1, 10), "Works part time");

Employee myFound = Employee.EmployeeFactory.FindEmployee(myCompany.Id, myAnn.Id);
Console.WriteLine("Found " + myFound.PrimaryKey + ": " + myFound.Name + " of " + myFound.EmployeesCompany.Name
  + ", department " + myFound.DepartmentName + ", salary " + myFound.Salary + ", notes: " + myFound.Notes);
Print("Salary at least 50000, hired since 2020:", Employee.EmployeeFactory.FindEmployeesBySalaryAndHireDate(50000.0, new DateTime(2020, 1, 1)));
Print("Active at " + myCompany.Name + ":", Employee.EmployeeFactory.FindEmployeesByCompanyNameAndStatus(myCompany.Name, EmployeeStatus.ACTIVE));
Console.WriteLine("Simple report of department 1:");
foreach (DataRow myRow in Report.ReportFactory.FindSimpleReportDataSet(1).Tables[0].Rows)
{
  Console.WriteLine("  " + string.Join(", ", myRow.ItemArray));
}

Manager myManager = Manager.MakeManager(myFound);
myManager.ProjectName = "Expansion";
myManager.ExecutiveMaterial = true;
myManager.Save();
myManager.AddManagedEmployee(myBob);
myManager.AddManagedEmployee(myCid);
myManager = Manager.ManagerFactory.FindManager(myCompany.Id, myAnn.Id);
Console.WriteLine("Manager " + myManager.Name + ", project " + myManager.ProjectName + ", executive material " + myManager.ExecutiveMaterial + ", manages:");
for (IEnumerator myEmployees = myManager.ManagedEmployeeIterator; myEmployees.MoveNext();)
{
  Console.WriteLine("  " + ((Employee) myEmployees.Current).Name);
}

Employee NewEmployee(string inName, int inDepartmentId, double inSalary, DateTime inHireDate, string inNotes)
{
  Employee myEmployee = new Employee();
  myEmployee.EmployeesCompany = myCompany;
  myEmployee.Name = inName;
  myEmployee.Status = EmployeeStatus.ACTIVE;
  myEmployee.DepartmentId = inDepartmentId;
  myEmployee.Salary = inSalary;
  myEmployee.HireDate = inHireDate;
  myEmployee.Notes = inNotes;
  myEmployee.Save();
  return myEmployee;
}

void Print(string inTitle, DataObjectCollection inEmployees)
{
  Console.WriteLine(inTitle);
  foreach (Employee myEmployee in inEmployees)
  {
    Console.WriteLine("  " + myEmployee.Name + " (" + myEmployee.Salary + ", hired " + myEmployee.HireDate.ToString("yyyy-MM-dd") + ")");
  }
}
