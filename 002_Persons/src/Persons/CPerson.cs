/*
 * Person with first name, name, address, sex and birthday, kept under an invariant that the three
 * strings are non-empty and the birthday is a valid date. Every string setter writes the value,
 * checks the whole object, and restores the old value before throwing ClassInvariantException. The
 * birthday is stored as a fresh CDate made from the given one, both in the constructors and in
 * Copy. Equality and hashing compare all five fields by value, with birthdays compared through
 * CDate's ==.
 */
using System;
using Date;
using Any;
using MyExceptions;
using BaseTypes;

namespace Persons
{
    public class CPerson : CAny
    {
        private String firstname_;
        private String name_;
        private String address_;
        private TSex sex_;
        private CDate birthday_;

        /// <summary>
        /// The defaults are empty strings, which ClassInvariant rejects; since each setter rechecks
        /// the whole object, such a person reaches a valid state only through Copy from a valid
        /// one.
        /// </summary>
        public CPerson() : this(String.Empty, String.Empty, String.Empty, TSex.MALE, new CDate()) { }
        public CPerson(String fname, String name, String addr, TSex sex, CDate dob)
        {
            firstname_ = fname;
            name_ = name;
            address_ = addr;
            sex_ = sex;
            birthday_ = new CDate(dob);
        }

        public CPerson(CPerson pers)
        {
            firstname_ = pers.FirstName;
            name_ = pers.Name;
            address_ = pers.Address;
            sex_ = pers.Sex;
            birthday_ = new CDate(pers.Birthday);
        }

        /// <summary>
        /// The source is validated before anything is written, so a rejected copy leaves this
        /// object unchanged; base.Copy only rules out copying from itself.
        /// </summary>
        public override Boolean Copy(CAny o)
        {
            CPerson p = o as CPerson;
            if (ReferenceEquals(p, null)) return false;
            if (p.ClassInvariant())
                if (base.Copy(o))
                {
                    firstname_ = p.FirstName;
                    name_ = p.Name;
                    address_ = p.Address;
                    sex_ = p.Sex;
                    birthday_ = new CDate(p.Birthday);
                    return true;
                }
                else
                    return false;
            else
                return false;

        }


        //    invariant firstname /= ""
        //    invariant name /= ""
        //    invariant address /= ""
        public override Boolean ClassInvariant()
        {
            return Birthday.ClassInvariant() && FirstName != String.Empty && Name != String.Empty && Address != String.Empty;
        }

        /// <summary>
        /// The exact type check stops a CPerson from equalling a CEmployee that has the same person
        /// data.
        /// </summary>
        public override Boolean EqualValue(CAny o)
        {
            // An employee is a CPerson too, but it only equals another employee.
            if (!(o is CPerson) || o.GetType() != GetType()) return false;
            CPerson person = o as CPerson;
            if (!ReferenceEquals(person, null) && this == person) return true;
            return false;

        }

        public override Boolean Equals(object o) { return this.EqualValue(o as CAny); }

        /// <summary>
        /// Consistent with ==: equal persons have equal field hashes, so their sums match.
        /// </summary>
        public override Int32 GetHashCode() { return FirstName.GetHashCode() + Name.GetHashCode() + Address.GetHashCode() + Sex.GetHashCode() + Birthday.GetHashCode(); }

        public static Boolean operator ==(CPerson p1, CPerson p2) { return p1.FirstName == p2.FirstName && p1.Name == p2.Name && p1.Address == p2.Address && p1.Sex == p2.Sex && p1.Birthday == p2.Birthday; }
        public static Boolean operator !=(CPerson p1, CPerson p2) { return !(p1 == p2); }

        public String FirstName
        {
            get { return firstname_; }
            // E.g. setting FirstName to "Ann" still throws "Empty first name not supported!" while
            // Name is empty, because the check covers all fields.
            set
            {
                String prior = firstname_;
                firstname_ = value;
                if (!ClassInvariant())
                {
                    firstname_ = prior;
                    throw new ClassInvariantException("Empty first name not supported!");
                }

            }
        }

        public String Name
        {
            get { return name_; }
            set
            {
                String prior = name_;
                name_ = value;
                if (!ClassInvariant())
                {
                    name_ = prior;
                    throw new ClassInvariantException("Empty name not supported!");
                }
            }
        }

        public String Address
        {
            get { return address_; }
            set
            {
                String prior = address_;
                address_ = value;
                if (!ClassInvariant())
                {
                    address_ = prior;
                    throw new ClassInvariantException("Empty address not supported!");
                }
            }
        }

        /// <summary>
        /// Returns the stored CDate itself, not a copy made on access.
        /// </summary>
        public CDate Birthday
        {
            get { return birthday_; }
        }

        public TSex Sex
        {
            get { return sex_; }
        }

    }
}
