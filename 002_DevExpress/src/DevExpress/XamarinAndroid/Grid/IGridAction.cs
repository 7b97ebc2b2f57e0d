using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='GridAction']"
	[Register ("com/devexpress/mivafen/providers/GridAction", "", "DevExpress.XamarinAndroid.Grid.IGridActionInvoker")]
	public interface IGridAction : IJavaObject, IDisposable, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='GridAction']/method[@name='canDragRow' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("canDragRow", "(I)Z", "GetCanDragRow_IHandler:DevExpress.XamarinAndroid.Grid.IGridActionInvoker, DevExpress.Xamarin.Android.Grid")]
		bool CanDragRow (int sourceRowIndex);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='GridAction']/method[@name='canDropRow' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("canDropRow", "(II)Z", "GetCanDropRow_IIHandler:DevExpress.XamarinAndroid.Grid.IGridActionInvoker, DevExpress.Xamarin.Android.Grid")]
		bool CanDropRow (int sourceRowIndex, int targetRowIndex);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='GridAction']/method[@name='canLoadMore' and count(parameter)=0]"
		[Register ("canLoadMore", "()Z", "GetCanLoadMoreHandler:DevExpress.XamarinAndroid.Grid.IGridActionInvoker, DevExpress.Xamarin.Android.Grid")]
		bool CanLoadMore ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='GridAction']/method[@name='canPullToRefresh' and count(parameter)=0]"
		[Register ("canPullToRefresh", "()Z", "GetCanPullToRefreshHandler:DevExpress.XamarinAndroid.Grid.IGridActionInvoker, DevExpress.Xamarin.Android.Grid")]
		bool CanPullToRefresh ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='GridAction']/method[@name='cellDoubleTap' and count(parameter)=3 and parameter[1][@type='com.devexpress.mivafen.models.GridElement'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("cellDoubleTap", "(Lcom/devexpress/mivafen/models/GridElement;II)V", "GetCellDoubleTap_Lcom_devexpress_mivafen_models_GridElement_IIHandler:DevExpress.XamarinAndroid.Grid.IGridActionInvoker, DevExpress.Xamarin.Android.Grid")]
		void CellDoubleTap (global::DevExpress.XamarinAndroid.Grid.GridElement gridElement, int visualIndex, int modelIndex);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='GridAction']/method[@name='cellLongPress' and count(parameter)=3 and parameter[1][@type='com.devexpress.mivafen.models.GridElement'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("cellLongPress", "(Lcom/devexpress/mivafen/models/GridElement;II)V", "GetCellLongPress_Lcom_devexpress_mivafen_models_GridElement_IIHandler:DevExpress.XamarinAndroid.Grid.IGridActionInvoker, DevExpress.Xamarin.Android.Grid")]
		void CellLongPress (global::DevExpress.XamarinAndroid.Grid.GridElement gridElement, int visualIndex, int modelIndex);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='GridAction']/method[@name='cellTap' and count(parameter)=3 and parameter[1][@type='com.devexpress.mivafen.models.GridElement'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("cellTap", "(Lcom/devexpress/mivafen/models/GridElement;II)V", "GetCellTap_Lcom_devexpress_mivafen_models_GridElement_IIHandler:DevExpress.XamarinAndroid.Grid.IGridActionInvoker, DevExpress.Xamarin.Android.Grid")]
		void CellTap (global::DevExpress.XamarinAndroid.Grid.GridElement gridElement, int visualIndex, int modelIndex);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='GridAction']/method[@name='cellTapConfirmed' and count(parameter)=3 and parameter[1][@type='com.devexpress.mivafen.models.GridElement'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("cellTapConfirmed", "(Lcom/devexpress/mivafen/models/GridElement;II)V", "GetCellTapConfirmed_Lcom_devexpress_mivafen_models_GridElement_IIHandler:DevExpress.XamarinAndroid.Grid.IGridActionInvoker, DevExpress.Xamarin.Android.Grid")]
		void CellTapConfirmed (global::DevExpress.XamarinAndroid.Grid.GridElement gridElement, int visualIndex, int modelIndex);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='GridAction']/method[@name='closeEditor' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("closeEditor", "(Z)Z", "GetCloseEditor_ZHandler:DevExpress.XamarinAndroid.Grid.IGridActionInvoker, DevExpress.Xamarin.Android.Grid")]
		bool CloseEditor (bool acceptChanges);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='GridAction']/method[@name='dropRow' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("dropRow", "(II)V", "GetDropRow_IIHandler:DevExpress.XamarinAndroid.Grid.IGridActionInvoker, DevExpress.Xamarin.Android.Grid")]
		void DropRow (int sourceRowIndex, int targetRowIndex);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='GridAction']/method[@name='loadMore' and count(parameter)=0]"
		[Register ("loadMore", "()V", "GetLoadMoreHandler:DevExpress.XamarinAndroid.Grid.IGridActionInvoker, DevExpress.Xamarin.Android.Grid")]
		void LoadMore ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='GridAction']/method[@name='pullTeRefresh' and count(parameter)=0]"
		[Register ("pullTeRefresh", "()V", "GetPullTeRefreshHandler:DevExpress.XamarinAndroid.Grid.IGridActionInvoker, DevExpress.Xamarin.Android.Grid")]
		void PullTeRefresh ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='GridAction']/method[@name='selectionChanged' and count(parameter)=3 and parameter[1][@type='android.view.View'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("selectionChanged", "(Landroid/view/View;II)V", "GetSelectionChanged_Landroid_view_View_IIHandler:DevExpress.XamarinAndroid.Grid.IGridActionInvoker, DevExpress.Xamarin.Android.Grid")]
		void SelectionChanged (global::Android.Views.View view, int visualIndex, int modelIndex);
	}
}
