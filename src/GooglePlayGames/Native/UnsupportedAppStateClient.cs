/*
 * An app-state client that refuses all work: both load and update throw NotImplementedException
 * carrying the message handed to the constructor, so a caller learns why saved state is not
 * available here.
 */
using System;

namespace GooglePlayGames.Native
{

    internal class UnsupportedAppStateClient : AppStateClient
    {
        private readonly string mMessage;

        internal UnsupportedAppStateClient(string message)
        {
            mMessage = GooglePlayGames.OurUtils.Misc.CheckNotNull(message);
        }

        public void LoadState(int slot, GooglePlayGames.BasicApi.OnStateLoadedListener listener)
        {
            throw new NotImplementedException(mMessage);
        }

        public void UpdateState(int slot, byte[] data, GooglePlayGames.BasicApi.OnStateLoadedListener listener)
        {
            throw new NotImplementedException(mMessage);
        }
    }
}
