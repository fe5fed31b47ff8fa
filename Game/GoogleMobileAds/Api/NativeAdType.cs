/*
 * Enumerates native ad kinds; CustomTemplate is the only member defined.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate
    };
}
