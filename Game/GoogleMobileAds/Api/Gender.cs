/*
 * Lists gender values, with Unknown as the first and default member.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    };
}
