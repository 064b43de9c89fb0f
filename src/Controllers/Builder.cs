using System;

namespace MelmeRen.Mvc.Controllers
{
    /// <summary>
    /// The base of the builders that a GenericController owns and disposes with itself.
    /// </summary>
    public abstract class Builder : IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
