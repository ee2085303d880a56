namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Enum for controlling the where popups appear.
    /// </summary>
    public enum Gravity
    {
        /// <summary>
        /// Constant for the top of the screen. This
        /// value uses the same value as Android's
        /// Gravity.TOP.
        /// </summary>
        TOP = 48,

        /// <summary>
        /// Constant for the bottom of the screen. This
        /// value uses the same value as Android's
        /// Gravity.BOTTOM.
        /// </summary>
        BOTTOM = 80,

        /// <summary>
        /// Constant for the left of the screen. This
        /// value uses the same value as Android's
        /// Gravity.LEFT.
        /// </summary>
        LEFT = 0x03,

        /// <summary>
        /// Constant for the right of the screen. This
        /// value uses the same value as Android's
        /// Gravity.RIGHT.
        /// </summary>
        RIGHT = 0x05,

        /// <summary>
        /// Constant for the center of the screen. This
        /// value uses the same value as Android's
        /// Gravity.CENTER_HORIZONTAL.
        /// </summary>
        CENTER_HORIZONTAL = 0x01,
    }
}
