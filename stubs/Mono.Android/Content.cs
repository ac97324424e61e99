// Stand-in for Android.Content, Android.Content.PM, Android.Content.Res, Android.Net, Android.OS,
// Android.Util, Android.Graphics, Android.Text, Android.Runtime and Java.Lang of Xamarin.Android
// (Mono.Android): contexts and intents, assets, display metrics and the Java base object.
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content.Res;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string NotificationService = "notification";

        public AssetManager Assets => new AssetManager();
        public Resources Resources => new Resources();

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
        public void StartActivity(Intent intent) => Host.Start(intent);
        public void StartService(Intent service) => Host.StartService(service);

        /// <summary>
        /// Only the notification service exists here, and any other name gives null, while Android
        /// also returns its other system services.
        /// </summary>
        public Java.Lang.Object GetSystemService(string name) => name == NotificationService ? new NotificationManager() : null;
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";

        internal readonly Type Class;
        readonly Dictionary<string, string> extras = new Dictionary<string, string>();

        public Intent(Context packageContext, Type type) { Class = type; }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; }
        public Android.Net.Uri Data { get; }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name) => extras.TryGetValue(name, out var value) ? value : null;
    }

    public class DialogClickEventArgs : EventArgs { }

    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Portrait = 1 }
}

namespace Android.Content.Res
{
    public class AssetManager : Java.Lang.Object
    {
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Assets", fileName));
    }

    public class Resources : Java.Lang.Object
    {
        public Android.Util.DisplayMetrics DisplayMetrics => new Android.Util.DisplayMetrics { WidthPixels = Host.ScreenWidth };

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        string uri;

        public static Uri Parse(string uriString) => new Uri { uri = uriString };

        public override string ToString() => uri;
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object { }

    public interface IBinder { }
}

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        /// <summary>
        /// This gives the struct's default value, not the white of Xamarin's Color.White.
        /// </summary>
        public static Color White => default;
    }
}

namespace Android.Text
{
    public enum InputTypes { ClassText = 1 }
}

namespace Android
{
    public class Resource
    {
        public class Id
        {
            public const int List = 16908298;
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        // Hands the app's resource ids to the libraries' Resource classes: the app's Resource.UpdateIdValues.
        public static void UpdateIdValues()
        {
            Host.R?.GetMethod("UpdateIdValues").Invoke(null, null);
        }
    }
}

namespace Java.Lang
{
    public class Object : IDisposable
    {
        /// <summary>
        /// This does nothing here, while Xamarin's Dispose releases the object's Java peer.
        /// </summary>
        public void Dispose() { }
    }
}
