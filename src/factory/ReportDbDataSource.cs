/*
 * Report's OleDb data source sets its pool name to ModelPool and overrides the key and
 * pre-operation hooks; the key hook does nothing and each pre-insert, pre-update and pre-delete
 * hook returns true.
 */
using System.Data.OleDb;
using com;
using com.telriren;
using com.telriren.modelframework;
using com.telriren.modelframework.example.model.coderegen.factory;

namespace com.telriren.modelframework.example.model.factory
{
	public class ReportDbDataSource: com.telriren.modelframework.example.model.coderegen.factory.ReportDbDataSourceReGen
	{

		public ReportDbDataSource(com.telriren.modelframework.DataObjectFactory inDataObjectFactory) : base(inDataObjectFactory)
		{
			// Set after base(inDataObjectFactory) returns, so the base constructor runs before
			// ModelPool is in place.
			DefaultPoolName = "ModelPool";
		}

		/// <summary>
		/// Empty, so no key value is set here for the given object.
		/// </summary>
		protected override void OverrideSetPrimaryKey(DataObject inDataObject, OleDbConnection inConnection, OleDbTransaction inTransaction)
		{
		}
		public override bool PreInsertHook(DataObject inDataObject, OleDbConnection inConnection, OleDbTransaction inTransaction)
		{
			return true;
		}
		public override bool PreUpdateHook(DataObject inDataObject, OleDbConnection inConnection, OleDbTransaction inTransaction)
		{
			return true;
		}
		public override bool PreDeleteHook(DataObject inDataObject, OleDbConnection inConnection, OleDbTransaction inTransaction)
		{
			return true;
		}
		public override bool PreDeleteFullHook(DataObject inDataObject, OleDbConnection inConnection, OleDbTransaction inTransaction)
		{
			return true;
		}
	}
}
