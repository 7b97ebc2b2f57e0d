/*
 * A read-only set of values, supplied by Java, that describes how a grid cell container is drawn:
 * its colors, line thicknesses, a separator width and padding. Each get-only property is bound by
 * its Register attribute to a parameterless Java getter on GridCellContainerAppearance. The JNI
 * signature in that attribute sets the managed type. No setters exist, so managed code can only
 * read these values, and IGroupHeaderAppearanceProvider hands out an instance of this type for
 * group headers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Devexpress.Mivafen.Appearance {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridCellContainerAppearance']"
	[Register ("com/devexpress/mivafen/appearance/GridCellContainerAppearance", "", "Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearanceInvoker")]
	public interface IGridCellContainerAppearance : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// Bound to getBackgroundColor with signature "()I", which takes no arguments and returns a
		/// Java int, so any color encoding is whatever the Java side puts in that int.
		/// </summary>
		int BackgroundColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridCellContainerAppearance']/method[@name='getBackgroundColor' and count(parameter)=0]"
			[Register ("getBackgroundColor", "()I", "GetGetBackgroundColorHandler:Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// Read through getBorderColor. Because BottomBorderColor has its own getter, the bottom
		/// edge can report a different value from this one.
		/// </summary>
		int BorderColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridCellContainerAppearance']/method[@name='getBorderColor' and count(parameter)=0]"
			[Register ("getBorderColor", "()I", "GetGetBorderColorHandler:Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// Color for the bottom edge from getBottomBorderColor, returned as a plain int like
		/// BorderColor.
		/// </summary>
		int BottomBorderColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridCellContainerAppearance']/method[@name='getBottomBorderColor' and count(parameter)=0]"
			[Register ("getBottomBorderColor", "()I", "GetGetBottomBorderColorHandler:Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// Width reported by getFixedColumnSeparatorWidth as an int. Nothing in this interface
		/// rejects zero or negative values.
		/// </summary>
		int FixedColumnSeparatorWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridCellContainerAppearance']/method[@name='getFixedColumnSeparatorWidth' and count(parameter)=0]"
			[Register ("getFixedColumnSeparatorWidth", "()I", "GetGetFixedColumnSeparatorWidthHandler:Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// Paired with VerticalLineThickness: horizontal and vertical grid lines each get their own
		/// int thickness from a separate Java getter.
		/// </summary>
		int HorizontalLineThickness {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridCellContainerAppearance']/method[@name='getHorizontalLineThickness' and count(parameter)=0]"
			[Register ("getHorizontalLineThickness", "()I", "GetGetHorizontalLineThicknessHandler:Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// The only object-typed member here. "()Landroid/graphics/Rect;" returns a Java Rect
		/// reference, which arrives as an Android.Graphics.Rect wrapper holding left, top, right
		/// and bottom values.
		/// </summary>
		global::Android.Graphics.Rect Padding {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridCellContainerAppearance']/method[@name='getPadding' and count(parameter)=0]"
			[Register ("getPadding", "()Landroid/graphics/Rect;", "GetGetPaddingHandler:Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// Selection color from getSelectionColor, an int like the other colors here.
		/// </summary>
		int SelectionColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridCellContainerAppearance']/method[@name='getSelectionColor' and count(parameter)=0]"
			[Register ("getSelectionColor", "()I", "GetGetSelectionColorHandler:Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// Vertical line thickness from getVerticalLineThickness, read independently of
		/// HorizontalLineThickness.
		/// </summary>
		int VerticalLineThickness {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridCellContainerAppearance']/method[@name='getVerticalLineThickness' and count(parameter)=0]"
			[Register ("getVerticalLineThickness", "()I", "GetGetVerticalLineThicknessHandler:Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

	}
}
