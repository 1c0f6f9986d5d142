/*
 * Tests RadiatorFanControl's defaults, deep cloning against the copy constructor, value equality,
 * ToString text, and round trips through DataContractSerializer and XmlSerializer. Custom() builds
 * a fresh custom-mode instance with a device and two settings on each call, so no test sees
 * another's changes.
 */
namespace Contract.Tests
{
    using System;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Contract.Accessory.CustomSettingsLib;
    using Contract.Accessory.RadiatorFanControlLib;
    using Contract.Common;
    using Xunit;

    public class RadiatorFanControlTests
    {
        private static RadiatorFanControl Custom()
        {
            var fan = new RadiatorFanControl { Mode = FanMode.Custom, Device = new Device() };
            fan.CustomSettingList.AddRange(new[] { new CustomSettings(), new CustomSettings() });
            return fan;
        }

        [Fact]
        public void NewInstanceHasDefaults()
        {
            var fan = new RadiatorFanControl();
            Assert.Equal("RadiatorFanControl", fan.Feature.Name);
            Assert.Equal(Guid.Parse("27838D6A-AD1B-40D7-93C2-0DAEC88E10B7"), fan.Feature.Id);
            Assert.Equal(FanMode.Normal, fan.Mode);
            Assert.Empty(fan.CustomSettingList);
            // Asserts that Device writes through to Profile: after assignment, Profile.Device is
            // the same object, not a copy.
            fan.Device = new Device();
            Assert.Same(fan.Device, fan.Profile.Device);
        }

        [Fact]
        public void CloneIsDeep()
        {
            var fan = Custom();
            // Cloning through ICloneable returns object, so the result is cast back; other tests
            // call fan.Clone() directly.
            var clone = (RadiatorFanControl)((ICloneable)fan).Clone();
            Assert.Equal(FanMode.Custom, clone.Mode);
            Assert.Equal(2, clone.CustomSettingList.Count);
            // NotSame on every nested object, down to a list element, is what separates a deep
            // clone from the copy constructor tested below.
            Assert.NotSame(fan.Feature, clone.Feature);
            Assert.NotSame(fan.Profile, clone.Profile);
            Assert.NotSame(fan.Device, clone.Device);
            Assert.NotSame(fan.CustomSettingList[0], clone.CustomSettingList[0]);
            clone.Mode = FanMode.Silent;
            clone.CustomSettingList.Clear();
            Assert.Equal(FanMode.Custom, fan.Mode);
            Assert.Equal(2, fan.CustomSettingList.Count);
        }

        [Fact]
        public void CopyConstructorSharesFeatureAndProfile()
        {
            var fan = Custom();
            var copy = new RadiatorFanControl(fan);
            // The copy shares Feature and Profile by reference but gets its own settings list.
            Assert.Same(fan.Feature, copy.Feature);
            Assert.Same(fan.Profile, copy.Profile);
            Assert.NotSame(fan.CustomSettingList, copy.CustomSettingList);
            // CustomSettings does not override Equals, so this element-by-element check passes
            // only if the copy's list holds the same setting objects.
            Assert.Equal(fan.CustomSettingList, copy.CustomSettingList);
        }

        [Fact]
        public void EqualsComparesValues()
        {
            var fan = new RadiatorFanControl();
            foreach (var same in new[] { new RadiatorFanControl(), new RadiatorFanControl(fan), fan.Clone() })
            {
                Assert.True(fan.Equals(same));
                Assert.Equal(fan.GetHashCode(), same.GetHashCode());
            }

            // Changing only Mode, or only the settings count, must break equality.
            Assert.False(fan.Equals(new RadiatorFanControl { Mode = FanMode.Silent }));
            var other = new RadiatorFanControl(fan);
            other.CustomSettingList.Add(new CustomSettings());
            Assert.False(fan.Equals(other));
            // Null and an object of another type both give false rather than throwing.
            Assert.False(fan.Equals(null));
            Assert.False(fan.Equals("RadiatorFanControl"));
        }

        [Fact]
        public void ToStringShowsFeatureAndMode()
        {
            var text = Custom().ToString();
            Assert.Contains("Name: RadiatorFanControl", text);
            Assert.Contains("Mode: Custom", text);
        }

        [Fact]
        public void DataContractRoundTrip()
        {
            var serializer = new DataContractSerializer(typeof(RadiatorFanControl));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, Custom());
            // WriteObject leaves the stream at its end; without rewinding, ReadObject would have
            // no data to read.
            stream.Position = 0;
            var back = (RadiatorFanControl)serializer.ReadObject(stream);
            Assert.Equal(FanMode.Custom, back.Mode);
            // The read-back feature is a different object, so this holds only if the feature type
            // compares by value, as Feature.Equals does on name and id.
            Assert.Equal(new RadiatorFanControl().Feature, back.Feature);
            Assert.NotNull(back.Device);
            Assert.Equal(2, back.CustomSettingList.Count);
        }

        [Fact]
        public void XmlRoundTripSkipsProfile()
        {
            var serializer = new XmlSerializer(typeof(RadiatorFanControl));
            var writer = new StringWriter();
            serializer.Serialize(writer, Custom());
            // Profile must not appear anywhere in the XML, yet Mode and both settings still come
            // back.
            Assert.DoesNotContain("Profile", writer.ToString());
            var back = (RadiatorFanControl)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal(FanMode.Custom, back.Mode);
            Assert.Equal(2, back.CustomSettingList.Count);
        }
    }
}
