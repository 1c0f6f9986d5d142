namespace Contract.Common
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// A specific configuration of a feature.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Profile
    {
        /// <summary>
        /// Gets or sets the definition of the device.
        /// </summary>
        [DataMember(Order = 1)]
        public Device Device { get; set; }

        /// <summary>
        /// Generates the hash code for the current instance.
        /// </summary>
        /// <returns>Hash Code for the current instance.</returns>
        public override int GetHashCode()
        {
            // Device has no Equals or GetHashCode override, so hashing and equality follow Device
            // reference identity. A null Device hashes to 0.
            return Device?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Checks if two instances are equal by comparing the fields of the class.
        /// </summary>
        /// <param name="obj">Object to be compared with.</param>
        /// <returns>True if both instances are same.</returns>
        public override bool Equals(object obj)
        {
            var other = obj as Profile;
            if (other == null)
            {
                return false;
            }

            // The static Equals treats two null devices as equal and one null as unequal.
            return Equals(Device, other.Device);
        }

        /// <summary>
        /// Prints Class values in string format.
        /// </summary>
        /// <returns>String containing class values.</returns>
        public override string ToString()
        {
            // A null Device prints as nothing after the label.
            return "Device: " + Device;
        }
    }
}
