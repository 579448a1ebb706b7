/*
 * A Xamarin.Forms view that adds one bindable string property, AdUnitId, which is read and written
 * through GetValue and SetValue and defaults to an empty string.
 */
using Xamarin.Forms;

namespace Ixritro
{
    public class AdmobControl : View
    {
        public string AdUnitId
        {
            get { return (string)GetValue(AdUnitIdProperty); }
            set { SetValue(AdUnitIdProperty, value); }
        }
        public static readonly BindableProperty AdUnitIdProperty = BindableProperty.Create("AdUnitId", typeof(string), typeof(AdmobControl), string.Empty);
    }
}
