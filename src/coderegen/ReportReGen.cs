/*
 * Report's base holds one int, Dummy, which serves both as the primary key and as the only field
 * Equals compares.
 */
using System;
using System.Data.Common;

using com;
using com.telriren;
using com.telriren.modelframework;

namespace com.telriren.modelframework.example.model.coderegen
{
	public class ReportReGen : com.telriren.modelframework.DataObject
	{
		protected int dummy;
		public ReportReGen()  { }

		public override bool Equals(object inObject)
		{
			bool returnBool = base.Equals(inObject);
			// The cast throws for a non-Report argument; a null argument yields false.
			com.telriren.modelframework.example.model.Report compare = (com.telriren.modelframework.example.model.Report) inObject;

			returnBool = compare != null && Dummy == compare.Dummy;

			return returnBool;
		}

		public virtual void ValidateReportRequiredFields(ValidationErrorSet inValidationErrorSet)
		{
		}
		public override PrimaryKey PrimaryKey
		{
			get
			{
				// Built fresh on each get, wrapping the current Dummy.
				return new IntPrimaryKey(Dummy);
			}
		}
		public int Dummy
		{
			get
			{
				return this.dummy;
			}
		}
	}
}
