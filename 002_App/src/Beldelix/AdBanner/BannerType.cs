/*
 * Names the two kinds of ad banner content: an image or a web page.
 */
namespace Beldelix.AdBanner
{
    public enum BannerType 
    {
        Image,WebPage
    }
}
