namespace TestApp
{
    public partial class Resource
    {
        public partial class Id
        {
            public const int btnNotify = 0x7f080000, btnPlaySong = 0x7f080001, btnStopSond = 0x7f080002, btnVolUp = 0x7f080003, btnDownVol = 0x7f080004;
        }

        public partial class Layout { public const int activity_main = 0x7f0b0000; }

        public partial class Raw { public const int samvitnewsong = 0x7f0f0000; }
    }
}
