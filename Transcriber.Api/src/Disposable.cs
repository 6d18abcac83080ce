using System;

namespace Transcriber.Api
{
    /// <summary>
    /// The dispose pattern: subclasses override Dispose(bool) to free what they hold.
    /// </summary>
    public abstract class Disposable : IDisposable
    {
        ~Disposable()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// True when called from Dispose, false from the finalizer, when only unmanaged
        /// resources may be freed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
