/*
 * A read-only set of text styling values for the grid, supplied by Java. It covers styling for the
 * main text, a separately styled affix, prefix and suffix strings, a mask with its placeholder
 * character, and a selection text color. Each get-only property is tied by Register to a
 * parameterless getter of the Java GridTextAppearance, and the JNI signature decides the managed
 * type: "()I" is int, "()Z" bool, "()F" float and "()C" char, while the object signatures map to
 * string or Typeface. IGroupHeaderAppearanceProvider returns an instance of this type for group
 * header text.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Devexpress.Mivafen.Appearance {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridTextAppearance']"
	[Register ("com/devexpress/mivafen/appearance/GridTextAppearance", "", "Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker")]
	public interface IGridTextAppearance : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// Affix color as a Java int. The Affix getters form a style set parallel to the Text
		/// getters, so the affix can report styling that differs from the main text.
		/// </summary>
		int AffixColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridTextAppearance']/method[@name='getAffixColor' and count(parameter)=0]"
			[Register ("getAffixColor", "()I", "GetGetAffixColorHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// Indent for the affix as an int from getAffixIndent. It has no Text counterpart, and no
		/// range is enforced here.
		/// </summary>
		int AffixIndent {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridTextAppearance']/method[@name='getAffixIndent' and count(parameter)=0]"
			[Register ("getAffixIndent", "()I", "GetGetAffixIndentHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// "()Z" maps a Java boolean to bool, and true means the affix reports strikethrough
		/// styling.
		/// </summary>
		bool AffixIsStrikethrough {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridTextAppearance']/method[@name='getAffixIsStrikethrough' and count(parameter)=0]"
			[Register ("getAffixIsStrikethrough", "()Z", "GetGetAffixIsStrikethroughHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// Underline flag for the affix, independent of AffixIsStrikethrough, so both flags can be
		/// true at once.
		/// </summary>
		bool AffixIsUnderlined {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridTextAppearance']/method[@name='getAffixIsUnderlined' and count(parameter)=0]"
			[Register ("getAffixIsUnderlined", "()Z", "GetGetAffixIsUnderlinedHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}
		/// <summary>
		/// Affix size as a Java float ("()F"), kept separate from TextSize.
		/// </summary>
		float AffixTextSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridTextAppearance']/method[@name='getAffixTextSize' and count(parameter)=0]"
			[Register ("getAffixTextSize", "()F", "GetGetAffixTextSizeHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// Affix typeface, returned as an Android.Graphics.Typeface wrapper around the Java object
		/// from getAffixTypeface.
		/// </summary>
		global::Android.Graphics.Typeface AffixTypeface {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridTextAppearance']/method[@name='getAffixTypeface' and count(parameter)=0]"
			[Register ("getAffixTypeface", "()Landroid/graphics/Typeface;", "GetGetAffixTypefaceHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// Mask from getMask, with the Java String result marshalled to a .NET string.
		/// </summary>
		string Mask {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridTextAppearance']/method[@name='getMask' and count(parameter)=0]"
			[Register ("getMask", "()Ljava/lang/String;", "GetGetMaskHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// "()C" returns a 16-bit Java char, which maps directly onto a C# char, so this can hold
		/// only one UTF-16 code unit.
		/// </summary>
		char MaskPlaceholderChar {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridTextAppearance']/method[@name='getMaskPlaceholderChar' and count(parameter)=0]"
			[Register ("getMaskPlaceholderChar", "()C", "GetGetMaskPlaceholderCharHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// Prefix text as a string from getPrefixText, the counterpart of SuffixText.
		/// </summary>
		string PrefixText {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridTextAppearance']/method[@name='getPrefixText' and count(parameter)=0]"
			[Register ("getPrefixText", "()Ljava/lang/String;", "GetGetPrefixTextHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// Text color for the selection state, an int like TextColor.
		/// </summary>
		int SelectionTextColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridTextAppearance']/method[@name='getSelectionTextColor' and count(parameter)=0]"
			[Register ("getSelectionTextColor", "()I", "GetGetSelectionTextColorHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// Suffix text from getSuffixText, the counterpart of PrefixText.
		/// </summary>
		string SuffixText {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridTextAppearance']/method[@name='getSuffixText' and count(parameter)=0]"
			[Register ("getSuffixText", "()Ljava/lang/String;", "GetGetSuffixTextHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// Main text color as a Java int from getTextColor.
		/// </summary>
		int TextColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridTextAppearance']/method[@name='getTextColor' and count(parameter)=0]"
			[Register ("getTextColor", "()I", "GetGetTextColorHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// Strikethrough flag for the main text, read separately from AffixIsStrikethrough.
		/// </summary>
		bool TextIsStrikethrough {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridTextAppearance']/method[@name='getTextIsStrikethrough' and count(parameter)=0]"
			[Register ("getTextIsStrikethrough", "()Z", "GetGetTextIsStrikethroughHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// Underline flag for the main text, separate from AffixIsUnderlined.
		/// </summary>
		bool TextIsUnderlined {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridTextAppearance']/method[@name='getTextIsUnderlined' and count(parameter)=0]"
			[Register ("getTextIsUnderlined", "()Z", "GetGetTextIsUnderlinedHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}
		/// <summary>
		/// Main text size as a float from getTextSize, independent of AffixTextSize.
		/// </summary>
		float TextSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridTextAppearance']/method[@name='getTextSize' and count(parameter)=0]"
			[Register ("getTextSize", "()F", "GetGetTextSizeHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		/// <summary>
		/// Main typeface, with AffixTypeface as the separate one for the affix.
		/// </summary>
		global::Android.Graphics.Typeface Typeface {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance']/interface[@name='GridTextAppearance']/method[@name='getTypeface' and count(parameter)=0]"
			[Register ("getTypeface", "()Landroid/graphics/Typeface;", "GetGetTypefaceHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

	}
}
