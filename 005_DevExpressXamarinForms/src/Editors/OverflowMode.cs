/*
 * Two overflow choices: None is the default at zero and LimitInput is one.
 */
namespace DevExpress.XamarinForms.Editors {
	public enum OverflowMode {
		None,
		LimitInput
	}
}
