/*
 * Launcher activity shown with the splash theme. It pauses the UI thread for 100 ms, then opens
 * NewHome. NoHistory keeps it off the back stack.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using System.Threading;

using PCLCrypto;



namespace LawApp
{
    [Activity(Label = "Legal and Law Terms", Theme = "@style/Theme.Splash", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait, NoHistory=true)]
    public class Splash : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            try
            {
                Thread.Sleep(100);
            }catch{

            }

            StartActivity(typeof(NewHome));
        }

    }
}
