// Stand-in for Google Mobile Ads (Xamarin.GooglePlayServices.Ads, namespace Android.Gms.Ads): ad
// services are not rebuilt, so the banner is a view that shows nothing and LoadAd does nothing.
using Android.Content;
using Android.Views;

namespace Android.Gms.Ads
{
    public class AdView : View
    {
        public AdView(Context context) : base(context) { }

        public AdSize AdSize { get; set; }
        public string AdUnitId { get; set; }

        public void LoadAd(AdRequest request) { }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }
}
