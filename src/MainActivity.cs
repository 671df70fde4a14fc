/*
 * Builds one screen whose buttons post a notification, play and stop a bundled audio resource, and
 * raise or lower the music stream volume. OnCreate attaches every handler as a closure. The
 * notification and playback handlers share the fields count and mp, which persist across clicks.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Content;
using Android.Support.V4.App;
using Android.Media;

namespace TestApp
{
    [Activity(Label = "Sample Music App", Theme = "@style/AppTheme.NoActionBar", MainLauncher = true)]
    public class MainActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.activity_main);

            // Get our button from the layout resource,
            // and attach an event to it
            Button btn = FindViewById<Button>(Resource.Id.btnNotify);

            // Each click posts with the fixed id 1, so the new notification replaces the previous
            // one instead of stacking. count is read and then incremented, so successive texts
            // show 1, 2, 3.
            btn.Click += (sender, e) =>
            {
                Notification notification =
                    new NotificationCompat.Builder(this)
                        .SetContentTitle("Demo - Notifications")
                        .SetContentText("Clicked " + (count++) + " times!")
                        .SetSmallIcon(17301521)
                        .SetGroup("testGroup")
                        .Build();

                NotificationManagerCompat notificationManager = NotificationManagerCompat.From(this);
                notificationManager.Notify(1, notification);
                btn.Text = "Check Notification!";
            };

            Button btn1 = FindViewById<Button>(Resource.Id.btnPlaySong);

            btn1.Click += (sender, e) =>
             {
                 // Releasing the old player before creating a new one makes repeated clicks
                 // restart playback from the beginning rather than overlap two players.
                 if (mp != null)
                 {
                     mp.Release();
                 }
                 mp = MediaPlayer.Create(this, Resource.Raw.samvitnewsong);
                 mp.Start();
                 btn1.Text = "Song is Playing Now enjoy :)";
             };

            Button btn2 = FindViewById<Button>(Resource.Id.btnStopSond);

            btn2.Click += (sender, e) =>
             {
                 // The stopped player stays in mp, and the play handler releases it on the next
                 // click.
                 if (mp != null && mp.IsPlaying) {
                     mp.Stop();
                     btn2.Text = "Song Playing Stopped :( ";
                 }
             };

            // Fetched once and captured by both volume handlers.
            AudioManager audios = (AudioManager)GetSystemService(Context.AudioService);

            Button voluUp = FindViewById<Button>(Resource.Id.btnVolUp);
            voluUp.Click += delegate
            {
                // Moves the music stream one step and plays the feedback sound. The Lower handler
                // mirrors this.
                audios.AdjustStreamVolume(Stream.Music, Android.Media.Adjust.Raise, VolumeNotificationFlags.PlaySound);
            };

            Button voluDown = FindViewById<Button>(Resource.Id.btnDownVol);
            voluDown.Click += delegate
            {
                audios.AdjustStreamVolume(Stream.Music, Android.Media.Adjust.Lower, VolumeNotificationFlags.PlaySound);
            };
        }

        private MediaPlayer mp;
        /// <summary>
        /// Starts at 1, so the first notification reads "Clicked 1 times!".
        /// </summary>
        private int count = 1;
    }
}
