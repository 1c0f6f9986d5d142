namespace Contract.Common
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The definition of a device that a profile stores.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Device
    {
    }
}
