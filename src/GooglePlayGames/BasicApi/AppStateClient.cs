namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// A client for the game's saved state slots.
    /// </summary>
    public interface AppStateClient
    {
        void LoadState(int slot, OnStateLoadedListener listener);

        void UpdateState(int slot, byte[] data, OnStateLoadedListener listener);
    }
}
