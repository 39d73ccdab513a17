/*
 * Checks the banners that the mobile and remote PC banner factories hand out for each connection
 * problem, and the link handlers of a clickable banner. Each factory result is compared by
 * concrete type, message text and link text against strings from the two resource classes A and F.
 * Multi-line messages are joined by the platform newline. The aliases keep the two factories and
 * the two timeout banner types apart, since they share names across namespaces.
 */
using System;
using AlneVan.FileExplorerControl.BannerMessageControl;
using AlneVan.FileExplorerControl.BannerMessageControl.FtpBannerMessages;
using AlneVan.FileExplorerControl.BannerMessageControl.MobileBannerMessages;
using AlneVan.FileExplorerControl.BannerMessageControl.RemotePcBannerMessages;
using AndroidUpdateBanners;
using ClickableBanners;
using SdCardBanners;
using Xunit;
using A = AlneVan.StringResources.Strings;
using F = FtpTransferCore.StringResources.Strings;
using Mobile = AlneVan.FileExplorerControl.BannerMessageControl.MobileBannerMessages;
using Pc = AlneVan.FileExplorerControl.BannerMessageControl.RemotePcBannerMessages;

public class BannerMessageTests
{
    /// <summary>
    /// Expected texts use the platform newline between message lines, which the banners are
    /// expected to use as well.
    /// </summary>
    private static readonly string NL = Environment.NewLine;

    /// <summary>
    /// IsType demands the exact runtime type, not a subtype. Pass null as link where the banner
    /// should carry no link text.
    /// </summary>
    private static void Check(BannerMessage banner, Type type, string text, string link)
    {
        Assert.IsType(type, banner);
        Assert.Equal(text, banner.Text);
        Assert.Equal(link, banner.LinkText);
    }

    [Fact]
    public void MobileFactoryGivesEachProblemsBanner()
    {
        // The timeout text is two lines: the general timeout message, then the mobile-specific
        // reason.
        Check(Mobile.BannerMessageFactory.GetConnectionTimeOutBannerMsg(), typeof(Mobile.ConnectionTimeOutBannerMsg), A.ConnectionTimeout + NL + A.MobileDeviceDidNotRespond, null);
        // Banners with a link keep only the short message in Text and put the reason or steps in
        // LinkText.
        Check(Mobile.BannerMessageFactory.GetWrongIDOrPasswordBannerMsg(), typeof(WrongIDOrPasswordBannerMsg), A.ConnectionRefused, A.WrongIDOrPasswordForMobileDevice);
        Check(Mobile.BannerMessageFactory.GetNetworkNotAvailableBannerMsg(), typeof(NetworkNotAvailableBannerMsg), A.NetworkNotAvailable, null);
        Check(Mobile.BannerMessageFactory.GetPleaseCheckMobileDeviceSettingsBannerMsg(), typeof(PleaseCheckMobileDeviceSettingsBannerMsg), A.ConnectionFailed, A.PleaseCheckMobileDeviceSettings);
        Check(Mobile.BannerMessageFactory.GetRootFolderNotAccessibleBannerMsg(), typeof(RootFolderNotAccessibleBannerMsg), A.RootFolderNotAccessible + NL + A.StorageAccessDeniedToPcToMobileApp + NL + A.OR + NL + A.YourPhoneNetworkProviderIsBlockingtheConnection, null);
        // This banner takes its text from the F resources, unlike most of its neighbours here.
        Check(Mobile.BannerMessageFactory.GetHostFailedToRespondBannerMsg(), typeof(HostFailedToRespondBannerMsg), F.ConnectionFailed + NL + F.WrongIDOrMobileDeviceMayNotBePresentInTheSameNetworkAsYourPC, null);
        Check(Mobile.BannerMessageFactory.GetInternetNotAvailableBannerMsg(), typeof(InternetNotAvailableBannerMsg), A.InternetNotAvailable, null);
        Check(Mobile.BannerMessageFactory.GetSDCardNotFoundBannerMsg(), typeof(SDCardNotFoundBannerMsg), A.SDCardMayNotBeAccessibleOnYourPhoneXiaomiOrMiOrHuaweiOrIsInUsbDebugging, null);
        Check(Mobile.BannerMessageFactory.GetUpdateAndroidVersionBannerMsg(), typeof(UpdateAndroidVersionBannerMsg), A.UpdateAndroidVersionAfter6, A.UpdateAndroidVersiokAfter6Steps);
        Check(Mobile.BannerMessageFactory.GetSDCardStoragePermissionsNotAllowedBannerMsg(), typeof(SdCardPermissionBannerMsg), A.GiveStoragePermissions, A.Steps);
    }

    [Fact]
    public void RemotePcFactoryGivesEachProblemsBanner()
    {
        Check(Pc.BannerMessageFactory.GetConnectionTimeOutBannerMsg(), typeof(Pc.ConnectionTimeOutBannerMsg), F.ConnectionTimeout + NL + F.RemotePcDidNotRespond, null);
        Check(Pc.BannerMessageFactory.GetWrongPasswordBannerMsg(), typeof(WrongPasswordBannerMsg), F.ConnectionRefused, F.WrongPasswordForRemotePc);
        // The remote PC factory is expected to give the same network banner type and text as the
        // mobile factory.
        Check(Pc.BannerMessageFactory.GetNetworkNotAvailableBannerMsg(), typeof(NetworkNotAvailableBannerMsg), A.NetworkNotAvailable, null);
        Check(Pc.BannerMessageFactory.GetPleaseCheckRemotePcSettingsBannerMsg(), typeof(PleaseCheckRemotePcSettingsBannerMsg), F.ConnectionFailed, F.PleaseCheckRemotePcSettings);
        Check(Pc.BannerMessageFactory.GetRemotePcNotFoundInNetworkBannerMsg(), typeof(RemotePcNotFoundInNetworkBannerMsg), A.ConnectionFailed + NL + A.RemotePcIpAddressNotFoundInNetwork, null);
        // The host name is appended straight after the message with no separator, so the expected
        // text ends in host1.
        Check(Pc.BannerMessageFactory.PleaseRunAfmBannerMsg("host1"), typeof(PleaseRunAfmBannerMsg), F.ConnectionFailed + NL + F.PleaseRunAutoFtpManagerAndEnableRemoteTransferSettingOn + "host1", null);
    }

    [Fact]
    public void ClickableBannerLinkRunsAddedHandlers()
    {
        var banner = new ClickableBannerMessage();
        int calls = 0;
        EventHandler handler = (sender, e) => calls++;
        // The same handler is added twice, so the first click counts 2. Removing it once leaves
        // one subscription, and the second click counts 1, for 3 in all.
        banner.AddLinkClicked(handler);
        banner.AddLinkClicked(handler);
        banner.OnLinkClicked();
        banner.RemoveLinkClicked(handler);
        banner.OnLinkClicked();
        Assert.Equal(3, calls);
    }
}
