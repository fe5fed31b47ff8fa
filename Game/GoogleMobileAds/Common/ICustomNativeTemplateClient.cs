using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // A client interface for custom native template ads.
    internal interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        /// <summary>
        /// Asset keys come from GetAvailableAssetNames. Images come back as raw bytes and text as
        /// strings.
        /// </summary>
        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
