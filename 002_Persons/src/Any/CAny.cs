using System;

namespace Any
{
    /// <summary>
    /// Base for value-like types: subclasses define value equality, a consistency check and
    /// copying. Equals is identity here, so a subclass must override Equals and GetHashCode
    /// together to get value semantics.
    /// </summary>
    public abstract class CAny
    {
        // für ERWEITERTE Referenzemantik (unveränderliche Objekte)
        
        // Check, ob Objekt Wertgleichheit aufweist
        public abstract Boolean EqualValue(CAny o);

        // Objekt in konsistentem Zustand?
        public abstract Boolean ClassInvariant();

        // Identität (Referenzen zeigen auf gleiches Objekt)
        public Boolean Equal(CAny o) { return Object.ReferenceEquals(this, o); }

        // Kopie von Objekten
        public virtual Boolean Copy(CAny o)
        {
            // Copying an object onto itself is refused with false, so subclass Copy methods assign
            // fields only when this returns true.
            if (Equal(o)) // in erweiterter Referenzemantik
                return false;  // keine Kopie anzufertigen
            else
                return true;
        }

        // Identität für HashTables
        public override Boolean Equals(Object o) { return this.Equal((CAny)o); }

        // Ableiten, wenn dieses Verhalten nicht gewünscht ist
        public override Int32 GetHashCode() { return base.GetHashCode(); }
    }
}
