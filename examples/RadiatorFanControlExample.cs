/*
 * Builds a custom-mode fan control with a device and two custom settings, prints it, prints its
 * mode next to a clone whose mode was changed, then prints it as XML.
 */
#:project ../src/Software/Contract/Contract.csproj
using System;
using System.IO;
using System.Runtime.Serialization;
using Contract.Accessory.CustomSettingsLib;
using Contract.Accessory.RadiatorFanControlLib;
using Contract.Common;

var fan = new RadiatorFanControl { Mode = FanMode.Custom, Device = new Device() };
fan.CustomSettingList.Add(new CustomSettings());
fan.CustomSettingList.Add(new CustomSettings());
Console.WriteLine(fan);

var clone = fan.Clone();
clone.Mode = FanMode.Silent;
Console.WriteLine($"Original: {fan.Mode}, clone: {clone.Mode}");

using var stream = new MemoryStream();
new DataContractSerializer(typeof(RadiatorFanControl)).WriteObject(stream, fan);
// DataContractSerializer writes UTF-8 XML, so decoding the whole buffer gives the document text.
Console.WriteLine(System.Text.Encoding.UTF8.GetString(stream.ToArray()));
