namespace Contract.Common
{
    /// <summary>
    /// Marks a class that stores the settings of a feature.
    /// </summary>
    public interface IFeature
    {
    }
}
