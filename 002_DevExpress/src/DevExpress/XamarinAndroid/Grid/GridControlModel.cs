/*
 * Wraps a Java grid model object so managed code can construct it, change its layout, appearance,
 * swipe and refresh options, and query or edit cell values, rows, groups and summaries. Each
 * public member forwards to the matching Java getter, setter or method through the shared _members
 * method table. Strings, arrays and object handles are converted on the way in both directions.
 * Each member also has a cached callback delegate and a static n_ entry point, so Java can call
 * back into the overrides of a managed subclass. A constructor must create or adopt the Java
 * instance before any member is used, because every call needs the live handle.
 */
using System;
using System.Text;
using Android;
using Android.Runtime;
using DevExpress.XamarinAndroid.Grid.Appearance;
using Com.Devexpress.Mivafen.Models.Columns;
using Java.Lang;
using Com.Devexpress.Mivafen.Appearance;
using Com.Devexpress.Mivafen.Appearance.Providers;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid {
    /// <summary>
    /// Ties this class to the Java class named here. DoNotGenerateAcw means no Java wrapper class
    /// is emitted for this type itself, because the Java class already exists. Managed subclasses
    /// still get their own wrapper, and that is where the handler names in the member Register
    /// attributes hook Java methods to the n_ callbacks.
    /// </summary>
    [Register("com/devexpress/mivafen/models/GridControlModel", DoNotGenerateAcw = true)]
    public class GridControlModel : Java.Lang.Object, IGroupHeaderAppearanceProvider, IDataProvider {
        /// <summary>
        /// One table per class, shared by all instances. It resolves the Java class once and caches
        /// method IDs under keys of the form name.signature, such as getRowHeight.()I. The class
        /// name must match the Register attribute exactly, or the first lookup fails.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/devexpress/mivafen/models/GridControlModel", typeof(GridControlModel));

        static Delegate cb_getAllowEndFullSwipe;
        static Delegate cb_setAllowEndFullSwipe_Z;
        static Delegate cb_getAllowStartFullSwipe;
        static Delegate cb_setAllowStartFullSwipe_Z;
        static Delegate cb_getBorderColor;
        static Delegate cb_setBorderColor_I;
        static Delegate cb_getBorderThickness;
        static Delegate cb_setBorderThickness_Landroid_graphics_Rect_;
        static Delegate cb_getColumnHeaderViewProvider;
        static Delegate cb_setColumnHeaderViewProvider_Lcom_devexpress_mivafen_providers_ColumnHeaderViewProvider_;
        static Delegate cb_getDragPreviewTemplateProvider;
        static Delegate cb_setDragPreviewTemplateProvider_Lcom_devexpress_mivafen_providers_DragPreviewTemplateProvider_;
        static Delegate cb_getFixedGroupRowHeight;
        static Delegate cb_getFixedRowHeight;
        static Delegate cb_getGridFooterHeight;
        static Delegate cb_setGridFooterHeight_I;
        static Delegate cb_getGridHeaderHeight;
        static Delegate cb_setGridHeaderHeight_I;
        static Delegate cb_getGroupHeaderAppearance;
        static Delegate cb_getGroupHeaderTextAppearance;
        static Delegate cb_getGroupRowAppearance;
        static Delegate cb_getGroupRowHeight;
        static Delegate cb_setGroupRowHeight_I;
        static Delegate cb_getGroupRowSummaryViewProvider;
        static Delegate cb_setGroupRowSummaryViewProvider_Lcom_devexpress_mivafen_providers_GroupRowValueViewProvider_;
        static Delegate cb_getGroupRowValueViewProvider;
        static Delegate cb_setGroupRowValueViewProvider_Lcom_devexpress_mivafen_providers_GroupRowValueViewProvider_;
        static Delegate cb_getGroupRowViewProvider;
        static Delegate cb_setGroupRowViewProvider_Lcom_devexpress_mivafen_providers_GroupRowViewProvider_;
        static Delegate cb_getHeaderAppearance;
        static Delegate cb_getHorizontalScrollBarVisibility;
        static Delegate cb_setHorizontalScrollBarVisibility_Z;
        static Delegate cb_getIndicatorColor;
        static Delegate cb_setIndicatorColor_I;
        static Delegate cb_getIsAdvancedLayout;
        static Delegate cb_getIsCascadeTreeCreationEnabled;
        static Delegate cb_setIsCascadeTreeCreationEnabled_Z;
        static Delegate cb_getIsCascadeUpdateEnabled;
        static Delegate cb_setIsCascadeUpdateEnabled_Z;
        static Delegate cb_getIsGridFooterVisible;
        static Delegate cb_setIsGridFooterVisible_Z;
        static Delegate cb_getIsGridHeaderVisible;
        static Delegate cb_setIsGridHeaderVisible_Z;
        static Delegate cb_getIsHorizontalVirtualizationEnabled;
        static Delegate cb_setIsHorizontalVirtualizationEnabled_Z;
        static Delegate cb_getIsLoadMoreEnabled;
        static Delegate cb_setIsLoadMoreEnabled_Z;
        static Delegate cb_getIsPullToRefreshEnabled;
        static Delegate cb_setIsPullToRefreshEnabled_Z;
        static Delegate cb_getRowCount;
        static Delegate cb_getRowDragPreviewShadowColor;
        static Delegate cb_setRowDragPreviewShadowColor_I;
        static Delegate cb_getRowHeight;
        static Delegate cb_setRowHeight_I;
        static Delegate cb_getTotalSummaryAppearance;
        static Delegate cb_getTotalSummaryViewProvider;
        static Delegate cb_setTotalSummaryViewProvider_Lcom_devexpress_mivafen_providers_TotalSummaryViewProvider_;
        static Delegate cb_getVerticalScrollBarVisibility;
        static Delegate cb_setVerticalScrollBarVisibility_Z;
        /// <summary>
        /// From here on the fields serve ordinary methods rather than getter and setter pairs. The
        /// two getDisplayText overloads each get their own field because their Java descriptors
        /// differ.
        /// </summary>
        static Delegate cb_getCellErrorText_Ljava_lang_String_I;
        static Delegate cb_getColumnDefinitions;
        static Delegate cb_getDisplayText_Ljava_lang_Object_Ljava_lang_String_I;
        static Delegate cb_getDisplayText_Ljava_lang_String_I;
        static Delegate cb_getGridColumns;
        static Delegate cb_getGroupInfo_I;
        static Delegate cb_getRowDefinitions;
        static Delegate cb_getSwipeButtons;
        static Delegate cb_getTotalSummary_I;
        static Delegate cb_getValue_Ljava_lang_String_I;
        static Delegate cb_isGroupRow_I;
        static Delegate cb_setCellValue_Ljava_lang_String_ILjava_lang_Object_;
        static Delegate cb_setColumnDefinitions_arrayLcom_devexpress_mivafen_models_GridLength_;
        static Delegate cb_setRowDefinitions_arrayLcom_devexpress_mivafen_models_GridLength_;

        /// <summary>
        /// Raw JNI handle of the Java class, for code in this assembly that must pass the class
        /// itself to JNI calls. It is read from the same cached peer type that every method lookup
        /// uses.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returning the static table means every wrapper of this class shares one method-ID cache
        /// instead of resolving methods per instance.
        /// </summary>
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// The base class uses this class handle, together with ThresholdType, to tell an instance
        /// whose runtime type is exactly this class from one created for a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The managed type the peer table was built for. Comparing it with GetType() is how a
        /// subclass instance is recognized.
        /// </summary>
        protected override System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when Java hands an existing instance to managed code and no wrapper exists yet.
        /// With TransferLocalRef the new wrapper keeps its own reference and releases the passed
        /// local one. With DoNotTransfer it copies the reference and leaves the caller's alone.
        /// </summary>
        protected GridControlModel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        /// <summary>
        /// Creates the Java model from a data provider and an array of column models. The base call
        /// passes a zero handle, so no Java object exists when this body starts; the body then
        /// creates one and binds it to this wrapper.
        /// </summary>
        [Register(".ctor", "(Lcom/devexpress/mivafen/providers/DataProvider;[Lcom/devexpress/mivafen/models/columns/GridColumnModel;)V", "")]
        public unsafe GridControlModel(IDataProvider dataProvider, Com.Devexpress.Mivafen.Models.Columns.GridColumnModel[] columns)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
            // This JNI descriptor must match the Java constructor's parameter list and the string
            // in the Register attribute above. It both finds the constructor and keys its cache
            // entry.
            const string signature = "(Lcom/devexpress/mivafen/providers/DataProvider;[Lcom/devexpress/mivafen/models/columns/GridColumnModel;)V";
            // A nonzero handle means the Java object already exists and this wrapper is being
            // attached to it, for example when Java constructs a managed subclass. Creating a
            // second Java object would leave the first unbound, so the constructor stops here.
            if (Handle != IntPtr.Zero)
                return;
            // Builds a Java array holding the Java handles of the column wrappers. The Java
            // constructor receives this local reference, not the managed array itself.
            IntPtr native_columns = JNIEnv.NewArray(columns);
            try {
                // The argument slots live on the stack only while this constructor runs. JNI reads
                // them during the call, so nothing needs to outlive the method.
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // An interface value has no Handle of its own, so it is cast to Java.Lang.Object.
                // An implementation that is not a Java object wrapper makes this cast throw
                // InvalidCastException before any Java object is created. A null provider is sent
                // as Java null.
                args[0] = new JniArgumentValue(dataProvider == null ? IntPtr.Zero : ((Java.Lang.Object)dataProvider).Handle);
                args[1] = new JniArgumentValue(native_columns);
                // Starts creating the Java instance for the runtime type GetType(). A managed
                // subclass is therefore allocated as its own Java wrapper class, and Java calls on
                // it can reach the managed overrides.
                var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                // The handle must be bound before FinishCreateInstance. For a subclass the Java
                // constructor body runs in that next step, and any overridable method it calls
                // comes back through an n_ callback that finds this wrapper by its handle.
                // TransferLocalRef lets the wrapper keep its own reference and drop the local one.
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction with the same descriptor and argument slots that the
                // start step used.
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            } finally {
                // Runs whether construction succeeded or threw. Java may have replaced elements of
                // the array it received, so the Java array is copied back into the caller's
                // managed array before its local reference is freed. A null columns argument has
                // nothing to copy or free.
                if (columns != null) {
                    JNIEnv.CopyArray(native_columns, columns);
                    JNIEnv.DeleteLocalRef(native_columns);
                }
                // Keeps the managed arguments reachable until the JNI call has ended. Otherwise
                // the collector could finalize a wrapper after its handle was stored in args but
                // before Java used it.
                System.GC.KeepAlive(dataProvider);
                System.GC.KeepAlive(columns);
            }
        }

        /// <summary>
        /// Same flow as the two-argument constructor, with a second array for swipe buttons. Each
        /// array is converted, copied back and freed on its own, so passing null for one does not
        /// affect the other.
        /// </summary>
        [Register(".ctor", "(Lcom/devexpress/mivafen/providers/DataProvider;[Lcom/devexpress/mivafen/models/columns/GridColumnModel;[Lcom/devexpress/mivafen/models/SwipeButtonModel;)V", "")]
        public unsafe GridControlModel(IDataProvider dataProvider, Com.Devexpress.Mivafen.Models.Columns.GridColumnModel[] columns, SwipeButtonModel[] swipeButtons)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
            const string signature = "(Lcom/devexpress/mivafen/providers/DataProvider;[Lcom/devexpress/mivafen/models/columns/GridColumnModel;[Lcom/devexpress/mivafen/models/SwipeButtonModel;)V";
            if (Handle != IntPtr.Zero)
                return;
            IntPtr native_columns = JNIEnv.NewArray(columns);
            IntPtr native_swipeButtons = JNIEnv.NewArray(swipeButtons);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(dataProvider == null ? IntPtr.Zero : ((Java.Lang.Object)dataProvider).Handle);
                args[1] = new JniArgumentValue(native_columns);
                // Slots must follow the order of the descriptor: data provider, then columns, then
                // swipe buttons. A swap would hand Java an array of the wrong element type.
                args[2] = new JniArgumentValue(native_swipeButtons);
                var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            } finally {
                if (columns != null) {
                    JNIEnv.CopyArray(native_columns, columns);
                    JNIEnv.DeleteLocalRef(native_columns);
                }
                // Swipe button elements that Java replaced are copied back the same way as the
                // columns, then the Java array reference is released.
                if (swipeButtons != null) {
                    JNIEnv.CopyArray(native_swipeButtons, swipeButtons);
                    JNIEnv.DeleteLocalRef(native_swipeButtons);
                }
                System.GC.KeepAlive(dataProvider);
                System.GC.KeepAlive(columns);
                System.GC.KeepAlive(swipeButtons);
            }
        }

        /// <summary>
        /// Adds header, total-summary and group-row appearance objects after the two arrays. These
        /// are concrete wrapper classes, so their Handle is read without the interface cast that
        /// dataProvider needs, and each one may be null to send Java null.
        /// </summary>
        [Register(".ctor", "(Lcom/devexpress/mivafen/providers/DataProvider;[Lcom/devexpress/mivafen/models/columns/GridColumnModel;[Lcom/devexpress/mivafen/models/SwipeButtonModel;Lcom/devexpress/mivafen/models/appearance/CellAppearanceBase;Lcom/devexpress/mivafen/models/appearance/CellAppearanceBase;Lcom/devexpress/mivafen/models/appearance/AppearanceBase;)V", "")]
        public unsafe GridControlModel(IDataProvider dataProvider, Com.Devexpress.Mivafen.Models.Columns.GridColumnModel[] columns, SwipeButtonModel[] swipeButtons, DevExpress.XamarinAndroid.Grid.Appearance.CellAppearanceBase headerAppearance, DevExpress.XamarinAndroid.Grid.Appearance.CellAppearanceBase totalSummaryAppearance, DevExpress.XamarinAndroid.Grid.Appearance.AppearanceBase groupRowAppearance)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
            const string signature = "(Lcom/devexpress/mivafen/providers/DataProvider;[Lcom/devexpress/mivafen/models/columns/GridColumnModel;[Lcom/devexpress/mivafen/models/SwipeButtonModel;Lcom/devexpress/mivafen/models/appearance/CellAppearanceBase;Lcom/devexpress/mivafen/models/appearance/CellAppearanceBase;Lcom/devexpress/mivafen/models/appearance/AppearanceBase;)V";
            if (Handle != IntPtr.Zero)
                return;
            IntPtr native_columns = JNIEnv.NewArray(columns);
            IntPtr native_swipeButtons = JNIEnv.NewArray(swipeButtons);
            try {
                // Six slots, one per descriptor parameter. The slot count, the descriptor and the
                // filled slots must agree, or JNI reads arguments of the wrong type.
                JniArgumentValue* args = stackalloc JniArgumentValue[6];
                args[0] = new JniArgumentValue(dataProvider == null ? IntPtr.Zero : ((Java.Lang.Object)dataProvider).Handle);
                args[1] = new JniArgumentValue(native_columns);
                args[2] = new JniArgumentValue(native_swipeButtons);
                args[3] = new JniArgumentValue(headerAppearance == null ? IntPtr.Zero : headerAppearance.Handle);
                args[4] = new JniArgumentValue(totalSummaryAppearance == null ? IntPtr.Zero : totalSummaryAppearance.Handle);
                args[5] = new JniArgumentValue(groupRowAppearance == null ? IntPtr.Zero : groupRowAppearance.Handle);
                // Same start, bind and finish order as the other constructors. Only raw handles of
                // the appearance objects are in args, so their wrappers are kept alive in finally.
                var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            } finally {
                if (columns != null) {
                    JNIEnv.CopyArray(native_columns, columns);
                    JNIEnv.DeleteLocalRef(native_columns);
                }
                if (swipeButtons != null) {
                    JNIEnv.CopyArray(native_swipeButtons, swipeButtons);
                    JNIEnv.DeleteLocalRef(native_swipeButtons);
                }
                System.GC.KeepAlive(dataProvider);
                System.GC.KeepAlive(columns);
                System.GC.KeepAlive(swipeButtons);
                // The three appearance wrappers need KeepAlive too, because nothing else in this
                // method references them after their handles were copied into args.
                System.GC.KeepAlive(headerAppearance);
                System.GC.KeepAlive(totalSummaryAppearance);
                System.GC.KeepAlive(groupRowAppearance);
            }
        }

        // AllowEndFullSwipe

        static Delegate GetGetAllowEndFullSwipeHandler() {
            // The runtime calls this handler getter, by the name in the accessor's Register
            // attribute, when it links Java's getAllowEndFullSwipe on a managed subclass to a
            // native callback. The delegate is built on the first request and cached. The null
            // check is not locked, so two threads could each build one; either works, since both
            // wrap the same n_ method.
            if (cb_getAllowEndFullSwipe == null)
                cb_getAllowEndFullSwipe = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetAllowEndFullSwipe));
            return cb_getAllowEndFullSwipe;
        }

        /// <summary>
        /// Entry point Java calls for getAllowEndFullSwipe. _JniMarshal_PP_Z takes two pointers,
        /// the JNI environment and Java this, and returns a boolean. GetObject finds the wrapper
        /// with DoNotTransfer because JNI still owns that reference, and reading the virtual
        /// property runs the managed override.
        /// </summary>
        static bool n_GetAllowEndFullSwipe(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Without an override this reaches the base getter below. That getter calls the Java
            // implementation non-virtually for a subclass instance, so the call does not loop back
            // here.
            return model.AllowEndFullSwipe;
        }

        /// <summary>
        /// Setter counterpart of the getter handler. _JniMarshal_PPZ_V takes env, this and a
        /// boolean and returns nothing; it uses the same lazy, unlocked caching.
        /// </summary>
        static Delegate GetSetAllowEndFullSwipe_ZHandler() {
            if (cb_setAllowEndFullSwipe_Z == null)
                cb_setAllowEndFullSwipe_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetAllowEndFullSwipe_Z));
            return cb_setAllowEndFullSwipe_Z;
        }

        /// <summary>
        /// Java's boolean arrives already converted to bool. Assigning the virtual property runs
        /// any managed override of the setter.
        /// </summary>
        static void n_SetAllowEndFullSwipe_Z(IntPtr jnienv, IntPtr native__this, bool allowEndFullSwipe) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            model.AllowEndFullSwipe = allowEndFullSwipe;
        }

        /// <summary>
        /// No value is stored on the managed side: every read and write crosses into Java. A read
        /// right after a write therefore asks the Java object again, and returns whatever it kept.
        /// </summary>
        public virtual unsafe bool AllowEndFullSwipe {
            [Register("getAllowEndFullSwipe", "()Z", "GetGetAllowEndFullSwipeHandler")]
            get {
                // The key getAllowEndFullSwipe.()Z selects the cached method ID. The argument
                // pointer is null because the Java getter takes no parameters.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("getAllowEndFullSwipe.()Z", this, null);
            }
            [Register("setAllowEndFullSwipe", "(Z)V", "GetSetAllowEndFullSwipe_ZHandler")]
            set {
                // A single stack slot carries the bool as a JNI boolean, matching the (Z)V
                // descriptor.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setAllowEndFullSwipe.(Z)V", this, args);
            }
        }

        // AllowStartFullSwipe

        static Delegate GetGetAllowStartFullSwipeHandler() {
            // Handler for getAllowStartFullSwipe, built and cached like the AllowEndFullSwipe
            // handlers, with a boolean return.
            if (cb_getAllowStartFullSwipe == null)
                cb_getAllowStartFullSwipe = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetAllowStartFullSwipe));
            return cb_getAllowStartFullSwipe;
        }

        /// <summary>
        /// Java-to-managed path for the start flag. It finds the wrapper without owning Java's
        /// reference, then reads the virtual property.
        /// </summary>
        static bool n_GetAllowStartFullSwipe(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.AllowStartFullSwipe;
        }

        static Delegate GetSetAllowStartFullSwipe_ZHandler() {
            if (cb_setAllowStartFullSwipe_Z == null)
                cb_setAllowStartFullSwipe_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetAllowStartFullSwipe_Z));
            return cb_setAllowStartFullSwipe_Z;
        }

        /// <summary>
        /// Receives the flag from Java and applies it through the virtual setter, so a subclass can
        /// intercept it.
        /// </summary>
        static void n_SetAllowStartFullSwipe_Z(IntPtr jnienv, IntPtr native__this, bool allowStartFullSwipe) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            model.AllowStartFullSwipe = allowStartFullSwipe;
        }

        /// <summary>
        /// Held by Java separately from AllowEndFullSwipe. This wrapper passes each value through
        /// unchanged and links neither to the other.
        /// </summary>
        public virtual unsafe bool AllowStartFullSwipe {
            [Register("getAllowStartFullSwipe", "()Z", "GetGetAllowStartFullSwipeHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("getAllowStartFullSwipe.()Z", this, null);
            }
            [Register("setAllowStartFullSwipe", "(Z)V", "GetSetAllowStartFullSwipe_ZHandler")]
            set {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setAllowStartFullSwipe.(Z)V", this, args);
            }
        }

        // BorderColor

        static Delegate GetGetBorderColorHandler() {
            // _JniMarshal_PP_I takes env and this and returns a JNI int.
            if (cb_getBorderColor == null)
                cb_getBorderColor = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetBorderColor));
            return cb_getBorderColor;
        }

        /// <summary>
        /// Returns the managed property's int as it is. No color conversion happens in either
        /// direction.
        /// </summary>
        static int n_GetBorderColor(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.BorderColor;
        }

        static Delegate GetSetBorderColor_IHandler() {
            if (cb_setBorderColor_I == null)
                cb_setBorderColor_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetBorderColor_I));
            return cb_setBorderColor_I;
        }

        /// <summary>
        /// The int from Java is applied to the virtual setter unchanged.
        /// </summary>
        static void n_SetBorderColor_I(IntPtr jnienv, IntPtr native__this, int borderColor) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            model.BorderColor = borderColor;
        }

        /// <summary>
        /// A plain int on both sides. Any conversion from a color type is up to the caller, since
        /// this wrapper never interprets the value.
        /// </summary>
        public virtual unsafe int BorderColor {
            [Register("getBorderColor", "()I", "GetGetBorderColorHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getBorderColor.()I", this, null);
            }
            [Register("setBorderColor", "(I)V", "GetSetBorderColor_IHandler")]
            set {
                // The int goes into the one argument slot required by the (I)V descriptor.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setBorderColor.(I)V", this, args);
            }
        }

        // BorderThickness

        static Delegate GetGetBorderThicknessHandler() {
            // _JniMarshal_PP_L returns an object reference, here an android.graphics.Rect.
            if (cb_getBorderThickness == null)
                cb_getBorderThickness = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetBorderThickness));
            return cb_getBorderThickness;
        }

        /// <summary>
        /// ToLocalJniHandle gives Java a new local reference to the Rect the managed getter
        /// returns. The managed wrapper keeps its own reference, and the returned one belongs to
        /// the Java caller.
        /// </summary>
        static IntPtr n_GetBorderThickness(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(model.BorderThickness);
        }

        static Delegate GetSetBorderThickness_Landroid_graphics_Rect_Handler() {
            if (cb_setBorderThickness_Landroid_graphics_Rect_ == null)
                cb_setBorderThickness_Landroid_graphics_Rect_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetBorderThickness_Landroid_graphics_Rect_));
            return cb_setBorderThickness_Landroid_graphics_Rect_;
        }

        /// <summary>
        /// The incoming Rect reference belongs to the JNI call, so it is wrapped with
        /// DoNotTransfer. A null reference yields a null Rect, which is then handed to the setter.
        /// </summary>
        static void n_SetBorderThickness_Landroid_graphics_Rect_(IntPtr jnienv, IntPtr native__this, IntPtr native_borderThickness) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var borderThickness = GetObject<Android.Graphics.Rect>(native_borderThickness, JniHandleOwnership.DoNotTransfer);
            model.BorderThickness = borderThickness;
        }

        /// <summary>
        /// Passed as an android.graphics.Rect object reference in both directions. Each get wraps
        /// whatever reference the Java getter returns at that moment.
        /// </summary>
        public virtual unsafe Android.Graphics.Rect BorderThickness {
            [Register("getBorderThickness", "()Landroid/graphics/Rect;", "GetGetBorderThicknessHandler")]
            get {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getBorderThickness.()Landroid/graphics/Rect;", this, null);
                // TransferLocalRef lets the wrapper take over the local reference returned by the
                // Java call; a zero handle yields null.
                return GetObject<Android.Graphics.Rect>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setBorderThickness", "(Landroid/graphics/Rect;)V", "GetSetBorderThickness_Landroid_graphics_Rect_Handler")]
            set {
                // The try/finally is there so that KeepAlive runs even if the Java setter throws.
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // Null is sent as Java null. Otherwise the Rect wrapper's own handle is
                    // passed, with no new reference created.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setBorderThickness.(Landroid/graphics/Rect;)V", this, args);
                } finally {
                    System.GC.KeepAlive(value);
                }
            }
        }

        // ColumnHeaderViewProvider

        static Delegate GetGetColumnHeaderViewProviderHandler() {
            // Getter handler returning an object reference (PP_L) for the column header view
            // provider.
            if (cb_getColumnHeaderViewProvider == null)
                cb_getColumnHeaderViewProvider = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetColumnHeaderViewProvider));
            return cb_getColumnHeaderViewProvider;
        }

        /// <summary>
        /// Gives the provider the managed getter returns back to Java as a new local reference. The
        /// provider may be a managed implementation or a wrapper around a Java one.
        /// </summary>
        static IntPtr n_GetColumnHeaderViewProvider(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(model.ColumnHeaderViewProvider);
        }

        static Delegate GetSetColumnHeaderViewProvider_Lcom_devexpress_mivafen_providers_ColumnHeaderViewProvider_Handler() {
            if (cb_setColumnHeaderViewProvider_Lcom_devexpress_mivafen_providers_ColumnHeaderViewProvider_ == null)
                cb_setColumnHeaderViewProvider_Lcom_devexpress_mivafen_providers_ColumnHeaderViewProvider_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetColumnHeaderViewProvider_Lcom_devexpress_mivafen_providers_ColumnHeaderViewProvider_));
            return cb_setColumnHeaderViewProvider_Lcom_devexpress_mivafen_providers_ColumnHeaderViewProvider_;
        }

        /// <summary>
        /// GetObject with the interface type returns the existing managed implementation when the
        /// Java object came from managed code. Otherwise it returns a wrapper that forwards
        /// interface calls to Java.
        /// </summary>
        static void n_SetColumnHeaderViewProvider_Lcom_devexpress_mivafen_providers_ColumnHeaderViewProvider_(IntPtr jnienv, IntPtr native__this, IntPtr native_columnHeaderViewProvider) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var columnHeaderViewProvider = GetObject<IColumnHeaderViewProvider>(native_columnHeaderViewProvider, JniHandleOwnership.DoNotTransfer);
            model.ColumnHeaderViewProvider = columnHeaderViewProvider;
        }

        /// <summary>
        /// Interface-typed property whose values must be Java objects underneath, because the
        /// setter casts them to Java.Lang.Object to obtain a handle.
        /// </summary>
        public virtual unsafe IColumnHeaderViewProvider ColumnHeaderViewProvider {
            [Register("getColumnHeaderViewProvider", "()Lcom/devexpress/mivafen/providers/ColumnHeaderViewProvider;", "GetGetColumnHeaderViewProviderHandler")]
            get {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getColumnHeaderViewProvider.()Lcom/devexpress/mivafen/providers/ColumnHeaderViewProvider;", this, null);
                return GetObject<IColumnHeaderViewProvider>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setColumnHeaderViewProvider", "(Lcom/devexpress/mivafen/providers/ColumnHeaderViewProvider;)V", "GetSetColumnHeaderViewProvider_Lcom_devexpress_mivafen_providers_ColumnHeaderViewProvider_Handler")]
            set {
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // For an implementation that is not a Java.Lang.Object the cast throws
                    // InvalidCastException. That happens inside try, so KeepAlive still runs.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setColumnHeaderViewProvider.(Lcom/devexpress/mivafen/providers/ColumnHeaderViewProvider;)V", this, args);
                } finally {
                    System.GC.KeepAlive(value);
                }
            }
        }

        // DragPreviewTemplateProvider

        static Delegate GetGetDragPreviewTemplateProviderHandler() {
            // Same object-reference handler as ColumnHeaderViewProvider, here for the drag preview
            // template provider.
            if (cb_getDragPreviewTemplateProvider == null)
                cb_getDragPreviewTemplateProvider = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetDragPreviewTemplateProvider));
            return cb_getDragPreviewTemplateProvider;
        }

        static IntPtr n_GetDragPreviewTemplateProvider(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The returned local reference lets Java use the provider after the callback returns,
            // independent of the managed wrapper's own reference.
            return JNIEnv.ToLocalJniHandle(model.DragPreviewTemplateProvider);
        }

        static Delegate GetSetDragPreviewTemplateProvider_Lcom_devexpress_mivafen_providers_DragPreviewTemplateProvider_Handler() {
            if (cb_setDragPreviewTemplateProvider_Lcom_devexpress_mivafen_providers_DragPreviewTemplateProvider_ == null)
                cb_setDragPreviewTemplateProvider_Lcom_devexpress_mivafen_providers_DragPreviewTemplateProvider_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetDragPreviewTemplateProvider_Lcom_devexpress_mivafen_providers_DragPreviewTemplateProvider_));
            return cb_setDragPreviewTemplateProvider_Lcom_devexpress_mivafen_providers_DragPreviewTemplateProvider_;
        }

        /// <summary>
        /// Wraps the incoming provider without owning its reference and assigns it through the
        /// virtual setter. An override therefore sees the value before, or instead of, the Java
        /// setter.
        /// </summary>
        static void n_SetDragPreviewTemplateProvider_Lcom_devexpress_mivafen_providers_DragPreviewTemplateProvider_(IntPtr jnienv, IntPtr native__this, IntPtr native_dragPreviewTemplateProvider) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var dragPreviewTemplateProvider = GetObject<IDragPreviewTemplateProvider>(native_dragPreviewTemplateProvider, JniHandleOwnership.DoNotTransfer);
            model.DragPreviewTemplateProvider = dragPreviewTemplateProvider;
        }

        /// <summary>
        /// Both accessors call into Java each time, and nothing is cached here. A provider that
        /// Java code sets is therefore returned by the next managed read.
        /// </summary>
        public virtual unsafe IDragPreviewTemplateProvider DragPreviewTemplateProvider {
            [Register("getDragPreviewTemplateProvider", "()Lcom/devexpress/mivafen/providers/DragPreviewTemplateProvider;", "GetGetDragPreviewTemplateProviderHandler")]
            get {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getDragPreviewTemplateProvider.()Lcom/devexpress/mivafen/providers/DragPreviewTemplateProvider;", this, null);
                return GetObject<IDragPreviewTemplateProvider>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setDragPreviewTemplateProvider", "(Lcom/devexpress/mivafen/providers/DragPreviewTemplateProvider;)V", "GetSetDragPreviewTemplateProvider_Lcom_devexpress_mivafen_providers_DragPreviewTemplateProvider_Handler")]
            set {
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setDragPreviewTemplateProvider.(Lcom/devexpress/mivafen/providers/DragPreviewTemplateProvider;)V", this, args);
                } finally {
                    System.GC.KeepAlive(value);
                }
            }
        }

        // FixedGroupRowHeight

        static Delegate GetGetFixedGroupRowHeightHandler() {
            // Only a getter handler exists for this property, so Java can ask a managed subclass
            // for the value, but no setter path exists.
            if (cb_getFixedGroupRowHeight == null)
                cb_getFixedGroupRowHeight = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetFixedGroupRowHeight));
            return cb_getFixedGroupRowHeight;
        }

        /// <summary>
        /// Returns the managed boolean, so a subclass can supply the answer without touching Java
        /// state.
        /// </summary>
        static bool n_GetFixedGroupRowHeight(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.FixedGroupRowHeight;
        }

        /// <summary>
        /// Read-only here: no setter is declared, so the value comes only from the Java class or a
        /// managed override.
        /// </summary>
        public virtual unsafe bool FixedGroupRowHeight {
            [Register("getFixedGroupRowHeight", "()Z", "GetGetFixedGroupRowHeightHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("getFixedGroupRowHeight.()Z", this, null);
            }
        }

        // FixedRowHeight

        static Delegate GetGetFixedRowHeightHandler() {
            // Getter-only handler, like FixedGroupRowHeight, with a boolean result.
            if (cb_getFixedRowHeight == null)
                cb_getFixedRowHeight = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetFixedRowHeight));
            return cb_getFixedRowHeight;
        }

        /// <summary>
        /// Lets Java ask a managed subclass whether rows use a fixed height; the answer comes from
        /// the virtual property.
        /// </summary>
        static bool n_GetFixedRowHeight(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.FixedRowHeight;
        }

        /// <summary>
        /// Read-only, like FixedGroupRowHeight. To change it, override the property in a subclass;
        /// no setter call exists in this class.
        /// </summary>
        public virtual unsafe bool FixedRowHeight {
            [Register("getFixedRowHeight", "()Z", "GetGetFixedRowHeightHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("getFixedRowHeight.()Z", this, null);
            }
        }

        // GridFooterHeight

        static Delegate GetGetGridFooterHeightHandler() {
            // Int getter handler for the footer height, cached like the others.
            if (cb_getGridFooterHeight == null)
                cb_getGridFooterHeight = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetGridFooterHeight));
            return cb_getGridFooterHeight;
        }

        static int n_GetGridFooterHeight(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.GridFooterHeight;
        }

        static Delegate GetSetGridFooterHeight_IHandler() {
            if (cb_setGridFooterHeight_I == null)
                cb_setGridFooterHeight_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetGridFooterHeight_I));
            return cb_setGridFooterHeight_I;
        }

        /// <summary>
        /// Java's int is passed to the virtual setter unchanged. No range check happens here, so
        /// zero or negative values reach the Java setter as given.
        /// </summary>
        static void n_SetGridFooterHeight_I(IntPtr jnienv, IntPtr native__this, int gridFooterHeight) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            model.GridFooterHeight = gridFooterHeight;
        }

        /// <summary>
        /// The int passes through in both directions without conversion. Units and the valid range
        /// are decided by the Java class.
        /// </summary>
        public virtual unsafe int GridFooterHeight {
            [Register("getGridFooterHeight", "()I", "GetGetGridFooterHeightHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getGridFooterHeight.()I", this, null);
            }
            [Register("setGridFooterHeight", "(I)V", "GetSetGridFooterHeight_IHandler")]
            set {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setGridFooterHeight.(I)V", this, args);
            }
        }

        // GridHeaderHeight

        static Delegate GetGetGridHeaderHeightHandler() {
            // Int getter handler for the header height.
            if (cb_getGridHeaderHeight == null)
                cb_getGridHeaderHeight = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetGridHeaderHeight));
            return cb_getGridHeaderHeight;
        }

        /// <summary>
        /// Reads the header height from the managed property so an override can answer Java
        /// directly.
        /// </summary>
        static int n_GetGridHeaderHeight(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.GridHeaderHeight;
        }

        static Delegate GetSetGridHeaderHeight_IHandler() {
            if (cb_setGridHeaderHeight_I == null)
                cb_setGridHeaderHeight_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetGridHeaderHeight_I));
            return cb_setGridHeaderHeight_I;
        }

        /// <summary>
        /// Forwards Java's value to the virtual setter without checking it.
        /// </summary>
        static void n_SetGridHeaderHeight_I(IntPtr jnienv, IntPtr native__this, int gridHeaderHeight) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            model.GridHeaderHeight = gridHeaderHeight;
        }

        /// <summary>
        /// Like GridFooterHeight, an unconverted int held by the Java object. It is separate from
        /// IsGridHeaderVisible, and this wrapper does not link the two.
        /// </summary>
        public virtual unsafe int GridHeaderHeight {
            [Register("getGridHeaderHeight", "()I", "GetGetGridHeaderHeightHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getGridHeaderHeight.()I", this, null);
            }
            [Register("setGridHeaderHeight", "(I)V", "GetSetGridHeaderHeight_IHandler")]
            set {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setGridHeaderHeight.(I)V", this, args);
            }
        }

        // GroupHeaderAppearance

        static Delegate GetGetGroupHeaderAppearanceHandler() {
            // Getter-only handler; the Java method returns a GridCellContainerAppearance
            // reference.
            if (cb_getGroupHeaderAppearance == null)
                cb_getGroupHeaderAppearance = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetGroupHeaderAppearance));
            return cb_getGroupHeaderAppearance;
        }

        /// <summary>
        /// Hands Java a new local reference to whatever object the managed getter returns.
        /// </summary>
        static IntPtr n_GetGroupHeaderAppearance(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(model.GroupHeaderAppearance);
        }

        /// <summary>
        /// Typed as an interface from the Java library, so the getter may return a forwarding
        /// wrapper rather than a managed class. With no setter, appearance can only be changed
        /// through the object returned here.
        /// </summary>
        public virtual unsafe Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance GroupHeaderAppearance {
            [Register("getGroupHeaderAppearance", "()Lcom/devexpress/mivafen/appearance/GridCellContainerAppearance;", "GetGetGroupHeaderAppearanceHandler")]
            get {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getGroupHeaderAppearance.()Lcom/devexpress/mivafen/appearance/GridCellContainerAppearance;", this, null);
                return GetObject<Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // GroupHeaderTextAppearance

        static Delegate GetGetGroupHeaderTextAppearanceHandler() {
            // Getter-only handler for the group header text appearance, returning an object
            // reference.
            if (cb_getGroupHeaderTextAppearance == null)
                cb_getGroupHeaderTextAppearance = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetGroupHeaderTextAppearance));
            return cb_getGroupHeaderTextAppearance;
        }

        /// <summary>
        /// Passes the managed text appearance back to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetGroupHeaderTextAppearance(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(model.GroupHeaderTextAppearance);
        }

        /// <summary>
        /// Interface-typed and read-only, like GroupHeaderAppearance. Each read wraps the reference
        /// the Java getter returns at that moment.
        /// </summary>
        public virtual unsafe Com.Devexpress.Mivafen.Appearance.IGridTextAppearance GroupHeaderTextAppearance {
            [Register("getGroupHeaderTextAppearance", "()Lcom/devexpress/mivafen/appearance/GridTextAppearance;", "GetGetGroupHeaderTextAppearanceHandler")]
            get {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getGroupHeaderTextAppearance.()Lcom/devexpress/mivafen/appearance/GridTextAppearance;", this, null);
                return GetObject<Com.Devexpress.Mivafen.Appearance.IGridTextAppearance>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // GroupRowAppearance

        static Delegate GetGetGroupRowAppearanceHandler() {
            // Getter-only handler returning the group row appearance reference.
            if (cb_getGroupRowAppearance == null)
                cb_getGroupRowAppearance = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetGroupRowAppearance));
            return cb_getGroupRowAppearance;
        }

        /// <summary>
        /// Returns the managed getter's object to Java as a local reference.
        /// </summary>
        static IntPtr n_GetGroupRowAppearance(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(model.GroupRowAppearance);
        }

        /// <summary>
        /// Returns the managed AppearanceBase wrapper type, the same type that the six-argument
        /// constructor accepts as groupRowAppearance.
        /// </summary>
        public virtual unsafe DevExpress.XamarinAndroid.Grid.Appearance.AppearanceBase GroupRowAppearance {
            [Register("getGroupRowAppearance", "()Lcom/devexpress/mivafen/models/appearance/AppearanceBase;", "GetGetGroupRowAppearanceHandler")]
            get {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getGroupRowAppearance.()Lcom/devexpress/mivafen/models/appearance/AppearanceBase;", this, null);
                // The declared Java return type is the AppearanceBase model class, so GetObject
                // wraps it with the matching managed class.
                return GetObject<DevExpress.XamarinAndroid.Grid.Appearance.AppearanceBase>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // GroupRowHeight

        static Delegate GetGetGroupRowHeightHandler() {
            // Int getter handler for the group row height.
            if (cb_getGroupRowHeight == null)
                cb_getGroupRowHeight = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetGroupRowHeight));
            return cb_getGroupRowHeight;
        }

        /// <summary>
        /// Lets a subclass supply the group row height to Java through the virtual property.
        /// </summary>
        static int n_GetGroupRowHeight(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.GroupRowHeight;
        }

        static Delegate GetSetGroupRowHeight_IHandler() {
            if (cb_setGroupRowHeight_I == null)
                cb_setGroupRowHeight_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetGroupRowHeight_I));
            return cb_setGroupRowHeight_I;
        }

        /// <summary>
        /// Applies Java's group row height to the virtual setter unchanged.
        /// </summary>
        static void n_SetGroupRowHeight_I(IntPtr jnienv, IntPtr native__this, int groupRowHeight) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            model.GroupRowHeight = groupRowHeight;
        }

        /// <summary>
        /// Separate from RowHeight. The int is forwarded as given, and FixedGroupRowHeight is not
        /// consulted here.
        /// </summary>
        public virtual unsafe int GroupRowHeight {
            [Register("getGroupRowHeight", "()I", "GetGetGroupRowHeightHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getGroupRowHeight.()I", this, null);
            }
            [Register("setGroupRowHeight", "(I)V", "GetSetGroupRowHeight_IHandler")]
            set {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setGroupRowHeight.(I)V", this, args);
            }
        }

        // GroupRowSummaryViewProvider

        static Delegate GetGetGroupRowSummaryViewProviderHandler() {
            // Getter handler for the group row summary view provider, returning an object
            // reference.
            if (cb_getGroupRowSummaryViewProvider == null)
                cb_getGroupRowSummaryViewProvider = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetGroupRowSummaryViewProvider));
            return cb_getGroupRowSummaryViewProvider;
        }

        static IntPtr n_GetGroupRowSummaryViewProvider(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed provider to a local reference for the Java caller.
            return JNIEnv.ToLocalJniHandle(model.GroupRowSummaryViewProvider);
        }

        /// <summary>
        /// Setter handler. The Java parameter type is GroupRowValueViewProvider, the same interface
        /// as the GroupRowValueViewProvider property, which its long name reflects.
        /// </summary>
        static Delegate GetSetGroupRowSummaryViewProvider_Lcom_devexpress_mivafen_providers_GroupRowValueViewProvider_Handler() {
            if (cb_setGroupRowSummaryViewProvider_Lcom_devexpress_mivafen_providers_GroupRowValueViewProvider_ == null)
                cb_setGroupRowSummaryViewProvider_Lcom_devexpress_mivafen_providers_GroupRowValueViewProvider_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetGroupRowSummaryViewProvider_Lcom_devexpress_mivafen_providers_GroupRowValueViewProvider_));
            return cb_setGroupRowSummaryViewProvider_Lcom_devexpress_mivafen_providers_GroupRowValueViewProvider_;
        }

        /// <summary>
        /// Wraps the incoming reference as IGroupRowValueViewProvider without owning it, then
        /// assigns it through the virtual setter.
        /// </summary>
        static void n_SetGroupRowSummaryViewProvider_Lcom_devexpress_mivafen_providers_GroupRowValueViewProvider_(IntPtr jnienv, IntPtr native__this, IntPtr native_groupRowSummaryViewProvider) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var groupRowSummaryViewProvider = GetObject<IGroupRowValueViewProvider>(native_groupRowSummaryViewProvider, JniHandleOwnership.DoNotTransfer);
            model.GroupRowSummaryViewProvider = groupRowSummaryViewProvider;
        }

        /// <summary>
        /// Shares its interface type with GroupRowValueViewProvider, so either property accepts the
        /// same kind of provider. The two are still stored through separate Java methods.
        /// </summary>
        public virtual unsafe IGroupRowValueViewProvider GroupRowSummaryViewProvider {
            [Register("getGroupRowSummaryViewProvider", "()Lcom/devexpress/mivafen/providers/GroupRowValueViewProvider;", "GetGetGroupRowSummaryViewProviderHandler")]
            get {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getGroupRowSummaryViewProvider.()Lcom/devexpress/mivafen/providers/GroupRowValueViewProvider;", this, null);
                return GetObject<IGroupRowValueViewProvider>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setGroupRowSummaryViewProvider", "(Lcom/devexpress/mivafen/providers/GroupRowValueViewProvider;)V", "GetSetGroupRowSummaryViewProvider_Lcom_devexpress_mivafen_providers_GroupRowValueViewProvider_Handler")]
            set {
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // Interface values are cast to Java.Lang.Object for their handle; null is sent
                    // as Java null.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setGroupRowSummaryViewProvider.(Lcom/devexpress/mivafen/providers/GroupRowValueViewProvider;)V", this, args);
                } finally {
                    System.GC.KeepAlive(value);
                }
            }
        }

        // GroupRowValueViewProvider

        static Delegate GetGetGroupRowValueViewProviderHandler() {
            // Getter handler for the group row value view provider.
            if (cb_getGroupRowValueViewProvider == null)
                cb_getGroupRowValueViewProvider = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetGroupRowValueViewProvider));
            return cb_getGroupRowValueViewProvider;
        }

        static IntPtr n_GetGroupRowValueViewProvider(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(model.GroupRowValueViewProvider);
        }

        /// <summary>
        /// Setter handler with one object reference parameter (PPL_V).
        /// </summary>
        static Delegate GetSetGroupRowValueViewProvider_Lcom_devexpress_mivafen_providers_GroupRowValueViewProvider_Handler() {
            if (cb_setGroupRowValueViewProvider_Lcom_devexpress_mivafen_providers_GroupRowValueViewProvider_ == null)
                cb_setGroupRowValueViewProvider_Lcom_devexpress_mivafen_providers_GroupRowValueViewProvider_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetGroupRowValueViewProvider_Lcom_devexpress_mivafen_providers_GroupRowValueViewProvider_));
            return cb_setGroupRowValueViewProvider_Lcom_devexpress_mivafen_providers_GroupRowValueViewProvider_;
        }

        /// <summary>
        /// The provider reference belongs to the JNI call, so it is wrapped with DoNotTransfer
        /// before it is passed to the virtual setter.
        /// </summary>
        static void n_SetGroupRowValueViewProvider_Lcom_devexpress_mivafen_providers_GroupRowValueViewProvider_(IntPtr jnienv, IntPtr native__this, IntPtr native_groupRowValueViewProvider) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var groupRowValueViewProvider = GetObject<IGroupRowValueViewProvider>(native_groupRowValueViewProvider, JniHandleOwnership.DoNotTransfer);
            model.GroupRowValueViewProvider = groupRowValueViewProvider;
        }

        /// <summary>
        /// Reads and writes go through the Java getter and setter each time. A managed
        /// implementation must also be a Java.Lang.Object, or the setter's cast fails.
        /// </summary>
        public virtual unsafe IGroupRowValueViewProvider GroupRowValueViewProvider {
            [Register("getGroupRowValueViewProvider", "()Lcom/devexpress/mivafen/providers/GroupRowValueViewProvider;", "GetGetGroupRowValueViewProviderHandler")]
            get {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getGroupRowValueViewProvider.()Lcom/devexpress/mivafen/providers/GroupRowValueViewProvider;", this, null);
                return GetObject<IGroupRowValueViewProvider>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setGroupRowValueViewProvider", "(Lcom/devexpress/mivafen/providers/GroupRowValueViewProvider;)V", "GetSetGroupRowValueViewProvider_Lcom_devexpress_mivafen_providers_GroupRowValueViewProvider_Handler")]
            set {
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setGroupRowValueViewProvider.(Lcom/devexpress/mivafen/providers/GroupRowValueViewProvider;)V", this, args);
                } finally {
                    System.GC.KeepAlive(value);
                }
            }
        }

        // GroupRowViewProvider

        static Delegate GetGetGroupRowViewProviderHandler() {
            // Getter handler for the group row view provider.
            if (cb_getGroupRowViewProvider == null)
                cb_getGroupRowViewProvider = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetGroupRowViewProvider));
            return cb_getGroupRowViewProvider;
        }

        static IntPtr n_GetGroupRowViewProvider(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(model.GroupRowViewProvider);
        }

        /// <summary>
        /// Setter handler taking a GroupRowViewProvider reference.
        /// </summary>
        static Delegate GetSetGroupRowViewProvider_Lcom_devexpress_mivafen_providers_GroupRowViewProvider_Handler() {
            if (cb_setGroupRowViewProvider_Lcom_devexpress_mivafen_providers_GroupRowViewProvider_ == null)
                cb_setGroupRowViewProvider_Lcom_devexpress_mivafen_providers_GroupRowViewProvider_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetGroupRowViewProvider_Lcom_devexpress_mivafen_providers_GroupRowViewProvider_));
            return cb_setGroupRowViewProvider_Lcom_devexpress_mivafen_providers_GroupRowViewProvider_;
        }

        /// <summary>
        /// Resolves the Java provider to IGroupRowViewProvider, either the existing managed
        /// implementation or a forwarding wrapper, then assigns it.
        /// </summary>
        static void n_SetGroupRowViewProvider_Lcom_devexpress_mivafen_providers_GroupRowViewProvider_(IntPtr jnienv, IntPtr native__this, IntPtr native_groupRowViewProvider) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var groupRowViewProvider = GetObject<IGroupRowViewProvider>(native_groupRowViewProvider, JniHandleOwnership.DoNotTransfer);
            model.GroupRowViewProvider = groupRowViewProvider;
        }

        /// <summary>
        /// Different interface from the two value view providers above, so a
        /// GroupRowValueViewProvider implementation cannot be assigned here unless it implements
        /// this interface too.
        /// </summary>
        public virtual unsafe IGroupRowViewProvider GroupRowViewProvider {
            [Register("getGroupRowViewProvider", "()Lcom/devexpress/mivafen/providers/GroupRowViewProvider;", "GetGetGroupRowViewProviderHandler")]
            get {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getGroupRowViewProvider.()Lcom/devexpress/mivafen/providers/GroupRowViewProvider;", this, null);
                return GetObject<IGroupRowViewProvider>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setGroupRowViewProvider", "(Lcom/devexpress/mivafen/providers/GroupRowViewProvider;)V", "GetSetGroupRowViewProvider_Lcom_devexpress_mivafen_providers_GroupRowViewProvider_Handler")]
            set {
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setGroupRowViewProvider.(Lcom/devexpress/mivafen/providers/GroupRowViewProvider;)V", this, args);
                } finally {
                    System.GC.KeepAlive(value);
                }
            }
        }

        // HeaderAppearance

        static Delegate GetGetHeaderAppearanceHandler() {
            // Getter-only handler returning the header appearance reference.
            if (cb_getHeaderAppearance == null)
                cb_getHeaderAppearance = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetHeaderAppearance));
            return cb_getHeaderAppearance;
        }

        /// <summary>
        /// Sends the managed header appearance back to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetHeaderAppearance(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(model.HeaderAppearance);
        }

        /// <summary>
        /// Read-only CellAppearanceBase, the type that the six-argument constructor takes as
        /// headerAppearance. With no setter, changes go through the returned object.
        /// </summary>
        public virtual unsafe DevExpress.XamarinAndroid.Grid.Appearance.CellAppearanceBase HeaderAppearance {
            [Register("getHeaderAppearance", "()Lcom/devexpress/mivafen/models/appearance/CellAppearanceBase;", "GetGetHeaderAppearanceHandler")]
            get {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getHeaderAppearance.()Lcom/devexpress/mivafen/models/appearance/CellAppearanceBase;", this, null);
                return GetObject<DevExpress.XamarinAndroid.Grid.Appearance.CellAppearanceBase>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // HorizontalScrollBarVisibility

        static Delegate GetGetHorizontalScrollBarVisibilityHandler() {
            // Boolean getter handler; despite the name, the value is a plain boolean rather than
            // an enumeration.
            if (cb_getHorizontalScrollBarVisibility == null)
                cb_getHorizontalScrollBarVisibility = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetHorizontalScrollBarVisibility));
            return cb_getHorizontalScrollBarVisibility;
        }

        /// <summary>
        /// Reads the horizontal flag from the virtual property so a subclass can answer Java.
        /// </summary>
        static bool n_GetHorizontalScrollBarVisibility(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.HorizontalScrollBarVisibility;
        }

        static Delegate GetSetHorizontalScrollBarVisibility_ZHandler() {
            if (cb_setHorizontalScrollBarVisibility_Z == null)
                cb_setHorizontalScrollBarVisibility_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetHorizontalScrollBarVisibility_Z));
            return cb_setHorizontalScrollBarVisibility_Z;
        }

        /// <summary>
        /// Java's boolean is applied to the virtual setter.
        /// </summary>
        static void n_SetHorizontalScrollBarVisibility_Z(IntPtr jnienv, IntPtr native__this, bool horizontalScrollBarVisibility) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            model.HorizontalScrollBarVisibility = horizontalScrollBarVisibility;
        }

        /// <summary>
        /// True or false only; it is stored by Java independently of VerticalScrollBarVisibility.
        /// </summary>
        public virtual unsafe bool HorizontalScrollBarVisibility {
            [Register("getHorizontalScrollBarVisibility", "()Z", "GetGetHorizontalScrollBarVisibilityHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("getHorizontalScrollBarVisibility.()Z", this, null);
            }
            [Register("setHorizontalScrollBarVisibility", "(Z)V", "GetSetHorizontalScrollBarVisibility_ZHandler")]
            set {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setHorizontalScrollBarVisibility.(Z)V", this, args);
            }
        }

        // IndicatorColor

        static Delegate GetGetIndicatorColorHandler() {
            // Int getter handler for the indicator color.
            if (cb_getIndicatorColor == null)
                cb_getIndicatorColor = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetIndicatorColor));
            return cb_getIndicatorColor;
        }

        /// <summary>
        /// Returns the managed int unchanged, as for BorderColor.
        /// </summary>
        static int n_GetIndicatorColor(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.IndicatorColor;
        }

        static Delegate GetSetIndicatorColor_IHandler() {
            if (cb_setIndicatorColor_I == null)
                cb_setIndicatorColor_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetIndicatorColor_I));
            return cb_setIndicatorColor_I;
        }

        /// <summary>
        /// The int from Java is passed to the virtual setter as it is.
        /// </summary>
        static void n_SetIndicatorColor_I(IntPtr jnienv, IntPtr native__this, int indicatorColor) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            model.IndicatorColor = indicatorColor;
        }

        /// <summary>
        /// A plain int in both directions, with no color type conversion in this wrapper.
        /// </summary>
        public virtual unsafe int IndicatorColor {
            [Register("getIndicatorColor", "()I", "GetGetIndicatorColorHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getIndicatorColor.()I", this, null);
            }
            [Register("setIndicatorColor", "(I)V", "GetSetIndicatorColor_IHandler")]
            set {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setIndicatorColor.(I)V", this, args);
            }
        }

        // IsAdvancedLayout

        static Delegate GetGetIsAdvancedLayoutHandler() {
            // Getter-only boolean handler for IsAdvancedLayout.
            if (cb_getIsAdvancedLayout == null)
                cb_getIsAdvancedLayout = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetIsAdvancedLayout));
            return cb_getIsAdvancedLayout;
        }

        /// <summary>
        /// Lets a managed subclass report whether the advanced layout is in use.
        /// </summary>
        static bool n_GetIsAdvancedLayout(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.IsAdvancedLayout;
        }

        /// <summary>
        /// Read-only, with no setter in this class. It reports what the Java object decides, or
        /// what an override returns.
        /// </summary>
        public virtual unsafe bool IsAdvancedLayout {
            [Register("getIsAdvancedLayout", "()Z", "GetGetIsAdvancedLayoutHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("getIsAdvancedLayout.()Z", this, null);
            }
        }

        // IsCascadeTreeCreationEnabled

        static Delegate GetGetIsCascadeTreeCreationEnabledHandler() {
            // Boolean getter handler for the cascade tree creation flag.
            if (cb_getIsCascadeTreeCreationEnabled == null)
                cb_getIsCascadeTreeCreationEnabled = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetIsCascadeTreeCreationEnabled));
            return cb_getIsCascadeTreeCreationEnabled;
        }

        static bool n_GetIsCascadeTreeCreationEnabled(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.IsCascadeTreeCreationEnabled;
        }

        /// <summary>
        /// Boolean setter handler, using the same unlocked lazy caching as the others.
        /// </summary>
        static Delegate GetSetIsCascadeTreeCreationEnabled_ZHandler() {
            if (cb_setIsCascadeTreeCreationEnabled_Z == null)
                cb_setIsCascadeTreeCreationEnabled_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetIsCascadeTreeCreationEnabled_Z));
            return cb_setIsCascadeTreeCreationEnabled_Z;
        }

        /// <summary>
        /// Applies Java's flag to the virtual setter so an override can react to it.
        /// </summary>
        static void n_SetIsCascadeTreeCreationEnabled_Z(IntPtr jnienv, IntPtr native__this, bool cascadeTreeCreationEnabled) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            model.IsCascadeTreeCreationEnabled = cascadeTreeCreationEnabled;
        }

        /// <summary>
        /// Forwarded to Java on every access; the managed side keeps no copy of the flag.
        /// </summary>
        public virtual unsafe bool IsCascadeTreeCreationEnabled {
            [Register("getIsCascadeTreeCreationEnabled", "()Z", "GetGetIsCascadeTreeCreationEnabledHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("getIsCascadeTreeCreationEnabled.()Z", this, null);
            }
            [Register("setIsCascadeTreeCreationEnabled", "(Z)V", "GetSetIsCascadeTreeCreationEnabled_ZHandler")]
            set {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setIsCascadeTreeCreationEnabled.(Z)V", this, args);
            }
        }

        // IsCascadeUpdateEnabled

        static Delegate GetGetIsCascadeUpdateEnabledHandler() {
            // Boolean getter handler for the cascade update flag.
            if (cb_getIsCascadeUpdateEnabled == null)
                cb_getIsCascadeUpdateEnabled = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetIsCascadeUpdateEnabled));
            return cb_getIsCascadeUpdateEnabled;
        }

        static bool n_GetIsCascadeUpdateEnabled(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.IsCascadeUpdateEnabled;
        }

        /// <summary>
        /// Setter handler taking a JNI boolean (PPZ_V).
        /// </summary>
        static Delegate GetSetIsCascadeUpdateEnabled_ZHandler() {
            if (cb_setIsCascadeUpdateEnabled_Z == null)
                cb_setIsCascadeUpdateEnabled_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetIsCascadeUpdateEnabled_Z));
            return cb_setIsCascadeUpdateEnabled_Z;
        }

        /// <summary>
        /// Passes Java's value through the virtual setter unchanged.
        /// </summary>
        static void n_SetIsCascadeUpdateEnabled_Z(IntPtr jnienv, IntPtr native__this, bool cascadeUpdateEnabled) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            model.IsCascadeUpdateEnabled = cascadeUpdateEnabled;
        }

        /// <summary>
        /// Separate from IsCascadeTreeCreationEnabled. Each flag has its own Java getter and
        /// setter, and this class does not tie them together.
        /// </summary>
        public virtual unsafe bool IsCascadeUpdateEnabled {
            [Register("getIsCascadeUpdateEnabled", "()Z", "GetGetIsCascadeUpdateEnabledHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("getIsCascadeUpdateEnabled.()Z", this, null);
            }
            [Register("setIsCascadeUpdateEnabled", "(Z)V", "GetSetIsCascadeUpdateEnabled_ZHandler")]
            set {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setIsCascadeUpdateEnabled.(Z)V", this, args);
            }
        }

        // IsGridFooterVisible

        static Delegate GetGetIsGridFooterVisibleHandler() {
            // Boolean getter handler for footer visibility.
            if (cb_getIsGridFooterVisible == null)
                cb_getIsGridFooterVisible = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetIsGridFooterVisible));
            return cb_getIsGridFooterVisible;
        }

        static bool n_GetIsGridFooterVisible(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.IsGridFooterVisible;
        }

        static Delegate GetSetIsGridFooterVisible_ZHandler() {
            if (cb_setIsGridFooterVisible_Z == null)
                cb_setIsGridFooterVisible_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetIsGridFooterVisible_Z));
            return cb_setIsGridFooterVisible_Z;
        }

        /// <summary>
        /// Applies Java's visibility flag through the virtual setter.
        /// </summary>
        static void n_SetIsGridFooterVisible_Z(IntPtr jnienv, IntPtr native__this, bool isGridFooterVisible) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            model.IsGridFooterVisible = isGridFooterVisible;
        }

        /// <summary>
        /// Independent of GridFooterHeight here. Hiding the footer does not change the height value
        /// this wrapper reads or writes.
        /// </summary>
        public virtual unsafe bool IsGridFooterVisible {
            [Register("getIsGridFooterVisible", "()Z", "GetGetIsGridFooterVisibleHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("getIsGridFooterVisible.()Z", this, null);
            }
            [Register("setIsGridFooterVisible", "(Z)V", "GetSetIsGridFooterVisible_ZHandler")]
            set {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setIsGridFooterVisible.(Z)V", this, args);
            }
        }

        // IsGridHeaderVisible

        static Delegate GetGetIsGridHeaderVisibleHandler() {
            // Boolean getter handler for header visibility.
            if (cb_getIsGridHeaderVisible == null)
                cb_getIsGridHeaderVisible = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetIsGridHeaderVisible));
            return cb_getIsGridHeaderVisible;
        }

        static bool n_GetIsGridHeaderVisible(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.IsGridHeaderVisible;
        }

        static Delegate GetSetIsGridHeaderVisible_ZHandler() {
            if (cb_setIsGridHeaderVisible_Z == null)
                cb_setIsGridHeaderVisible_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetIsGridHeaderVisible_Z));
            return cb_setIsGridHeaderVisible_Z;
        }

        /// <summary>
        /// Forwards Java's header visibility flag to the virtual setter.
        /// </summary>
        static void n_SetIsGridHeaderVisible_Z(IntPtr jnienv, IntPtr native__this, bool isGridHeaderVisible) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            model.IsGridHeaderVisible = isGridHeaderVisible;
        }

        /// <summary>
        /// Stored by Java separately from GridHeaderHeight. Both are forwarded as given.
        /// </summary>
        public virtual unsafe bool IsGridHeaderVisible {
            [Register("getIsGridHeaderVisible", "()Z", "GetGetIsGridHeaderVisibleHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("getIsGridHeaderVisible.()Z", this, null);
            }
            [Register("setIsGridHeaderVisible", "(Z)V", "GetSetIsGridHeaderVisible_ZHandler")]
            set {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setIsGridHeaderVisible.(Z)V", this, args);
            }
        }

        // IsHorizontalVirtualizationEnabled

        static Delegate GetGetIsHorizontalVirtualizationEnabledHandler() {
            // Boolean getter handler for the horizontal virtualization flag.
            if (cb_getIsHorizontalVirtualizationEnabled == null)
                cb_getIsHorizontalVirtualizationEnabled = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetIsHorizontalVirtualizationEnabled));
            return cb_getIsHorizontalVirtualizationEnabled;
        }

        static bool n_GetIsHorizontalVirtualizationEnabled(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.IsHorizontalVirtualizationEnabled;
        }

        static Delegate GetSetIsHorizontalVirtualizationEnabled_ZHandler() {
            if (cb_setIsHorizontalVirtualizationEnabled_Z == null)
                cb_setIsHorizontalVirtualizationEnabled_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetIsHorizontalVirtualizationEnabled_Z));
            return cb_setIsHorizontalVirtualizationEnabled_Z;
        }

        /// <summary>
        /// Applies Java's flag through the virtual setter.
        /// </summary>
        static void n_SetIsHorizontalVirtualizationEnabled_Z(IntPtr jnienv, IntPtr native__this, bool horizontalVirtualizationEnabled) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            model.IsHorizontalVirtualizationEnabled = horizontalVirtualizationEnabled;
        }

        /// <summary>
        /// A Java-held boolean; the wrapper neither checks nor caches it.
        /// </summary>
        public virtual unsafe bool IsHorizontalVirtualizationEnabled {
            [Register("getIsHorizontalVirtualizationEnabled", "()Z", "GetGetIsHorizontalVirtualizationEnabledHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("getIsHorizontalVirtualizationEnabled.()Z", this, null);
            }
            [Register("setIsHorizontalVirtualizationEnabled", "(Z)V", "GetSetIsHorizontalVirtualizationEnabled_ZHandler")]
            set {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setIsHorizontalVirtualizationEnabled.(Z)V", this, args);
            }
        }

        // IsLoadMoreEnabled

        static Delegate GetGetIsLoadMoreEnabledHandler() {
            // Boolean getter handler for the load-more flag.
            if (cb_getIsLoadMoreEnabled == null)
                cb_getIsLoadMoreEnabled = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetIsLoadMoreEnabled));
            return cb_getIsLoadMoreEnabled;
        }

        static bool n_GetIsLoadMoreEnabled(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.IsLoadMoreEnabled;
        }

        static Delegate GetSetIsLoadMoreEnabled_ZHandler() {
            if (cb_setIsLoadMoreEnabled_Z == null)
                cb_setIsLoadMoreEnabled_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetIsLoadMoreEnabled_Z));
            return cb_setIsLoadMoreEnabled_Z;
        }

        /// <summary>
        /// Receives the load-more flag from Java and applies it through the virtual setter.
        /// </summary>
        static void n_SetIsLoadMoreEnabled_Z(IntPtr jnienv, IntPtr native__this, bool isLoadMoreEnabled) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            model.IsLoadMoreEnabled = isLoadMoreEnabled;
        }

        /// <summary>
        /// Plain boolean passthrough to the Java getLoadMore and setLoadMore pair named in the
        /// attributes.
        /// </summary>
        public virtual unsafe bool IsLoadMoreEnabled {
            [Register("getIsLoadMoreEnabled", "()Z", "GetGetIsLoadMoreEnabledHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("getIsLoadMoreEnabled.()Z", this, null);
            }
            [Register("setIsLoadMoreEnabled", "(Z)V", "GetSetIsLoadMoreEnabled_ZHandler")]
            set {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setIsLoadMoreEnabled.(Z)V", this, args);
            }
        }

        // IsPullToRefreshEnabled

        static Delegate GetGetIsPullToRefreshEnabledHandler() {
            // Boolean getter handler for the pull-to-refresh flag.
            if (cb_getIsPullToRefreshEnabled == null)
                cb_getIsPullToRefreshEnabled = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetIsPullToRefreshEnabled));
            return cb_getIsPullToRefreshEnabled;
        }

        static bool n_GetIsPullToRefreshEnabled(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.IsPullToRefreshEnabled;
        }

        static Delegate GetSetIsPullToRefreshEnabled_ZHandler() {
            if (cb_setIsPullToRefreshEnabled_Z == null)
                cb_setIsPullToRefreshEnabled_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetIsPullToRefreshEnabled_Z));
            return cb_setIsPullToRefreshEnabled_Z;
        }

        /// <summary>
        /// Applies Java's pull-to-refresh flag through the virtual setter.
        /// </summary>
        static void n_SetIsPullToRefreshEnabled_Z(IntPtr jnienv, IntPtr native__this, bool isPullToRefreshEnabled) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            model.IsPullToRefreshEnabled = isPullToRefreshEnabled;
        }

        /// <summary>
        /// Forwarded on every access to the Java object; nothing is kept on the managed side.
        /// </summary>
        public virtual unsafe bool IsPullToRefreshEnabled {
            [Register("getIsPullToRefreshEnabled", "()Z", "GetGetIsPullToRefreshEnabledHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("getIsPullToRefreshEnabled.()Z", this, null);
            }
            [Register("setIsPullToRefreshEnabled", "(Z)V", "GetSetIsPullToRefreshEnabled_ZHandler")]
            set {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setIsPullToRefreshEnabled.(Z)V", this, args);
            }
        }

        // RowCount

        static Delegate GetGetRowCountHandler() {
            // Int getter handler for the row count; no setter handler exists.
            if (cb_getRowCount == null)
                cb_getRowCount = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetRowCount));
            return cb_getRowCount;
        }

        /// <summary>
        /// Lets a managed subclass report the number of rows to Java.
        /// </summary>
        static int n_GetRowCount(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.RowCount;
        }

        /// <summary>
        /// Read-only, with the count decided by the Java object or an override. Valid row indexes
        /// for the index-taking methods below come from the same Java object.
        /// </summary>
        public virtual unsafe int RowCount {
            [Register("getRowCount", "()I", "GetGetRowCountHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getRowCount.()I", this, null);
            }
        }

        // RowDragPreviewShadowColor

        static Delegate GetGetRowDragPreviewShadowColorHandler() {
            // Int getter handler for the drag preview shadow color.
            if (cb_getRowDragPreviewShadowColor == null)
                cb_getRowDragPreviewShadowColor = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetRowDragPreviewShadowColor));
            return cb_getRowDragPreviewShadowColor;
        }

        static int n_GetRowDragPreviewShadowColor(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.RowDragPreviewShadowColor;
        }

        static Delegate GetSetRowDragPreviewShadowColor_IHandler() {
            if (cb_setRowDragPreviewShadowColor_I == null)
                cb_setRowDragPreviewShadowColor_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetRowDragPreviewShadowColor_I));
            return cb_setRowDragPreviewShadowColor_I;
        }

        /// <summary>
        /// Passes Java's int to the virtual setter unchanged.
        /// </summary>
        static void n_SetRowDragPreviewShadowColor_I(IntPtr jnienv, IntPtr native__this, int rowDragPreviewShadowColor) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            model.RowDragPreviewShadowColor = rowDragPreviewShadowColor;
        }

        /// <summary>
        /// A plain int in both directions, like the other color properties.
        /// </summary>
        public virtual unsafe int RowDragPreviewShadowColor {
            [Register("getRowDragPreviewShadowColor", "()I", "GetGetRowDragPreviewShadowColorHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getRowDragPreviewShadowColor.()I", this, null);
            }
            [Register("setRowDragPreviewShadowColor", "(I)V", "GetSetRowDragPreviewShadowColor_IHandler")]
            set {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setRowDragPreviewShadowColor.(I)V", this, args);
            }
        }

        // RowHeight

        static Delegate GetGetRowHeightHandler() {
            // Int getter handler for the row height.
            if (cb_getRowHeight == null)
                cb_getRowHeight = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetRowHeight));
            return cb_getRowHeight;
        }

        static int n_GetRowHeight(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.RowHeight;
        }

        static Delegate GetSetRowHeight_IHandler() {
            if (cb_setRowHeight_I == null)
                cb_setRowHeight_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetRowHeight_I));
            return cb_setRowHeight_I;
        }

        /// <summary>
        /// Applies Java's row height to the virtual setter without a range check.
        /// </summary>
        static void n_SetRowHeight_I(IntPtr jnienv, IntPtr native__this, int rowHeight) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            model.RowHeight = rowHeight;
        }

        /// <summary>
        /// Forwarded unchanged. Whether the Java side honors it alongside FixedRowHeight is up to
        /// the Java class.
        /// </summary>
        public virtual unsafe int RowHeight {
            [Register("getRowHeight", "()I", "GetGetRowHeightHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getRowHeight.()I", this, null);
            }
            [Register("setRowHeight", "(I)V", "GetSetRowHeight_IHandler")]
            set {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setRowHeight.(I)V", this, args);
            }
        }

        // TotalSummaryAppearance

        static Delegate GetGetTotalSummaryAppearanceHandler() {
            // Getter-only handler returning the total summary appearance reference.
            if (cb_getTotalSummaryAppearance == null)
                cb_getTotalSummaryAppearance = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetTotalSummaryAppearance));
            return cb_getTotalSummaryAppearance;
        }

        /// <summary>
        /// Returns the managed total summary appearance to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetTotalSummaryAppearance(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(model.TotalSummaryAppearance);
        }

        /// <summary>
        /// Read-only CellAppearanceBase, the same type the six-argument constructor takes as
        /// totalSummaryAppearance.
        /// </summary>
        public virtual unsafe DevExpress.XamarinAndroid.Grid.Appearance.CellAppearanceBase TotalSummaryAppearance {
            [Register("getTotalSummaryAppearance", "()Lcom/devexpress/mivafen/models/appearance/CellAppearanceBase;", "GetGetTotalSummaryAppearanceHandler")]
            get {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getTotalSummaryAppearance.()Lcom/devexpress/mivafen/models/appearance/CellAppearanceBase;", this, null);
                return GetObject<DevExpress.XamarinAndroid.Grid.Appearance.CellAppearanceBase>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // TotalSummaryViewProvider

        static Delegate GetGetTotalSummaryViewProviderHandler() {
            // Getter handler for the total summary view provider.
            if (cb_getTotalSummaryViewProvider == null)
                cb_getTotalSummaryViewProvider = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetTotalSummaryViewProvider));
            return cb_getTotalSummaryViewProvider;
        }

        static IntPtr n_GetTotalSummaryViewProvider(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(model.TotalSummaryViewProvider);
        }

        /// <summary>
        /// Setter handler taking a TotalSummaryViewProvider reference (PPL_V).
        /// </summary>
        static Delegate GetSetTotalSummaryViewProvider_Lcom_devexpress_mivafen_providers_TotalSummaryViewProvider_Handler() {
            if (cb_setTotalSummaryViewProvider_Lcom_devexpress_mivafen_providers_TotalSummaryViewProvider_ == null)
                cb_setTotalSummaryViewProvider_Lcom_devexpress_mivafen_providers_TotalSummaryViewProvider_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetTotalSummaryViewProvider_Lcom_devexpress_mivafen_providers_TotalSummaryViewProvider_));
            return cb_setTotalSummaryViewProvider_Lcom_devexpress_mivafen_providers_TotalSummaryViewProvider_;
        }

        /// <summary>
        /// Wraps Java's provider without owning its reference, then assigns it through the virtual
        /// setter.
        /// </summary>
        static void n_SetTotalSummaryViewProvider_Lcom_devexpress_mivafen_providers_TotalSummaryViewProvider_(IntPtr jnienv, IntPtr native__this, IntPtr native_totalSummaryViewProvider) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var totalSummaryViewProvider = GetObject<ITotalSummaryViewProvider>(native_totalSummaryViewProvider, JniHandleOwnership.DoNotTransfer);
            model.TotalSummaryViewProvider = totalSummaryViewProvider;
        }

        /// <summary>
        /// Interface-typed; values must be Java.Lang.Object instances so that the setter can obtain
        /// their handles.
        /// </summary>
        public virtual unsafe ITotalSummaryViewProvider TotalSummaryViewProvider {
            [Register("getTotalSummaryViewProvider", "()Lcom/devexpress/mivafen/providers/TotalSummaryViewProvider;", "GetGetTotalSummaryViewProviderHandler")]
            get {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getTotalSummaryViewProvider.()Lcom/devexpress/mivafen/providers/TotalSummaryViewProvider;", this, null);
                return GetObject<ITotalSummaryViewProvider>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setTotalSummaryViewProvider", "(Lcom/devexpress/mivafen/providers/TotalSummaryViewProvider;)V", "GetSetTotalSummaryViewProvider_Lcom_devexpress_mivafen_providers_TotalSummaryViewProvider_Handler")]
            set {
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // Null goes to Java as null. Any other value is cast, and that cast throws for
                    // an implementation that is not a Java object.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setTotalSummaryViewProvider.(Lcom/devexpress/mivafen/providers/TotalSummaryViewProvider;)V", this, args);
                } finally {
                    System.GC.KeepAlive(value);
                }
            }
        }

        // VerticalScrollBarVisibility

        static Delegate GetGetVerticalScrollBarVisibilityHandler() {
            // Boolean getter handler for vertical scroll bar visibility.
            if (cb_getVerticalScrollBarVisibility == null)
                cb_getVerticalScrollBarVisibility = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_GetVerticalScrollBarVisibility));
            return cb_getVerticalScrollBarVisibility;
        }

        static bool n_GetVerticalScrollBarVisibility(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.VerticalScrollBarVisibility;
        }

        static Delegate GetSetVerticalScrollBarVisibility_ZHandler() {
            if (cb_setVerticalScrollBarVisibility_Z == null)
                cb_setVerticalScrollBarVisibility_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetVerticalScrollBarVisibility_Z));
            return cb_setVerticalScrollBarVisibility_Z;
        }

        /// <summary>
        /// Applies Java's flag through the virtual setter.
        /// </summary>
        static void n_SetVerticalScrollBarVisibility_Z(IntPtr jnienv, IntPtr native__this, bool verticalScrollBarVisibility) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            model.VerticalScrollBarVisibility = verticalScrollBarVisibility;
        }

        /// <summary>
        /// A boolean like its horizontal counterpart, stored by Java independently of it.
        /// </summary>
        public virtual unsafe bool VerticalScrollBarVisibility {
            [Register("getVerticalScrollBarVisibility", "()Z", "GetGetVerticalScrollBarVisibilityHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("getVerticalScrollBarVisibility.()Z", this, null);
            }
            [Register("setVerticalScrollBarVisibility", "(Z)V", "GetSetVerticalScrollBarVisibility_ZHandler")]
            set {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setVerticalScrollBarVisibility.(Z)V", this, args);
            }
        }

        // GetCellErrorText

        static Delegate GetGetCellErrorText_Ljava_lang_String_IHandler() {
            // _JniMarshal_PPLI_L takes env, this, a string reference and an int, and returns an
            // object reference.
            if (cb_getCellErrorText_Ljava_lang_String_I == null)
                cb_getCellErrorText_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_L(n_GetCellErrorText_Ljava_lang_String_I));
            return cb_getCellErrorText_Ljava_lang_String_I;
        }

        /// <summary>
        /// Java entry point for getCellErrorText on a managed subclass; it returns the override's
        /// text as a Java string.
        /// </summary>
        static IntPtr n_GetCellErrorText_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_fieldName, int rowIndex) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java string belongs to the JNI call, so it is copied into a .NET string without
            // taking ownership.
            string fieldName = JNIEnv.GetString(native_fieldName, JniHandleOwnership.DoNotTransfer);
            // NewString creates a local Java string for the result, and the Java caller receives
            // it as the return value.
            return JNIEnv.NewString(model.GetCellErrorText(fieldName, rowIndex));
        }

        /// <summary>
        /// Asks Java for the error text of the cell given by field name and row index. The name is
        /// copied into a Java string, the call is made, and the Java result is turned back into a
        /// .NET string.
        /// </summary>
        [Register("getCellErrorText", "(Ljava/lang/String;I)Ljava/lang/String;", "GetGetCellErrorText_Ljava_lang_String_IHandler")]
        public virtual unsafe string GetCellErrorText(string fieldName, int rowIndex) {
            // A new local Java string for the field name; finally frees it even when the call
            // throws.
            IntPtr native_fieldName = JNIEnv.NewString(fieldName);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_fieldName);
                args[1] = new JniArgumentValue(rowIndex);
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCellErrorText.(Ljava/lang/String;I)Ljava/lang/String;", this, args);
                // TransferLocalRef releases the returned Java string's local reference after
                // copying its characters.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Freed explicitly, because local references can otherwise pile up while managed
                // code calls in a loop without returning to Java.
                JNIEnv.DeleteLocalRef(native_fieldName);
            }
        }

        // GetColumnDefinitions

        static Delegate GetGetColumnDefinitionsHandler() {
            // Object-returning handler for getColumnDefinitions, whose result is a Java array.
            if (cb_getColumnDefinitions == null)
                cb_getColumnDefinitions = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetColumnDefinitions));
            return cb_getColumnDefinitions;
        }

        /// <summary>
        /// Converts the managed array from the virtual method into a new Java array, whose local
        /// reference is returned to the Java caller.
        /// </summary>
        static IntPtr n_GetColumnDefinitions(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(model.GetColumnDefinitions());
        }

        /// <summary>
        /// Returns a new managed array built from Java's GridLength array. Changing its elements
        /// does not update Java unless the array is passed back with SetColumnDefinitions.
        /// </summary>
        [Register("getColumnDefinitions", "()[Lcom/devexpress/mivafen/models/GridLength;", "GetGetColumnDefinitionsHandler")]
        public virtual unsafe GridLength[] GetColumnDefinitions() {
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getColumnDefinitions.()[Lcom/devexpress/mivafen/models/GridLength;", this, null);
            // GetArray copies each element into a GridLength wrapper, and TransferLocalRef then
            // releases the returned array reference.
            return (GridLength[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(GridLength));
        }

        // GetDisplayText(value, fieldName, rowIndex)

        static Delegate GetGetDisplayText_Ljava_lang_Object_Ljava_lang_String_IHandler() {
            // _JniMarshal_PPLLI_L takes two object references and an int and returns an object,
            // matching (Object, String, int) to String.
            if (cb_getDisplayText_Ljava_lang_Object_Ljava_lang_String_I == null)
                cb_getDisplayText_Ljava_lang_Object_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLI_L(n_GetDisplayText_Ljava_lang_Object_Ljava_lang_String_I));
            return cb_getDisplayText_Ljava_lang_Object_Ljava_lang_String_I;
        }

        /// <summary>
        /// Java entry point for the three-argument getDisplayText overload.
        /// </summary>
        static IntPtr n_GetDisplayText_Ljava_lang_Object_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_value, IntPtr native_fieldName, int rowIndex) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The value may be any Java object and is wrapped as a plain Java.Lang.Object without
            // owning its reference; a null reference gives null.
            var value = GetObject<Java.Lang.Object>(native_value, JniHandleOwnership.DoNotTransfer);
            string fieldName = JNIEnv.GetString(native_fieldName, JniHandleOwnership.DoNotTransfer);
            // Calls the virtual overload, so a subclass can format values per field and row, and
            // returns the text as a new Java string.
            return JNIEnv.NewString(model.GetDisplayText(value, fieldName, rowIndex));
        }

        /// <summary>
        /// Formats a given value for a field and row, rather than reading the stored cell value.
        /// Java picks this overload by its (Object, String, int) descriptor.
        /// </summary>
        [Register("getDisplayText", "(Ljava/lang/Object;Ljava/lang/String;I)Ljava/lang/String;", "GetGetDisplayText_Ljava_lang_Object_Ljava_lang_String_IHandler")]
        public virtual unsafe string GetDisplayText(Java.Lang.Object value, string fieldName, int rowIndex) {
            IntPtr native_fieldName = JNIEnv.NewString(fieldName);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                // Null is sent as Java null; otherwise the value wrapper's own handle goes to
                // Java.
                args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                args[1] = new JniArgumentValue(native_fieldName);
                args[2] = new JniArgumentValue(rowIndex);
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getDisplayText.(Ljava/lang/Object;Ljava/lang/String;I)Ljava/lang/String;", this, args);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef(native_fieldName);
                // Both the field name string and the value wrapper stay valid until the Java call
                // has returned.
                System.GC.KeepAlive(value);
            }
        }

        // GetDisplayText(fieldName, row)

        static Delegate GetGetDisplayText_Ljava_lang_String_IHandler() {
            // Handler for the two-argument getDisplayText. It has the same PPLI_L shape as
            // getCellErrorText but its own cached delegate.
            if (cb_getDisplayText_Ljava_lang_String_I == null)
                cb_getDisplayText_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_L(n_GetDisplayText_Ljava_lang_String_I));
            return cb_getDisplayText_Ljava_lang_String_I;
        }

        /// <summary>
        /// Java entry point for getDisplayText(String, int); here the int is named row.
        /// </summary>
        static IntPtr n_GetDisplayText_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_fieldName, int row) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string fieldName = JNIEnv.GetString(native_fieldName, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(model.GetDisplayText(fieldName, row));
        }

        /// <summary>
        /// Lets the Java object produce the display text for the cell's own value from just field
        /// name and row. It differs from the three-argument overload only by its Java descriptor.
        /// </summary>
        [Register("getDisplayText", "(Ljava/lang/String;I)Ljava/lang/String;", "GetGetDisplayText_Ljava_lang_String_IHandler")]
        public virtual unsafe string GetDisplayText(string fieldName, int row) {
            IntPtr native_fieldName = JNIEnv.NewString(fieldName);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_fieldName);
                args[1] = new JniArgumentValue(row);
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getDisplayText.(Ljava/lang/String;I)Ljava/lang/String;", this, args);
                // The Java result string is copied out and its local reference released.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef(native_fieldName);
            }
        }

        // GetGridColumns

        static Delegate GetGetGridColumnsHandler() {
            // Object-returning handler for getGridColumns, whose result is a Java array of column
            // models.
            if (cb_getGridColumns == null)
                cb_getGridColumns = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetGridColumns));
            return cb_getGridColumns;
        }

        /// <summary>
        /// Builds a new Java array from the managed column array and returns its local reference to
        /// Java.
        /// </summary>
        static IntPtr n_GetGridColumns(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(model.GetGridColumns());
        }

        /// <summary>
        /// Returns a new managed array wrapping the Java column models. The wrappers refer to the
        /// Java objects, but the array itself is a fresh copy on each call.
        /// </summary>
        [Register("getGridColumns", "()[Lcom/devexpress/mivafen/models/columns/GridColumnModel;", "GetGetGridColumnsHandler")]
        public virtual unsafe Com.Devexpress.Mivafen.Models.Columns.GridColumnModel[] GetGridColumns() {
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getGridColumns.()[Lcom/devexpress/mivafen/models/columns/GridColumnModel;", this, null);
            // GetArray produces one GridColumnModel wrapper per element and releases the returned
            // array reference.
            return (Com.Devexpress.Mivafen.Models.Columns.GridColumnModel[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(Com.Devexpress.Mivafen.Models.Columns.GridColumnModel));
        }

        // GetGroupInfo

        static Delegate GetGetGroupInfo_IHandler() {
            // _JniMarshal_PPI_L takes env, this and an int row index, and returns a GroupInfo
            // reference.
            if (cb_getGroupInfo_I == null)
                cb_getGroupInfo_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_GetGroupInfo_I));
            return cb_getGroupInfo_I;
        }

        /// <summary>
        /// Returns the override's GroupInfo to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetGroupInfo_I(IntPtr jnienv, IntPtr native__this, int rowIndex) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(model.GetGroupInfo(rowIndex));
        }

        /// <summary>
        /// Looks up group details for one row index. Which indexes are valid is decided by the Java
        /// object, and IsGroupRow reports group rows by the same index.
        /// </summary>
        [Register("getGroupInfo", "(I)Lcom/devexpress/mivafen/models/GroupInfo;", "GetGetGroupInfo_IHandler")]
        public virtual unsafe GroupInfo GetGroupInfo(int rowIndex) {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(rowIndex);
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getGroupInfo.(I)Lcom/devexpress/mivafen/models/GroupInfo;", this, args);
            // Wraps the returned GroupInfo and takes over its local reference; a null result
            // yields null.
            return GetObject<GroupInfo>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // GetRowDefinitions

        static Delegate GetGetRowDefinitionsHandler() {
            // Object-returning handler for getRowDefinitions.
            if (cb_getRowDefinitions == null)
                cb_getRowDefinitions = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetRowDefinitions));
            return cb_getRowDefinitions;
        }

        /// <summary>
        /// Converts the managed row definitions into a new Java array for the caller.
        /// </summary>
        static IntPtr n_GetRowDefinitions(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(model.GetRowDefinitions());
        }

        /// <summary>
        /// Counterpart of GetColumnDefinitions for rows. Each call returns a fresh managed array
        /// built from Java's GridLength array.
        /// </summary>
        [Register("getRowDefinitions", "()[Lcom/devexpress/mivafen/models/GridLength;", "GetGetRowDefinitionsHandler")]
        public virtual unsafe GridLength[] GetRowDefinitions() {
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getRowDefinitions.()[Lcom/devexpress/mivafen/models/GridLength;", this, null);
            return (GridLength[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(GridLength));
        }

        // GetSwipeButtons

        static Delegate GetGetSwipeButtonsHandler() {
            // Object-returning handler for getSwipeButtons.
            if (cb_getSwipeButtons == null)
                cb_getSwipeButtons = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetSwipeButtons));
            return cb_getSwipeButtons;
        }

        /// <summary>
        /// Returns the managed swipe button array to Java as a newly built Java array.
        /// </summary>
        static IntPtr n_GetSwipeButtons(IntPtr jnienv, IntPtr native__this) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(model.GetSwipeButtons());
        }

        /// <summary>
        /// Returns a managed copy of the Java SwipeButtonModel array, the same kind of array the
        /// longer constructors accept.
        /// </summary>
        [Register("getSwipeButtons", "()[Lcom/devexpress/mivafen/models/SwipeButtonModel;", "GetGetSwipeButtonsHandler")]
        public virtual unsafe SwipeButtonModel[] GetSwipeButtons() {
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getSwipeButtons.()[Lcom/devexpress/mivafen/models/SwipeButtonModel;", this, null);
            return (SwipeButtonModel[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(SwipeButtonModel));
        }

        // GetTotalSummary

        static Delegate GetGetTotalSummary_IHandler() {
            // _JniMarshal_PPI_L handler mapping a column index to a string result.
            if (cb_getTotalSummary_I == null)
                cb_getTotalSummary_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_GetTotalSummary_I));
            return cb_getTotalSummary_I;
        }

        /// <summary>
        /// Converts the override's summary text into a new Java string.
        /// </summary>
        static IntPtr n_GetTotalSummary_I(IntPtr jnienv, IntPtr native__this, int columnIndex) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(model.GetTotalSummary(columnIndex));
        }

        /// <summary>
        /// Fetches the total summary text for one column by index. The index is sent as a JNI int
        /// and the result comes back as a .NET string.
        /// </summary>
        [Register("getTotalSummary", "(I)Ljava/lang/String;", "GetGetTotalSummary_IHandler")]
        public virtual unsafe string GetTotalSummary(int columnIndex) {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(columnIndex);
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getTotalSummary.(I)Ljava/lang/String;", this, args);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // GetValue

        static Delegate GetGetValue_Ljava_lang_String_IHandler() {
            // PPLI_L handler for getValue, taking a field name and row index and returning any
            // Java object.
            if (cb_getValue_Ljava_lang_String_I == null)
                cb_getValue_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_L(n_GetValue_Ljava_lang_String_I));
            return cb_getValue_Ljava_lang_String_I;
        }

        /// <summary>
        /// Java entry point for reading a cell value from a managed subclass.
        /// </summary>
        static IntPtr n_GetValue_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_fieldName, int row) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string fieldName = JNIEnv.GetString(native_fieldName, JniHandleOwnership.DoNotTransfer);
            // The managed value goes back to Java as a new local reference. It must already be a
            // Java object, because the return type is Java.Lang.Object.
            return JNIEnv.ToLocalJniHandle(model.GetValue(fieldName, row));
        }

        /// <summary>
        /// Reads the raw cell value for a field and row. Primitive values come back as Java
        /// objects, for example a java.lang.Integer wrapper, and GetDisplayText gives the formatted
        /// form.
        /// </summary>
        [Register("getValue", "(Ljava/lang/String;I)Ljava/lang/Object;", "GetGetValue_Ljava_lang_String_IHandler")]
        public virtual unsafe Java.Lang.Object GetValue(string fieldName, int row) {
            IntPtr native_fieldName = JNIEnv.NewString(fieldName);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_fieldName);
                args[1] = new JniArgumentValue(row);
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getValue.(Ljava/lang/String;I)Ljava/lang/Object;", this, args);
                // Takes over the returned local reference, giving a Java.Lang.Object wrapper, or
                // null if Java returned null.
                return GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef(native_fieldName);
            }
        }

        // IsGroupRow

        static Delegate GetIsGroupRow_IHandler() {
            // _JniMarshal_PPI_Z takes a row index and returns a boolean.
            if (cb_isGroupRow_I == null)
                cb_isGroupRow_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_Z(n_IsGroupRow_I));
            return cb_isGroupRow_I;
        }

        /// <summary>
        /// Lets a managed subclass tell Java whether a row index is a group row.
        /// </summary>
        static bool n_IsGroupRow_I(IntPtr jnienv, IntPtr native__this, int rowIndex) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return model.IsGroupRow(rowIndex);
        }

        /// <summary>
        /// A boolean check per row index. Callers commonly pair it with GetGroupInfo for the same
        /// index.
        /// </summary>
        [Register("isGroupRow", "(I)Z", "GetIsGroupRow_IHandler")]
        public virtual unsafe bool IsGroupRow(int rowIndex) {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(rowIndex);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("isGroupRow.(I)Z", this, args);
        }

        // SetCellValue

        static Delegate GetSetCellValue_Ljava_lang_String_ILjava_lang_Object_Handler() {
            // _JniMarshal_PPLIL_L takes a string, an int and an object, and returns an object,
            // matching (String, int, Object) to String.
            if (cb_setCellValue_Ljava_lang_String_ILjava_lang_Object_ == null)
                cb_setCellValue_Ljava_lang_String_ILjava_lang_Object_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIL_L(n_SetCellValue_Ljava_lang_String_ILjava_lang_Object_));
            return cb_setCellValue_Ljava_lang_String_ILjava_lang_Object_;
        }

        /// <summary>
        /// Java entry point for setCellValue; both references are wrapped without taking ownership.
        /// </summary>
        static IntPtr n_SetCellValue_Ljava_lang_String_ILjava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_fieldName, int rowIndex, IntPtr native_value) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string fieldName = JNIEnv.GetString(native_fieldName, JniHandleOwnership.DoNotTransfer);
            var value = GetObject<Java.Lang.Object>(native_value, JniHandleOwnership.DoNotTransfer);
            // The string returned by the override is passed back to Java as a new local string.
            return JNIEnv.NewString(model.SetCellValue(fieldName, rowIndex, value));
        }

        /// <summary>
        /// Writes a value into the cell given by field name and row index, and returns the string
        /// the Java method produces. The parameter order differs from GetDisplayText: field name,
        /// then row, then value.
        /// </summary>
        [Register("setCellValue", "(Ljava/lang/String;ILjava/lang/Object;)Ljava/lang/String;", "GetSetCellValue_Ljava_lang_String_ILjava_lang_Object_Handler")]
        public virtual unsafe string SetCellValue(string fieldName, int rowIndex, Java.Lang.Object value) {
            IntPtr native_fieldName = JNIEnv.NewString(fieldName);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(native_fieldName);
                args[1] = new JniArgumentValue(rowIndex);
                // A null value is sent as Java null, so clearing a cell passes null rather than a
                // boxed default.
                args[2] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("setCellValue.(Ljava/lang/String;ILjava/lang/Object;)Ljava/lang/String;", this, args);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef(native_fieldName);
                System.GC.KeepAlive(value);
            }
        }

        // SetColumnDefinitions

        static Delegate GetSetColumnDefinitions_arrayLcom_devexpress_mivafen_models_GridLength_Handler() {
            // Setter-shaped handler (PPL_V) that takes a Java GridLength array.
            if (cb_setColumnDefinitions_arrayLcom_devexpress_mivafen_models_GridLength_ == null)
                cb_setColumnDefinitions_arrayLcom_devexpress_mivafen_models_GridLength_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetColumnDefinitions_arrayLcom_devexpress_mivafen_models_GridLength_));
            return cb_setColumnDefinitions_arrayLcom_devexpress_mivafen_models_GridLength_;
        }

        /// <summary>
        /// Java entry point for setColumnDefinitions on a managed subclass. Arrays are copied both
        /// ways so the override's element changes are visible to the Java caller.
        /// </summary>
        static void n_SetColumnDefinitions_arrayLcom_devexpress_mivafen_models_GridLength_(IntPtr jnienv, IntPtr native__this, IntPtr native_columnDefinitions) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java array into a new managed array without taking ownership of Java's
            // reference.
            var columnDefinitions = (GridLength[])JNIEnv.GetArray(native_columnDefinitions, JniHandleOwnership.DoNotTransfer, typeof(GridLength));
            model.SetColumnDefinitions(columnDefinitions);
            // After the override runs, any elements it replaced are written back into Java's
            // array. The null check skips this when GetArray produced no array.
            if (columnDefinitions != null)
                JNIEnv.CopyArray(columnDefinitions, native_columnDefinitions);
        }

        /// <summary>
        /// Sends a GridLength array to Java; its elements are the Java handles of the managed
        /// wrappers.
        /// </summary>
        [Register("setColumnDefinitions", "([Lcom/devexpress/mivafen/models/GridLength;)V", "GetSetColumnDefinitions_arrayLcom_devexpress_mivafen_models_GridLength_Handler")]
        public virtual unsafe void SetColumnDefinitions(GridLength[] columnDefinitions) {
            // A new Java array holding the wrappers' handles, released in finally.
            IntPtr native_columnDefinitions = JNIEnv.NewArray(columnDefinitions);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_columnDefinitions);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setColumnDefinitions.([Lcom/devexpress/mivafen/models/GridLength;)V", this, args);
            } finally {
                // Copies Java's array back so element changes made by the Java method show up in
                // the caller's array, then frees the local reference. A null argument has nothing
                // to copy or free.
                if (columnDefinitions != null) {
                    JNIEnv.CopyArray(native_columnDefinitions, columnDefinitions);
                    JNIEnv.DeleteLocalRef(native_columnDefinitions);
                }
                System.GC.KeepAlive(columnDefinitions);
            }
        }

        // SetRowDefinitions

        static Delegate GetSetRowDefinitions_arrayLcom_devexpress_mivafen_models_GridLength_Handler() {
            // Setter-shaped handler taking a Java GridLength array for row definitions.
            if (cb_setRowDefinitions_arrayLcom_devexpress_mivafen_models_GridLength_ == null)
                cb_setRowDefinitions_arrayLcom_devexpress_mivafen_models_GridLength_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetRowDefinitions_arrayLcom_devexpress_mivafen_models_GridLength_));
            return cb_setRowDefinitions_arrayLcom_devexpress_mivafen_models_GridLength_;
        }

        /// <summary>
        /// Row counterpart of the column definitions callback: copy in, call the virtual method,
        /// copy back.
        /// </summary>
        static void n_SetRowDefinitions_arrayLcom_devexpress_mivafen_models_GridLength_(IntPtr jnienv, IntPtr native__this, IntPtr native_rowDefinitions) {
            var model = GetObject<GridControlModel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var rowDefinitions = (GridLength[])JNIEnv.GetArray(native_rowDefinitions, JniHandleOwnership.DoNotTransfer, typeof(GridLength));
            model.SetRowDefinitions(rowDefinitions);
            // Writes elements the override changed back into Java's array; skipped when no managed
            // array was produced.
            if (rowDefinitions != null)
                JNIEnv.CopyArray(rowDefinitions, native_rowDefinitions);
        }

        /// <summary>
        /// Row counterpart of SetColumnDefinitions, with the same copy-in, call, copy-back flow.
        /// </summary>
        [Register("setRowDefinitions", "([Lcom/devexpress/mivafen/models/GridLength;)V", "GetSetRowDefinitions_arrayLcom_devexpress_mivafen_models_GridLength_Handler")]
        public virtual unsafe void SetRowDefinitions(GridLength[] rowDefinitions) {
            IntPtr native_rowDefinitions = JNIEnv.NewArray(rowDefinitions);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_rowDefinitions);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setRowDefinitions.([Lcom/devexpress/mivafen/models/GridLength;)V", this, args);
            } finally {
                // Copies Java-side element changes back to the caller's array before releasing the
                // local reference.
                if (rowDefinitions != null) {
                    JNIEnv.CopyArray(native_rowDefinitions, rowDefinitions);
                    JNIEnv.DeleteLocalRef(native_rowDefinitions);
                }
                System.GC.KeepAlive(rowDefinitions);
            }
        }
    }
}
