/*
 * EmployeeStatus defines two values, ACTIVE and IN_ACTIVE, registered with the Enumeration base
 * under this class's full name; each static helper passes that same name, so iteration, lookup,
 * validity checks and debug text see only this type's values.
 */
using System.Collections;
using com.telriren;
using com.telriren.modelframework;

namespace com.telriren.modelframework.example.model
{
	public class EmployeeStatus : Enumeration
	{


		/// <summary>
		/// Must stay above ACTIVE and IN_ACTIVE: static initializers run in textual order, so
		/// moving it lower would pass null to MakeEnumeration.
		/// </summary>
		protected internal static string EMPLOYEE_STATUS_CLASS_NAME = typeof(EmployeeStatus).FullName;

		public static EmployeeStatus ACTIVE = EmployeeStatus.MakeEnumeration("Active","ACTIVE");

		public static EmployeeStatus IN_ACTIVE = EmployeeStatus.MakeEnumeration("Inactive","INACTIVE");


		public static IEnumerator EmployeeStatusIterator
		{
			get
			{
				return Enumeration.GetEnumerationValueIterator(EMPLOYEE_STATUS_CLASS_NAME);
			}
		}

		public static EmployeeStatus GetEmployeeStatusInstance(string inValue)
		{
			return (EmployeeStatus) Enumeration.GetInstance(EMPLOYEE_STATUS_CLASS_NAME, inValue);
		}
		protected internal static EmployeeStatus MakeEnumeration(string inName, string inValue)
		{
			return (EmployeeStatus) Enumeration.MakeEnumeration(EMPLOYEE_STATUS_CLASS_NAME, inName, inValue);
		}
		public static bool IsValid(string inMnemonic)
		{
			return Enumeration.IsValid(EMPLOYEE_STATUS_CLASS_NAME, inMnemonic);
		}
		public static string EnumerationToString()
		{
			return Enumeration.GetEnumerationValueSet(EMPLOYEE_STATUS_CLASS_NAME).DebugToString();
		}
	}
}
