using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Booking 
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TeslaControlContentView : ContentView {
	}
}
