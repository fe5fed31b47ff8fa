using UnityEngine;

namespace GoogleMobileAds.Api
{
    // Define where the ad should be positioned on the screen.
    public enum AdPosition
    {
        /// <summary>
        /// Top is 0, so it is the default for an unset position.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    };
}
