// Stand-in for Syncfusion SfDataGrid for Xamarin.Forms (not served): lets the export stand-in read cell text.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Syncfusion.SfGridConverter.XForms")]
