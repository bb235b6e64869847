namespace GoogleMobileAds.Api
{
    /// <summary>
    /// AdPositions for a Banner View to acceptable position constants.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The order fixes each value's underlying integer, so new values go at the end.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
