namespace Ixritro.Droid
{
    /// <summary>Ids of the Android resources that MainActivity reads.</summary>
    public partial class Resource
    {
        public partial class Layout
        {
            public const int Tabbar = 0x7f030000;
            public const int Toolbar = 0x7f030001;
        }

        public partial class Style
        {
            public const int Theme_AppCompat_Light_NoActionBar = 0x7f040000;
        }
    }
}
