/*
 * Manager's base adds ProjectName and ExecutiveMaterial to Employee, keys objects by CompanyId and
 * Id, and marks the object dirty on each property set.
 */
using System;
using com;
using com.telriren;
using com.telriren.modelframework;
using com.telriren.modelframework.example.model.factory;

namespace com.telriren.modelframework.example.model.coderegen
{

	public class ManagerReGen : com.telriren.modelframework.example.model.Employee
	{
		protected string projectName;
		protected bool executiveMaterial;
		public ManagerReGen()  { }

		public override bool Equals(object inObject)
		{
			bool returnBool = base.Equals(inObject);
			// The cast throws if the argument is not a Manager; a null argument is never equal.
			com.telriren.modelframework.example.model.Manager compare = (com.telriren.modelframework.example.model.Manager) inObject;

			// The result rests on CompanyId, Id, ProjectName and ExecutiveMaterial, checked in
			// that order and short-circuiting after the first mismatch.
			returnBool = compare != null && CompanyId == compare.CompanyId;
			returnBool = returnBool && (Id == compare.Id);
			// Two null names match; a null name against a set one does not, and set names compare
			// with ordinal string Equals.
			returnBool = returnBool && ((ProjectName == null && compare.ProjectName == null) ||
				(ProjectName != null && compare.ProjectName != null && ProjectName.Equals(compare.ProjectName)));
			returnBool = returnBool && ExecutiveMaterial == compare.ExecutiveMaterial;

			return returnBool;
		}

		public virtual void ValidateManagerRequiredFields(ValidationErrorSet inValidationErrorSet)
		{
		}
		public override PrimaryKey PrimaryKey
		{
			get
			{
				return new com.telriren.modelframework.example.model.factory.ManagerPrimaryKey(CompanyId,Id);
			}
		}
		public string ProjectName
		{
			get
			{
				return this.projectName;
			}
			set
			{
				// Null or up to 50 characters passes the check, so 50 is accepted and 51 is not;
				// the field and Dirty change only if ValidateAttribute returns.
				ValidateAttribute("projectName", value == null || value.Length <= 50, value);
				this.projectName = value;
				Dirty = true;
			}
		}
		public bool ExecutiveMaterial
		{
			get
			{
				return this.executiveMaterial;
			}
			set
			{
				this.executiveMaterial = value;
				// Marks dirty even when the new value equals the old one.
				Dirty = true;
			}
		}
	}
}
