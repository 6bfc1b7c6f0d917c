
namespace com.telriren.modelframework.example.model
{
  using com.telriren.modelframework.example.model.coderegen;
  using com.telriren.modelframework.example.model.factory;
  /// <summary>
  /// Adds a link to the Company, which is loaded from companyId after every find.
  /// </summary>
  public class Employee : EmployeeReGen
    {
        private Company employeesCompany;

        /// <summary>
        /// Sets the object that this employee has a reference to.  Because there
        /// can only be a reference to one instance of the referenced type, the
        /// method accepts only a single instance of that type.  Any existing
        /// references to an instance of the referenced type are removed automatically
        /// when this method is called.
        /// </summary>
        /// <param name="value">the company for this employee.</param>
        public virtual Company EmployeesCompany
        {
            get
            {
                return employeesCompany;
            }
            set
            {
                // Clearing the company sets CompanyId to -1 rather than 0.
                if (value == null)
                {
                    CompanyId = -1;
                }
                else
                {
                    // The id is copied when the company is set. A later change to the company's id
                    // does not follow.
                    CompanyId = value.Id;
                }

                // The reference is stored after CompanyId, so a rejected id leaves the old company
                // in place.
                this.employeesCompany = value;
            }
        }

        public Employee()
        {
        }

        /// <summary>
        ///  This method is invoked from the 
        ///  constructor immediately after the object has been instantiated.  
        ///  Any modifications
        ///  to the object as a result of a constructor (example: setting default
        ///  values for the object's properties) should be implemented in this post instantiation
        ///  method.
        /// </summary>
        protected override void PostInstantiationHook()
        {
        }

        /// <summary> This method is invoked from methods that perform a
        /// database find.  This method should be used to perform any processing that
        /// needs to be performed after data has been found from the database.
        /// 
        /// This method will be called immediately after the setReadOnlyDataObjectField
        /// has finished executing.
        /// 
        /// </summary>
        /// <exception cref=" DAOException">
        /// when a problem occurs.
        /// </exception>

        public override void PostFindHook()
        {
            // Each loaded employee triggers a separate company lookup, so a find of n rows makes n
            // extra queries.
            try
            {
                EmployeesCompany = Company.CompanyFactory.FindCompany(companyId);
            }
            catch (DAOException e)
            {
                // The DAOException is wrapped in a runtime exception so the find can report it.
                throw new MLFRuntimeException(this.GetType(), "postFindHook", e);
            }
        }

        /// <summary> This method is invoked from methods that perform a
        /// database INSERT or UPDATE on a single DataObject.  This method should be used to perform the work necessary
        /// to ensure that the data for referenced DataObjects is stored.  This method is invoked a the beginning of the
        /// INSERT/UPDATE database operation to ensure that the database does not enforce referential integrity.
        /// 
        /// Example: If DataObject "A" has a reference to DataObject "B", and we are storing "A", we will need to ensure
        /// that "B" is already stored.  We would therefore call the storeChildren method for each child object
        /// prior to actually saving the "parent" object.  It is the responsibility of the DataObject's
        /// preSaveHook to ensure that this data is committed to the database prior to the actual commit for this object.
        /// 
        /// if this method is overridden in a derived class, the method signature must return a boolean value.
        /// </summary>
        /// <returns> true if the SAVE database can continue, false if the save should be
        /// aborted.
        /// </returns>
        public override bool PreSaveHook()
        {
            return true;
        }



        /// <summary>
        /// Gets the employee factory.
        /// </summary>
        /// <value>The employee factory.</value>
        public static EmployeeFactory EmployeeFactory
        {
            get
            {
                // The factory is looked up by its full type name on every access.
                return ((EmployeeFactory)FactoryManager.GetFactoryManager().GetFactory(typeof(EmployeeFactory).FullName));
            }
        }

        public void ValidateEmployee(ValidationErrorSet inValidationErrorSet)
        {
        }

        /// <summary> This method is invoked from methods that perform a
        /// database DELETE on a single DataObject.  This method
        /// should be implemented to perform any work that needs to be performed prior
        /// to executing an DELETE on a single object before any default deletion takes place
        /// 
        /// if this method is overridden in a derived class, the method signature must return a boolean value.
        /// </summary>
        /// <returns> true if the DELETE database operation can continue, false if the DELETE should be
        /// aborted.
        /// </returns>
        /// <exception cref=" DAOException">
        /// when a problem occurs.
        /// </exception>

        public override bool PreDeleteHook()
        {
            return true;
        }

        /// <summary> This method is invoked from methods that perform a
        /// database DELETE on a single DataObject.  This method should be implemented to
        /// perform any work that needs to be performed prior to executing an 
        /// FULL DELETE on a single object before any default deletion takes place
        /// 
        /// if this method is overridden in a derived class, the method signature must return a boolean value.
        /// </summary>
        /// <returns> true if the FULL DELETE database operation can continue, false if the
        /// FULL DELETE should be aborted.
        /// </returns>
        /// <exception cref=" DAOException">
        /// when a problem occurs.
        /// </exception>
        public override bool PreDeleteFullHook()
        {
            return true;
        }
    }

}
