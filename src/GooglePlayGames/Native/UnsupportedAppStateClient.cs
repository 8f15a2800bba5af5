/*
 * Stands in for an app-state client where that feature cannot be used. It keeps a message given at
 * construction and throws it from each load or update call.
 */
namespace GooglePlayGames.Native
{
    using System;
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.OurUtils;

    /// <summary>
    /// Implementation of <see cref="AppStateClient"/> which always
    /// throws when you try to use it.
    /// </summary>
    internal class UnsupportedAppStateClient : AppStateClient
    {
        private readonly string mMessage;

        internal UnsupportedAppStateClient(string message)
        {
            mMessage = Misc.CheckNotNull(message);
        }

        public void LoadState(int slot, OnStateLoadedListener listener)
        {
            throw new NotImplementedException(mMessage);
        }

        /// <summary>
        /// The slot, data and listener are ignored, and the listener is never called, so callers
        /// get the exception and no callback.
        /// </summary>
        public void UpdateState(int slot, byte[] data, OnStateLoadedListener listener)
        {
            throw new NotImplementedException(mMessage);
        }
    }
}
