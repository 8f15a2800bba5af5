namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Told when a state slot has been loaded or written.
    /// </summary>
    public interface OnStateLoadedListener
    {
    }
}
