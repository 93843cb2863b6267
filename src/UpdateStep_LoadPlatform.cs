using Mogo.Util;
using UnityEngine;

// Token: 0x020002DE RID: 734
public class UpdateStep_LoadPlatform : UpdateStep_Base
{
    // Token: 0x06000E75 RID: 3701 RVA: 0x0005E746 File Offset: 0x0005CB46
    public UpdateStep_LoadPlatform()
    {
        UpdateStep_Base.CurStep = UpdateStep_Base.Step.LoadPlatform;
    }

    // Token: 0x06000E76 RID: 3702 RVA: 0x0005A84C File Offset: 0x00058C4C
    private void LoadPlatApkFromDNS(string apkUrl)
    {
        if (!apkUrl.IsNullOrEmpty())
        {
            IPlatformUpdate platform = PlatformFactory.CreatePlatfrom("Android");
            platform.DoPlatformUpdate(apkUrl);
        }
        else
        {
            string errorContent = "apkUrl.IsNullOrEmpty(),跳转地址不对";
            base.ShowConfirm("异常", "无法下载客户端", "退出游戏", delegate()
            {
                Application.Quit();
            }, errorContent);
            LoggerHelper.Error(errorContent, true);
        }
    }

    // Token: 0x06000E77 RID: 3703 RVA: 0x0005E753 File Offset: 0x0005CB53
    public override void Operation(string GameConfigPath, string assetIp)
    {
        base.Operation(GameConfigPath, assetIp);
        this.LoadPlatApkFromDNS(apkUrl);
    }

    // Token: 0x06000E78 RID: 3704 RVA: 0x0005E764 File Offset: 0x0005CB64
    public static void SetApkUrl(string apkUrl_)
    {
        apkUrl = apkUrl_;
    }

    // Token: 0x04000E2B RID: 3627
    private static string apkUrl;
}
