/*
 * A source, backed by Java, for the two appearance objects of a group header: one for the header's
 * cell container and one for its text. Both are get-only properties bound through Register to
 * parameterless Java getters. Their connectors point at IGroupHeaderAppearanceProviderInvoker,
 * which supplies the handlers Java uses to call a managed implementation and the wrapper used when
 * Java supplies the implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Devexpress.Mivafen.Appearance.Providers {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.appearance.providers']/interface[@name='GroupHeaderAppearanceProvider']"
	[Register ("com/devexpress/mivafen/appearance/providers/GroupHeaderAppearanceProvider", "", "Com.Devexpress.Mivafen.Appearance.Providers.IGroupHeaderAppearanceProviderInvoker")]
	public interface IGroupHeaderAppearanceProvider : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// Returns the container appearance as an IGridCellContainerAppearance wrapper around the
		/// Java object that getGroupHeaderAppearance returns.
		/// </summary>
		global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance GroupHeaderAppearance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance.providers']/interface[@name='GroupHeaderAppearanceProvider']/method[@name='getGroupHeaderAppearance' and count(parameter)=0]"
			[Register ("getGroupHeaderAppearance", "()Lcom/devexpress/mivafen/appearance/GridCellContainerAppearance;", "GetGetGroupHeaderAppearanceHandler:Com.Devexpress.Mivafen.Appearance.Providers.IGroupHeaderAppearanceProviderInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// Text styling for group headers, wrapped as IGridTextAppearance.
		/// </summary>
		global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance GroupHeaderTextAppearance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance.providers']/interface[@name='GroupHeaderAppearanceProvider']/method[@name='getGroupHeaderTextAppearance' and count(parameter)=0]"
			[Register ("getGroupHeaderTextAppearance", "()Lcom/devexpress/mivafen/appearance/GridTextAppearance;", "GetGetGroupHeaderTextAppearanceHandler:Com.Devexpress.Mivafen.Appearance.Providers.IGroupHeaderAppearanceProviderInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

	}
}
