namespace Contract.Accessory.CustomSettingsLib
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Custom settings of an accessory feature.
    /// </summary>
    [Serializable]
    [DataContract]
    public class CustomSettings
    {
    }
}
