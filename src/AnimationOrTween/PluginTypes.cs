using UnityEngine;
#if UNITY_5_6_OR_NEWER
using UnityEngine.SceneManagement;
#endif
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using TorlaRa;
using SelteMex;
#if UNITY_ANDROID
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
#endif
using GoogleMobileAds.iOS;
using GoogleMobileAds.Api;


namespace AnimationOrTween {
    public enum EnableCondition {
        DoNothing = 0,
        EnableThenPlay = 1,
    }

    public enum DisableCondition {
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }

    public enum Trigger {
        OnClick,
        OnHover,
        OnPress,
        OnHoverTrue,
        OnHoverFalse,
        OnPressTrue,
        OnPressFalse,
        OnActivate,
        OnActivateTrue,
        OnActivateFalse,
        OnDoubleClick,
        OnSelect,
        OnSelectTrue,
        OnSelectFalse
    }

    public enum Direction {
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }
}

namespace TorlaRa
{
    public interface IinAppPurchaseEvents
    {
        void PurchaseSuccessful(String SKU);
    }
}

namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate
    }

    public interface ICustomInAppPurchaseProcessor
    {
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    public interface IDefaultInAppPurchaseProcessor
    {
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
        bool IsValidPurchase(String sku);
        String AndroidPublicKey { get; }
    }
}

namespace GoogleMobileAds.Api
{
    public interface ICustomInAppPurchase
    {
        string ProductId { get; }

        void RecordResolution(PurchaseResolutionType resolution);
    }

    public interface IInAppPurchaseResult
    {
        string ProductId { get; }
        void FinishPurchase();
    }

}

namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType
    {
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    }
}

namespace GoogleMobileAds.Common
{

    #region Custom native template unit

    interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
    #endregion  // Custom native template unit
}

namespace GoogleMobileAds.Common
{
    interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}

namespace GoogleMobileAds.Common
{
    interface IBannerClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}

namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top = 0,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}

namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown = 0,

        Male = 1,

        Female = 2
    }
}

namespace SelteMex {
    interface IuserInIcentivizedCallback {

        void incentivizeUsers();
        

    }
}

namespace GoogleMobileAds.iOS
{
    public struct NativeAdTypes
    {
        public bool CustomTemplateAd;
        public bool AppInstallAd;
        public bool ContentAd;
    }
}
