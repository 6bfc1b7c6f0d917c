/*
 * Manager extends its Employee-derived base with the employees it manages. MakeManager copies an
 * Employee's fields into a new Manager. The managed list is loaded lazily through
 * Employee.EmployeeFactory.FindEmployeesByManager and cached in managedEmployees. Add and remove
 * first set the employee's ManagerId and save it, then update the cache, so the cache changes only
 * after a successful save. RemoveAllManagedEmployees repeats the single remove for each cached
 * employee.
 */
using System;
using System.Collections;
using com;
using com.telriren;
using com.telriren.modelframework.example.model;
using com.telriren.modelframework.example.model.coderegen;
using com.telriren.modelframework.example.model.factory;
using com.telriren.modelframework;

namespace com.telriren.modelframework.example.model
{

	public class Manager: ManagerReGen
	{
		protected override void PostInstantiationHook()
		{
		}
		public override bool PreSaveHook()
		{
			return true;
		}
		public override void PostFindHook()
		{
		}
		public override bool PreDeleteHook()
		{
			return true;
		}

		public override bool PreDeleteFullHook()
		{
			return true;
		}

		public static ManagerFactory ManagerFactory
		{
			get
			{
				// Same lookup as the other entities: full type name on each get, and the cast
				// throws on a wrong registration.
				return (ManagerFactory)FactoryManager.GetFactoryManager().GetFactory(typeof(ManagerFactory).FullName);
			}
		}
		public void ValidateManager(ValidationErrorSet inValidationErrorSet)
		{
		}
		/// <summary>
		/// Promotes an Employee to a Manager (copies attributes). Can be used if client is fairly strongly typed
		/// towards primitives and doesn't want to do all the conversion.
		/// </summary>
		public static Manager MakeManager(Employee inEmployee) 
		{
			// ProjectName and ExecutiveMaterial are not copied and stay null and false; Id and
			// CompanyId are copied, so the new Manager's PrimaryKey uses the employee's pair.
			Manager aManager = new Manager();

			aManager.Id = inEmployee.Id;
			aManager.Name = inEmployee.Name;
			aManager.DepartmentId = inEmployee.DepartmentId;
			aManager.CompanyId = inEmployee.CompanyId;
			aManager.departmentName = inEmployee.DepartmentName; // set immutable here
			aManager.Notes = inEmployee.Notes;
			aManager.Salary = inEmployee.Salary;
			aManager.Status = inEmployee.Status;
			aManager.HireDate = inEmployee.HireDate;
			aManager.TerminationDate = inEmployee.TerminationDate;
			aManager.updateTimestamp = inEmployee.UpdateTimestamp;   // set protected here

			return aManager;
		}

		/// <summary>
		/// Null means not loaded yet; the property below fills it on first use and reuses it after.
		/// </summary>
		protected internal DataObjectCollection managedEmployees;
		private DataObjectCollection ManagedEmployees {
			get {
				if(managedEmployees == null) managedEmployees = Employee.EmployeeFactory.FindEmployeesByManager(this);
				return managedEmployees;
			}
		}


		public virtual System.Collections.IEnumerator ManagedEmployeeIterator
		{
			get
			{
				return ManagedEmployees.GetEnumerator();
			}
		}

		public virtual void AddManagedEmployee(Employee inEmployee)
		{
			try 
			{
				// ManagerId takes this Manager's Id only, not its CompanyId.
				inEmployee.ManagerId = Id;
				inEmployee.Save();
			}
			catch(FieldValidationFailedException exception)
			{
				// Wrapped with the method name; exceptions of other types pass through unwrapped,
				// and in every failing case the cache is left unchanged.
				throw new DAOException(this.GetType(),"addManagedEmployee", exception);
			}
			catch(ObjectValidationFailedException exception)
			{
				throw new DAOException(this.GetType(),"addManagedEmployee", exception);
			}
			catch(UpdateContentionException exception)
			{
				throw new DAOException(this.GetType(),"addManagedEmployee", exception);
			}
			ManagedEmployees.AddDataObject(inEmployee);
		}
		public virtual void RemoveManagedEmployee(Employee inEmployee)
		{
			try 
			{
				// Zero is the value written to clear the link to this Manager.
				inEmployee.ManagerId = 0;
				inEmployee.Save();
			}
			catch(FieldValidationFailedException exception)
			{
				throw new DAOException(this.GetType(),"removeManagedEmployee", exception);
			}
			catch(ObjectValidationFailedException exception)
			{
				throw new DAOException(this.GetType(),"removeManagedEmployee", exception);
			}
			catch(UpdateContentionException exception)
			{
				throw new DAOException(this.GetType(),"removeManagedEmployee", exception);
			}
			ManagedEmployees.RemoveDataObject(inEmployee);
		}
		public virtual void RemoveAllManagedEmployees()
		{
			Employee current =null;
			ArrayList allObjects = ManagedEmployees.ArrayList;
			// Walks from the last index to the first, e.g. 2, 1, 0 for three employees, so that if
			// each remove shrinks this list, earlier indexes stay valid.
			for(int i = allObjects.Count-1; i>=0; i--)
			{
				current = (Employee) allObjects[i];
				RemoveManagedEmployee(current);
			}
		}
		// use this method only for debugging - it does not throw if there is trouble
		public virtual string DebugToStringManagedEmployees()
		{
			string result = "";
			try
			{
				result = ManagedEmployees.DebugToString();
			}
			catch (System.Exception)
			{
			}
			return result;
		}
	}
}
