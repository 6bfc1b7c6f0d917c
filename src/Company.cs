/*
 * Company leaves every lifecycle hook as a no-op, with the pre-save and pre-delete checks
 * returning true, and reaches its factory through the shared FactoryManager.
 */
using com.telriren;
using com.telriren.modelframework;
using com.telriren.modelframework.example.model.coderegen;
using com.telriren.modelframework.example.model.factory;

namespace com.telriren.modelframework.example.model
{
	public class Company: CompanyReGen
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

		public static CompanyFactory CompanyFactory
		{
			get
			{
				// Looked up by the factory's full type name on each get; the cast throws if the
				// registered object is not a CompanyFactory.
				return (CompanyFactory)FactoryManager.GetFactoryManager().GetFactory(typeof(CompanyFactory).FullName);
			}
		}
		public void ValidateCompany(ValidationErrorSet inValidationErrorSet)
		{
		}
		public Company(){}
	}
}
