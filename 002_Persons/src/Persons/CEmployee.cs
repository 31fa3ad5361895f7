/*
 * Employee extends a person with an ID, salary and vacation days, and adds its own checks to the
 * inherited invariant: a non-empty ID and non-negative salary and vacation. Copy and the copy
 * constructor go through CPerson first and then take the employee fields. The salary and vacation
 * setters roll back and throw when the whole object would break the invariant. Value equality and
 * hashing add the three fields to those of the person part.
 */
using System;
using Any;
using Date;
using MyExceptions;
using BaseTypes;

namespace Persons
{
    public class CEmployee : CPerson
    {
        // new attributes
        private String employeeId_;
        private float salary_;
        private int vacation_;

        public CEmployee() : this(String.Empty, String.Empty, String.Empty, TSex.MALE, new CDate(), String.Empty, 0f, 0) { }

        public CEmployee(String fname, String name, String addr, TSex sex, CDate dob, String empId, float sal, int vac) : base(fname, name, addr, sex, dob)
        {
            employeeId_ = empId;
            salary_ = sal;
            vacation_ = vac;
        }

        public CEmployee(CEmployee emp) : base(emp)
        {
            employeeId_ = emp.EmployeeID;
            salary_ = emp.Salary;
            vacation_ = emp.Vacation;
        }

        /// <summary>
        /// base.Copy runs CPerson.Copy, whose ClassInvariant call dispatches back to this class,
        /// and which returns false when o is this object itself, leaving all fields untouched.
        /// </summary>
        public override Boolean Copy(CAny o)
        {
            CEmployee e = o as CEmployee;
            if (ReferenceEquals(e, null)) return false;
            if (e.ClassInvariant())
                if (base.Copy(o))
                {
                    employeeId_ = e.EmployeeID;
                    salary_ = e.Salary;
                    vacation_ = e.Vacation;
                    return true;
                }
                else
                    return false;
            else
                return false;

        }

        //  invariant employeeID /= ""
        //  invariant salary >= 0
        //  invariant vacation >= 0


        public override Boolean ClassInvariant()
        {
            // The person part is checked first, so an employee with an empty name fails even with
            // a valid ID.
            return base.ClassInvariant() && employeeId_ != String.Empty && salary_ >= 0 && vacation_ >= 0;
        }

        public override Boolean EqualValue(CAny o)
        {
            if (!(o is CEmployee)) return false;
            CEmployee employee = o as CEmployee;
            if (!ReferenceEquals(employee, null) && this == employee) return true;
            return false;

        }

        public override Boolean Equals(object o) { return this.EqualValue(o as CAny); }

        public override Int32 GetHashCode() { return base.GetHashCode() + EmployeeID.GetHashCode() + Salary.GetHashCode() + Vacation.GetHashCode(); }

        /// <summary>
        /// The casts make the compiler pick CPerson's operator for the person fields instead of
        /// calling this operator again.
        /// </summary>
        public static Boolean operator ==(CEmployee e1, CEmployee e2) { return (CPerson)e1 == (CPerson)e2 && e1.EmployeeID == e2.EmployeeID && e1.Salary == e2.Salary && e1.Vacation == e2.Vacation; }
        public static Boolean operator !=(CEmployee e1, CEmployee e2) { return !(e1 == e2); }


        #region Attribute

        /// <summary>
        /// Read-only: the ID is set only through the constructors or Copy.
        /// </summary>
        public String EmployeeID
        {
            get { return employeeId_; }
        }

        public float Salary
        {
            get { return salary_; }
            set
            {
                float prior = salary_;
                salary_ = value;
                // ClassInvariant covers the whole employee, so this also throws, with the same
                // message, if some other field already breaks it.
                if (!ClassInvariant())
                {
                    salary_ = prior;
                    throw new ClassInvariantException("This Salary is not supported.");
                }
            }
        }

        public int Vacation
        {
            get { return vacation_; }
            set
            {
                int prior = vacation_;
                vacation_ = value;
                if (!ClassInvariant())
                {
                    vacation_ = prior;
                    throw new ClassInvariantException("This Vacation is not supported.");
                }
            }
        }

        #endregion
    }
}
