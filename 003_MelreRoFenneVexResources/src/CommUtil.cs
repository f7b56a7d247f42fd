/*
 * Picks the logo image for a payment-type code through ImagesContainer.GetImage, so
 * ImagesContainer.InitImageContainer must already have run. The returned image is the cached,
 * shared instance.
 */
using System;
using System.Drawing;
using System.Resources;

namespace MelreRo.FenneVex.Resources
{
    public static class CommUtil
    {
        public static Image GetPayTypeLogo(string payType, bool isLpt)
        {
            Image LogoImage = null;
            // Matching ignores case because of ToLower. A null payType throws here. isLpt picks
            // the "_b" .bmp variant instead of the .jpg.
            switch (payType.ToLower())
            {
                case "alipay":
                    string alipayImgName = isLpt ? "logo_alipay_b.bmp" : "logo_alipay.jpg";
                    LogoImage = ImagesContainer.GetImage(alipayImgName);
                    break;
                case "bdpay":
                    string baiduImgName = isLpt ? "logo_baidu_b.bmp" : "logo_baidu.jpg";
                    LogoImage = ImagesContainer.GetImage(baiduImgName);
                    break;
                case "wxpay":
                    string wxImgName = isLpt ? "logo_wxpay_b.bmp" : "logo_wxpay.jpg";
                    LogoImage = ImagesContainer.GetImage(wxImgName);
                    break;
                case "best":
                    string bestImgName = isLpt ? "logo_yizhifu_b.bmp" : "logo_yizhifu.jpg";
                    LogoImage = ImagesContainer.GetImage(bestImgName);
                    break;
                // Both codes load the same image.
                case "unipay":
                case "unpay":
                    string chinapayImgName = isLpt ? "logo_unipay_b.bmp" : "logo_unipay.jpg";
                    LogoImage = ImagesContainer.GetImage(chinapayImgName);
                    break;
                case "dgpay":
                    string ddImgName = isLpt ? "logo_ccpay_b.bmp" : "logo_ccpay.jpg";
                    LogoImage = ImagesContainer.GetImage(ddImgName);
                    break;
                // Unknown codes, like resources that fail to load, return null.
                default:
                    break;
            }
            return LogoImage;
        }
    }
}
