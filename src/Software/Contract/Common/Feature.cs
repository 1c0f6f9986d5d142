namespace Contract.Common
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The name and id that define a feature.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Feature
    {
        /// <summary>
        /// Gets or sets the feature name.
        /// </summary>
        [DataMember(Order = 1)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the feature id.
        /// </summary>
        [DataMember(Order = 2)]
        public Guid Id { get; set; }

        /// <summary>
        /// Generates the hash code for the current instance.
        /// </summary>
        /// <returns>Hash Code for the current instance.</returns>
        public override int GetHashCode()
        {
            // Hashes the same fields Equals compares, so equal features hash alike. With a null
            // Name: 19 * 87 + 0 = 1653, then 1653 * 87 = 143811 plus the Id hash.
            var hash = 19;
            hash = (hash * 87) + (Name?.GetHashCode() ?? 0);
            hash = (hash * 87) + Id.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Checks if two instances are equal by comparing the fields of the class.
        /// </summary>
        /// <param name="obj">Object to be compared with.</param>
        /// <returns>True if both instances are same.</returns>
        public override bool Equals(object obj)
        {
            // Null and any non-Feature object are unequal. A subclass instance passes the cast.
            var other = obj as Feature;
            if (other == null)
            {
                return false;
            }

            // String == is ordinal and case-sensitive, and two null names count as equal.
            return Name == other.Name && Id == other.Id;
        }

        /// <summary>
        /// Prints Class values in string format.
        /// </summary>
        /// <returns>String containing class values.</returns>
        public override string ToString()
        {
            return "Name: " + Name + Environment.NewLine
                + "Id: " + Id;
        }
    }
}
