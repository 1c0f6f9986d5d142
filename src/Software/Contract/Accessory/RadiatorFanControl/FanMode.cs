namespace Contract.Accessory.RadiatorFanControlLib
{
    /// <summary>
    /// Fan modes
    /// </summary>
    public enum FanMode
    {
        /// <summary>
        /// The Invalid
        /// </summary>
        Invalid = -1,

        /// <summary>
        /// The silent
        /// </summary>
        Silent,

        /// <summary>
        /// The normal
        /// </summary>
        Normal,

        /// <summary>
        /// The performance
        /// </summary>
        Performance,

        /// <summary>
        /// The custom
        /// </summary>
        Custom,
    }
}
