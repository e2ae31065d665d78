namespace App
{
    /// <summary>
    /// Integer value with value-based equality
    /// </summary>
    public class ValueKey
    {
        private int _value;

        /// <summary>
        /// ValueKey constructor
        /// </summary>
        /// <param name="value">Initial value</param>
        public ValueKey(int value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Stored value
        /// </summary>
        public int Value
        {
            get { return this._value; }
            // Only this class and derived types can change the value after construction.
            protected set { this._value = value; }
        }

        /// <summary>
        /// Tells if the value is equal to another value key
        /// </summary>
        /// <param name="obj">ValueKey object to base the comparison on</param>
        /// <returns>true if equal, otherwise false</returns>
        public override bool Equals(object obj)
        {
            // The exact type check means keys of different types never equal each other, even with
            // the same value, whichever side is asked.
            if (obj == null || !(obj.GetType() == this.GetType())) return false;
            ValueKey other = (ValueKey)obj;
            return (this.Value == other.Value);
        }

        /// <summary>
        /// Equal keys give the same hash, so they find each other in dictionaries and sets.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Value.GetHashCode();
        }
    }
}
