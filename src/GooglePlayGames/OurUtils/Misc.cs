namespace GooglePlayGames.OurUtils
{
    using System;

    public static class Misc
    {
        /// <summary>
        /// Returns the value, and refuses null.
        /// </summary>
        public static T CheckNotNull<T>(T value)
        {
            if (value == null)
            {
                throw new ArgumentNullException();
            }

            return value;
        }
    }
}
