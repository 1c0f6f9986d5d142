namespace Contract.Accessory.RadiatorFanControlLib
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Common;
    using CustomSettingsLib;
    using System.ComponentModel;

    /// <summary>
    /// This class stores information about what RadiatorFanControl feature settings are shared between different versions of this feature.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RadiatorFanControl : IFeature,
    IEquatable<RadiatorFanControl>, ICloneable
    {
        /// <summary>
        /// Feature Name.
        /// </summary>
        public static readonly string _name = "RadiatorFanControl";

        /// <summary>
        /// An Id for the radiator fan control feature.
        /// </summary>
        public static readonly Guid _id = Guid.Parse("27838D6A-AD1B-40D7-93C2-0DAEC88E10B7");
        
        private Common.Feature _feature;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadiatorFanControl"/> class.
        /// </summary>
        public RadiatorFanControl()
        {
            // Feature has no setter, so the name and id are written through the instance created
            // here.
            _feature = new Common.Feature();
            Feature.Name = _name;
            Feature.Id = _id;
            Profile = new Profile();
            // Keep this in step with the DefaultValue attribute on Mode.
            Mode = FanMode.Normal;
            CustomSettingList = new List<CustomSettings>();
        }


        /// <summary>
        /// Sets the feature before data contract deserialization, which skips the constructor.
        /// </summary>
        /// <param name="context">The streaming context.</param>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            // DataContract deserialization skips the constructor, and _feature is not a data
            // member. Without this, Feature would be null after deserializing, and Equals,
            // GetHashCode and ToString would throw.
            _feature = new Common.Feature { Name = _name, Id = _id };
        }

        /// <summary>
        /// Clone for ICloneable.
        /// </summary>
        /// <returns>A cloned object.</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>New instance.</returns>
        public RadiatorFanControl Clone()
        {
            return ObjectExtensions.Copy(this);
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="other">Structure to be copied.</param>
        public RadiatorFanControl(RadiatorFanControl other)
        {
            // Feature and Profile are taken from other as they are. Only the list is new: it holds
            // the same items, so adding or removing items here does not change other's list.
            _feature = other.Feature;
            Profile = other.Profile;
            Mode = other.Mode;
            CustomSettingList = new List<CustomSettings>(other.CustomSettingList);
        }

        /// <summary>
        /// <para>Gets or sets the definition of the device.</para>
        /// </summary>
        /// 
        /// <value>
        /// <para>The device stored in the profile.</para>
        /// </value>
        [XmlIgnore]
        public Device Device
        {
            get
            {
                // Device is stored on Profile, not on this class, so Profile must be set before
                // Device is read or written.
                return Profile.Device;
            }

            set
            {
                Profile.Device = value;
            }
        }

        /// <summary>
        /// Gets the feature definition.
        /// </summary>
        /// 
        /// <value>
        /// <para>The feature holding the name and id of this feature.</para>
        /// </value>
        public Feature Feature
        {
            get
            {
                return _feature;
            }
        }

        /// <summary>
        /// <para>Gets or sets the definition of the profile</para>
        /// </summary>
        /// 
        /// <value>
        /// <para>The parameters are encapsulated in a struct that describes 
        /// a specific configuration.</para>
        /// </value>
        [DataMember(Order = 1)]
        [XmlIgnore]
        public Profile Profile { get; set; }

        /// <summary>
        /// Radiator Fan modes
        /// </summary>
        [DataMember(Order = 2)]
        [DefaultValue(FanMode.Normal)]
        public FanMode Mode { get; set; }


        /// <summary>
        /// Gets or sets the custom settings list for the RadiatorFanControl feature.
        /// </summary>
        [DataMember(Order = 3, IsRequired = false)]
        public List<CustomSettings> CustomSettingList { get; set; }

        /// <summary>
        /// Generates the hash code for the current instance.
        /// </summary>
        /// <returns>Hash Code for the current instance.</returns>
        public override int GetHashCode()
        {
            var hash = 19;
            hash = (hash * 87) + Feature.GetHashCode();
            hash = (hash * 87) + Profile.GetHashCode();
            hash = (hash * 87) + Mode.GetHashCode();
            // Only the list count is mixed in. This stays consistent with Equals, because equal
            // sequences always have equal counts. The first step gives 19 * 87 = 1653, plus the
            // Feature hash. Arithmetic may wrap on overflow in an unchecked context.
            hash = (hash * 87) + CustomSettingList.Count;
            return hash;
        }

        /// <summary>
        /// Checks if two instances are equal by comparing the fields of the class.
        /// </summary>
        /// <param name="obj">Object to be compared with.</param>
        /// <returns>True if both instances are same.</returns>
        public override bool Equals(object obj)
        {
            var other = obj as RadiatorFanControl;
            if (other == null)
            {
                return false;
            }

            return Equals(other);
        }

        /// <summary>
        /// Compares object to the RadiatorFanControl class.
        /// </summary>
        /// <param name="other">Instance of the class to be checked.</param>
        /// <returns>True if both instances are same.</returns>
        public bool Equals(RadiatorFanControl other)
        {
            // SequenceEqual compares items in order, so the same settings in a different order are
            // not equal. Feature, Profile and CustomSettingList must be non-null, or this throws.
            if (other != null && Feature.Equals(other.Feature)
                && Profile.Equals(other.Profile)
                && Mode.Equals(other.Mode)
                && CustomSettingList.SequenceEqual(other.CustomSettingList))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Prints Class values in string format.
        /// </summary>
        /// <returns>String containing class values.</returns>
        public override string ToString()
        {
            return Feature + Environment.NewLine
                + Profile+Environment.NewLine
                + "Mode: "+ Mode+Environment.NewLine
                + "Custom Settings List: "+ CustomSettingList;
        }
    }
}
