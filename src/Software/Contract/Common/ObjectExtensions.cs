namespace Contract.Common
{
    using Force.DeepCloner;

    /// <summary>
    /// Extension methods for objects.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// Makes a deep copy of an object.
        /// </summary>
        /// <typeparam name="T">Type of the object.</typeparam>
        /// <param name="original">Object to be copied.</param>
        /// <returns>A deep copy of the object.</returns>
        public static T Copy<T>(this T original)
        {
            // DeepCloner copies the whole object graph, so nested objects in the result are new
            // instances.
            return original.DeepClone();
        }
    }
}
