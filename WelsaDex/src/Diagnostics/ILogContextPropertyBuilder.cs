using System;

namespace WelsaDex.Diagnostics
{
    /// <summary>
    /// Represents an interface responsible for providing a mechanism for contributing properties to the log context.
    /// </summary>
    public interface ILogContextPropertyBuilder
    {
        /// <summary>
        /// Appends a property.
        /// </summary>
        /// <param name="propertyName">Property name.</param>
        /// <param name="propertyValue">Property value.</param>
        /// <param name="destructureObjects">Determines whether the destructuring should be a shallow copy or a deep copy.</param>
        /// <returns>Self.</returns>
        ILogContextPropertyBuilder WithProperty(string propertyName, object propertyValue, bool destructureObjects = false);

        /// <summary>
        /// Creates a logging context to use to decorate contributed properties with.
        /// </summary>
        /// <returns>Logging context.</returns>
        IDisposable Build();
    }
}
