// Stand-in for the Android platform and its launcher.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Widget;

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Runtime { }

namespace Android.Views { }

namespace Android.Content
{
    public class Context
    {
        public const string AudioService = "audio";
        public object GetSystemService(string name) => name == AudioService ? new Media.AudioManager() : null;

        // Ids are named by the generated TestApp.Resource class.
        internal static string ResourceName(string kind, int id) => Type.GetType("TestApp.Resource+" + kind).GetFields().First(field => (int)field.GetValue(null) == id).Name;
    }
}

namespace Android.App
{
    public class ActivityAttribute : Attribute { public string Label, Theme; public bool MainLauncher; }

    public record Notification { public string Title, Text; }

    public class Activity : Context
    {
        private Dictionary<string, Button> views = new();

        public static void Main()
        {
            Activity activity = new TestApp.MainActivity();
            activity.OnCreate(null);
            while (Console.ReadLine() is string line)
            {
                activity.views[line].PerformClick();
            }
        }

        protected virtual void OnCreate(OS.Bundle savedInstanceState) { }

        public void SetContentView(int layoutResID)
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            foreach (XElement element in XDocument.Load($"{AppContext.BaseDirectory}Resources/layout/{ResourceName("Layout", layoutResID)}.xml").Descendants("Button"))
            {
                string id = element.Attribute(android + "id").Value.Replace("@+id/", "");
                views[id] = new Button { Id = id, Text = element.Attribute(android + "text").Value };
            }
        }

        /// <summary>
        /// An id with no matching button throws here, unlike Android, where FindViewById returns
        /// null.
        /// </summary>
        public T FindViewById<T>(int id) where T : Button => (T)views[ResourceName("Id", id)];
    }
}

namespace Android.Widget
{
    public class Button
    {
        public string Id;
        public event EventHandler Click;
        public string Text { set => Console.WriteLine($"{Id}: {value}"); }
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }
}

namespace Android.Support.V4.App
{
    using Android.App;

    public class NotificationCompat
    {
        public record Builder : Notification
        {
            public Builder(Context context) { }
            public Builder SetContentTitle(string title) => this with { Title = title };
            public Builder SetContentText(string text) => this with { Text = text };
            /// <summary>
            /// The icon is ignored in this stub, unlike Android, which shows it with the
            /// notification.
            /// </summary>
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetGroup(string groupKey) => this;
            public Notification Build() => this;
        }
    }

    public class NotificationManagerCompat
    {
        public static NotificationManagerCompat From(Context context) => new();
        /// <summary>
        /// Only prints the title and text, whereas Android posts the notification to the system.
        /// </summary>
        public void Notify(int id, Notification notification) => Console.WriteLine($"Notification {id}: {notification.Title}, {notification.Text}");
    }
}

namespace Android.Media
{
    public enum Stream { Music }

    public enum Adjust { Raise, Lower }

    public enum VolumeNotificationFlags { PlaySound }

    public class AudioManager
    {
        /// <summary>
        /// Only prints the stream and direction and ignores the flags, unlike Android, which
        /// changes the volume.
        /// </summary>
        public void AdjustStreamVolume(Stream streamType, Adjust direction, VolumeNotificationFlags flags) => Console.WriteLine($"Volume {streamType}: {direction}");
    }

    public class MediaPlayer
    {
        private string song, state;
        public bool IsPlaying => state == "Playing";
        public static MediaPlayer Create(Context context, int resid) => new() { song = Context.ResourceName("Raw", resid) };
        public void Start() => Show("Playing");
        public void Stop() => Show("Stopped");
        public void Release() => Show("Released");
        private void Show(string action) => Console.WriteLine($"{state = action} {song}");
    }
}
