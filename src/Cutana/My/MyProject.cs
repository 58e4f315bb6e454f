/*
 * Provides the My entry points Application, Computer, User, Forms and WebServices, each a static
 * property backed by a ThreadSafeObjectProvider. The provider keeps its value in a ThreadStatic
 * field, so each thread that reads a property gets its own instance, created on its first read and
 * kept afterwards. MyForms exposes one lazily created default instance per form: reading a
 * property creates the form when it is missing or disposed, and setting it to null disposes and
 * clears it. Form creation is guarded per thread, so a form whose constructor reads its own
 * default instance fails with an exception instead of recursing.
 */
using System;
using Microsoft.VisualBasic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Cutana.My
{
    [HideModuleName(), Microsoft.VisualBasic.CompilerServices.StandardModule(), System.CodeDom.Compiler.GeneratedCode("MyTemplate", "8.0.0.0")]
    internal sealed partial class MyProject
    {
        /// <summary>
        /// The attribute names the generic factory and disposal methods below for
        /// SoapHttpClientProtocol proxies; this class declares no proxy properties of its own.
        /// </summary>
        [MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        [EditorBrowsable(EditorBrowsableState.Never)]
	    internal sealed class MyWebServices
	    {
		    [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
		    public override bool Equals(object o)
		    {
			    // base.Equals is reference equality, so two instances are equal only when they are
			    // the same object.
			    return base.Equals(o);
		    }

		    /// <summary>
		    /// Object's hash code, which matches the reference equality of Equals.
		    /// </summary>
		    [EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden()]
		    public override int GetHashCode()
		    {
			    return base.GetHashCode();
		    }

		    /// <summary>
		    /// Declared with new, so it hides Object.GetType rather than overriding it; since the
		    /// class is sealed, the result is the same type that Object.GetType reports.
		    /// </summary>
		    [DebuggerHidden(), EditorBrowsable(EditorBrowsableState.Never)]
		    internal new Type GetType()
		    {
			    return typeof(MyWebServices);
		    }

		    [EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden()]
		    public override string ToString()
		    {
			    return base.ToString();
		    }

            /// <summary>
            /// Returns the given instance, or a new T when it is null; for a value type T the null
            /// check is never true, so the argument comes back unchanged.
            /// </summary>
            [DebuggerHidden()]
		    private static T Create__Instance__<T>(T instance) where T : new()
		    {
			    if (instance == null)
			    {
				    return new T();
			    }
			    return instance;
		    }

            /// <summary>
            /// Only clears the caller's variable through ref; nothing is disposed here, unlike the
            /// MyForms version.
            /// </summary>
            [DebuggerHidden()]
		    private void Dispose__Instance__<T>(ref T instance)
		    {
			    instance = default(T);
		    }

		    [EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden()]
		    public MyWebServices()
		    {
		    }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [MyGroupCollection("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        internal sealed partial class MyForms
        {
            /// <summary>
            /// Form types whose constructors are currently running on this thread; only the keys
            /// matter and the values are null. Being ThreadStatic, it starts as null on every
            /// thread and is created on that thread's first form creation.
            /// </summary>
            [ThreadStatic()]
            private static System.Collections.Hashtable m_FormBeingCreated;

            /// <summary>
            /// Public backing field: reading it directly bypasses the property's create-on-read, so
            /// it can be null or hold a disposed form.
            /// </summary>
            public frmAbout m_frmAbout;

            /// <summary>
            /// Default instance: get returns the stored form, or creates and stores a new one when
            /// it is null or disposed; set accepts only null or the current value, where null
            /// disposes and clears the form, the current value changes nothing, and any other form
            /// throws. Every form property below follows this same pattern.
            /// </summary>
            public frmAbout frmAbout
            {
                [DebuggerHidden()]
                get
                {
                    this.m_frmAbout = Create__Instance__<frmAbout>(this.m_frmAbout);
                    return this.m_frmAbout;
                }
                [DebuggerHidden()]
                set
                {
                    // Assigning the form already held, including null when nothing is held, is a
                    // no-op; this also keeps Dispose__Instance__ from being called on a null
                    // field.
                    if (!object.ReferenceEquals(value, this.m_frmAbout))
                    {
                        if (value != null)
                        {
                            // A different form cannot be installed as the default instance; the
                            // only accepted new value is null.
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }

                        // Disposes the current form and nulls the field, so the next get builds a
                        // fresh form.
                        this.Dispose__Instance__<frmAbout>(ref this.m_frmAbout);
                    }
                }
            }

            /// <summary>
            /// Same pattern as frmAbout: until the property is read, the field may be null or hold
            /// a disposed form.
            /// </summary>
            public frmCheckCuts m_frmCheckCuts;

            public frmCheckCuts frmCheckCuts
            {
                [DebuggerHidden()]
                get
                {
                    this.m_frmCheckCuts = Create__Instance__<frmCheckCuts>(this.m_frmCheckCuts);
                    return this.m_frmCheckCuts;
                }
                [DebuggerHidden()]
                set
                {
                    if (!object.ReferenceEquals(value, this.m_frmCheckCuts))
                    {
                        if (value != null)
                        {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }

                        this.Dispose__Instance__<frmCheckCuts>(ref this.m_frmCheckCuts);
                    }
                }
            }

            public frmCutlistInfo m_frmCutlistInfo;

            public frmCutlistInfo frmCutlistInfo
            {
                [DebuggerHidden()]
                get
                {
                    this.m_frmCutlistInfo = Create__Instance__<frmCutlistInfo>(this.m_frmCutlistInfo);
                    return this.m_frmCutlistInfo;
                }
                [DebuggerHidden()]
                set
                {
                    if (!object.ReferenceEquals(value, this.m_frmCutlistInfo))
                    {
                        if (value != null)
                        {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }

                        this.Dispose__Instance__<frmCutlistInfo>(ref this.m_frmCutlistInfo);
                    }
                }
            }

            public frmCutlistRating m_frmCutlistRating;

            public frmCutlistRating frmCutlistRating
            {
                [DebuggerHidden()]
                get
                {
                    this.m_frmCutlistRating = Create__Instance__<frmCutlistRating>(this.m_frmCutlistRating);
                    return this.m_frmCutlistRating;
                }
                [DebuggerHidden()]
                set
                {
                    if (!object.ReferenceEquals(value, this.m_frmCutlistRating))
                    {
                        if (value != null)
                        {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }

                        this.Dispose__Instance__<frmCutlistRating>(ref this.m_frmCutlistRating);
                    }
                }
            }

            public frmCutlists m_frmCutlists;

            public frmCutlists frmCutlists
            {
                [DebuggerHidden()]
                get
                {
                    this.m_frmCutlists = Create__Instance__<frmCutlists>(this.m_frmCutlists);
                    return this.m_frmCutlists;
                }
                [DebuggerHidden()]
                set
                {
                    if (!object.ReferenceEquals(value, this.m_frmCutlists))
                    {
                        if (value != null)
                        {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }

                        this.Dispose__Instance__<frmCutlists>(ref this.m_frmCutlists);
                    }
                }
            }

            public frmFade m_frmFade;

            public frmFade frmFade
            {
                [DebuggerHidden()]
                get
                {
                    this.m_frmFade = Create__Instance__<frmFade>(this.m_frmFade);
                    return this.m_frmFade;
                }
                [DebuggerHidden()]
                set
                {
                    if (!object.ReferenceEquals(value, this.m_frmFade))
                    {
                        if (value != null)
                        {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }

                        this.Dispose__Instance__<frmFade>(ref this.m_frmFade);
                    }
                }
            }

            public frmHelp_Shortcuts m_frmHelp_Shortcuts;

            public frmHelp_Shortcuts frmHelp_Shortcuts
            {
                [DebuggerHidden()]
                get
                {
                    this.m_frmHelp_Shortcuts = Create__Instance__<frmHelp_Shortcuts>(this.m_frmHelp_Shortcuts);
                    return this.m_frmHelp_Shortcuts;
                }
                [DebuggerHidden()]
                set
                {
                    if (!object.ReferenceEquals(value, this.m_frmHelp_Shortcuts))
                    {
                        if (value != null)
                        {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }

                        this.Dispose__Instance__<frmHelp_Shortcuts>(ref this.m_frmHelp_Shortcuts);
                    }
                }
            }

            public frmInputBox m_frmInputBox;

            public frmInputBox frmInputBox
            {
                [DebuggerHidden()]
                get
                {
                    this.m_frmInputBox = Create__Instance__<frmInputBox>(this.m_frmInputBox);
                    return this.m_frmInputBox;
                }
                [DebuggerHidden()]
                set
                {
                    if (!object.ReferenceEquals(value, this.m_frmInputBox))
                    {
                        if (value != null)
                        {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }

                        this.Dispose__Instance__<frmInputBox>(ref this.m_frmInputBox);
                    }
                }
            }

            public frmMain m_frmMain;

            /// <summary>
            /// MyApplication.OnCreateMainForm reads this property, so the main window is the
            /// instance held here for the thread running the application; another thread reading
            /// Forms gets its own MyForms and therefore a different frmMain.
            /// </summary>
            public frmMain frmMain
            {
                [DebuggerHidden()]
                get
                {
                    // A main form that has been closed and disposed is replaced by a new, separate
                    // form object on the next read.
                    this.m_frmMain = Create__Instance__<frmMain>(this.m_frmMain);
                    return this.m_frmMain;
                }
                [DebuggerHidden()]
                set
                {
                    if (!object.ReferenceEquals(value, this.m_frmMain))
                    {
                        if (value != null)
                        {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }

                        this.Dispose__Instance__<frmMain>(ref this.m_frmMain);
                    }
                }
            }

            public frmPreviews m_frmPreviews;

            public frmPreviews frmPreviews
            {
                [DebuggerHidden()]
                get
                {
                    this.m_frmPreviews = Create__Instance__<frmPreviews>(this.m_frmPreviews);
                    return this.m_frmPreviews;
                }
                [DebuggerHidden()]
                set
                {
                    if (!object.ReferenceEquals(value, this.m_frmPreviews))
                    {
                        if (value != null)
                        {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }

                        this.Dispose__Instance__<frmPreviews>(ref this.m_frmPreviews);
                    }
                }
            }

            public frmSettings m_frmSettings;

            public frmSettings frmSettings
            {
                [DebuggerHidden()]
                get
                {
                    this.m_frmSettings = Create__Instance__<frmSettings>(this.m_frmSettings);
                    return this.m_frmSettings;
                }
                [DebuggerHidden()]
                set
                {
                    if (!object.ReferenceEquals(value, this.m_frmSettings))
                    {
                        if (value != null)
                        {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }

                        this.Dispose__Instance__<frmSettings>(ref this.m_frmSettings);
                    }
                }
            }

            public frmSplash m_frmSplash;

            /// <summary>
            /// OnCreateSplashScreen takes the splash screen from this property.
            /// </summary>
            public frmSplash frmSplash
            {
                [DebuggerHidden()]
                get
                {
                    this.m_frmSplash = Create__Instance__<frmSplash>(this.m_frmSplash);
                    return this.m_frmSplash;
                }
                [DebuggerHidden()]
                set
                {
                    if (!object.ReferenceEquals(value, this.m_frmSplash))
                    {
                        if (value != null)
                        {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }

                        this.Dispose__Instance__<frmSplash>(ref this.m_frmSplash);
                    }
                }
            }

            /// <summary>
            /// The property name differs from the type name TmdbResultChooserForm; callers reach it
            /// as frmTmdbResultChooser.
            /// </summary>
            public Cutana.Errors.TmdbResultChooserForm m_frmTmdbResultChooser;

            public Cutana.Errors.TmdbResultChooserForm frmTmdbResultChooser
            {
                [DebuggerHidden()]
                get
                {
                    this.m_frmTmdbResultChooser = Create__Instance__<Cutana.Errors.TmdbResultChooserForm>(this.m_frmTmdbResultChooser);
                    return this.m_frmTmdbResultChooser;
                }
                [DebuggerHidden()]
                set
                {
                    if (!object.ReferenceEquals(value, this.m_frmTmdbResultChooser))
                    {
                        if (value != null)
                        {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }

                        this.Dispose__Instance__<Cutana.Errors.TmdbResultChooserForm>(ref this.m_frmTmdbResultChooser);
                    }
                }
            }

            public Cutana.Errors.UnhandledExceptionForm m_frmUnhandledException;

            /// <summary>
            /// MyApplication_UnhandledException sets up and shows this default instance with
            /// frmMain as owner; a form closed after ShowDialog is hidden, not disposed, so later
            /// reports reuse the same form object.
            /// </summary>
            public Cutana.Errors.UnhandledExceptionForm frmUnhandledException
            {
                [DebuggerHidden()]
                get
                {
                    this.m_frmUnhandledException = Create__Instance__<Cutana.Errors.UnhandledExceptionForm>(this.m_frmUnhandledException);
                    return this.m_frmUnhandledException;
                }
                [DebuggerHidden()]
                set
                {
                    if (!object.ReferenceEquals(value, this.m_frmUnhandledException))
                    {
                        if (value != null)
                        {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }

                        this.Dispose__Instance__<Cutana.Errors.UnhandledExceptionForm>(ref this.m_frmUnhandledException);
                    }
                }
            }

            public Cutana.Errors.UpdateForm m_frmUpdate;

            public Cutana.Errors.UpdateForm frmUpdate
            {
                [DebuggerHidden()]
                get
                {
                    this.m_frmUpdate = Create__Instance__<Cutana.Errors.UpdateForm>(this.m_frmUpdate);
                    return this.m_frmUpdate;
                }
                [DebuggerHidden()]
                set
                {
                    if (!object.ReferenceEquals(value, this.m_frmUpdate))
                    {
                        if (value != null)
                        {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }

                        this.Dispose__Instance__<Cutana.Errors.UpdateForm>(ref this.m_frmUpdate);
                    }
                }
            }

            [EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden()]
            public override bool Equals(object o)
            {
                return base.Equals(o);
            }

            [EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden()]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <summary>
            /// Hides Object.GetType in the same way as MyWebServices.GetType.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden()]
            internal new Type GetType()
            {
                return typeof(MyForms);
            }

            [EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden()]
            public override string ToString()
            {
                return base.ToString();
            }

            /// <summary>
            /// Default-instance factory: a missing or disposed form is replaced by a new T, any
            /// other comes back unchanged. m_FormBeingCreated holds the types under construction on
            /// this thread, so a form whose constructor reads its own default instance fails
            /// instead of recursing.
            /// </summary>
            [DebuggerHidden()]
            private static T Create__Instance__<T>(T Instance) where T : Form, new()
            {
                // A live instance is returned before the recursion guard is consulted, so reading
                // an already built form from inside any constructor is allowed.
                if (Instance != null && !Instance.IsDisposed)
                {
                    return Instance;
                }
                // The ThreadStatic table starts as null on each thread, so it is created here on
                // that thread's first form creation.
                if (m_FormBeingCreated == null)
                {
                    m_FormBeingCreated = new System.Collections.Hashtable();
                }
                else if (m_FormBeingCreated.ContainsKey(typeof(T)))
                {
                    // T is already under construction further up this thread's stack; for example,
                    // frmMain's constructor reading Forms.frmMain reaches here while frmMain is
                    // still registered.
                    throw new InvalidOperationException("The form " + typeof(T).Name + " refers to itself while it is being created.");
                }
                // Registered before the constructor runs; Add would throw on a duplicate key, but
                // the branches above have already ruled that out.
                m_FormBeingCreated.Add(typeof(T), null);
                try
                {
                    return new T();
                }
                catch (System.Reflection.TargetInvocationException ex) when (ex.InnerException != null)
                {
                    // Exceptions thrown by the form's constructor reach new T() wrapped in
                    // TargetInvocationException; this rethrows with the form's name in the message
                    // and keeps the inner exception as the cause. Other exceptions propagate
                    // unchanged.
                    throw new InvalidOperationException("An error occurred creating the form " + typeof(T).Name + ": " + ex.InnerException.Message, ex.InnerException);
                }
                finally
                {
                    // Runs on success and on failure, so a constructor that threw does not leave T
                    // registered and block every later attempt on this thread.
                    m_FormBeingCreated.Remove(typeof(T));
                }
            }

            [DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance) where T: Form
            {
                // The property setters call this only when the value is null and differs from the
                // field, so the field is never null here.
                instance.Dispose();
                instance = default(T);
            }

            [EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden()]
            public MyForms()
            {
            }
        }

        /// <summary>
        /// Gives each thread its own lazily created T. The static field is ThreadStatic and belongs
        /// to a generic class, so there is one value per closed type T per thread.
        /// </summary>
        [ComVisible(false), EditorBrowsable(EditorBrowsableState.Never)]
	    internal sealed class ThreadSafeObjectProvider<T> where T: new()
	    {
		    [ThreadStatic()]
		    private static T m_ThreadStaticValue;

		    internal T GetInstance
		    {
			    [DebuggerHidden()]
			    get
			    {
				    // Creation happens on the first read on each thread; no lock is needed because
				    // no other thread sees this field.
				    if ((m_ThreadStaticValue == null))
				    {
					    m_ThreadStaticValue = (new T());
				    }
				    return m_ThreadStaticValue;
			    }
		    }

		    [DebuggerHidden(), EditorBrowsable(EditorBrowsableState.Never)]
		    public ThreadSafeObjectProvider()
		    {
		    }
        }

        /// <summary>
        /// Each static property below returns the calling thread's instance from its provider.
        /// </summary>
        readonly static MyProject.ThreadSafeObjectProvider<Cutana.My.MyComputer> m_ComputerObjectProvider = new MyProject.ThreadSafeObjectProvider<Cutana.My.MyComputer>();

        [System.ComponentModel.Design.HelpKeyword("My.Computer")]
        internal static Cutana.My.MyComputer Computer
        {
            [DebuggerHidden()]
            get
            {
                return m_ComputerObjectProvider.GetInstance;
            }
        }

        /// <summary>
        /// The first read on any thread constructs a MyApplication there, running its constructor
        /// again; only the instance on which Main calls Run drives the application.
        /// </summary>
        readonly static MyProject.ThreadSafeObjectProvider<Cutana.My.MyApplication> m_AppObjectProvider = new MyProject.ThreadSafeObjectProvider<Cutana.My.MyApplication>();

        [System.ComponentModel.Design.HelpKeyword("My.Application")]
        internal static Cutana.My.MyApplication Application
        {
            [DebuggerHidden()]
            get
            {
                return m_AppObjectProvider.GetInstance;
            }
        }

        readonly static MyProject.ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new MyProject.ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User>();

        [System.ComponentModel.Design.HelpKeyword("My.User")]
        internal static Microsoft.VisualBasic.ApplicationServices.User User
        {
            [DebuggerHidden()]
            get
            {
                return m_UserObjectProvider.GetInstance;
            }
        }

        /// <summary>
        /// Each thread gets its own MyForms, so default form instances are per thread: a form
        /// obtained through Forms on a worker thread is a different object from the one on the UI
        /// thread.
        /// </summary>
        private static MyProject.ThreadSafeObjectProvider<MyProject.MyForms> m_MyFormsObjectProvider = new MyProject.ThreadSafeObjectProvider<MyProject.MyForms>();

        [System.ComponentModel.Design.HelpKeyword("My.Forms")]
        internal static MyProject.MyForms Forms
        {
            [DebuggerHidden()]
            get
            {
                return m_MyFormsObjectProvider.GetInstance;
            }
        }

        readonly static MyProject.ThreadSafeObjectProvider<MyProject.MyWebServices> m_MyWebServicesObjectProvider = new MyProject.ThreadSafeObjectProvider<MyProject.MyWebServices>();

        [System.ComponentModel.Design.HelpKeyword("My.WebServices")]
        internal static MyProject.MyWebServices WebServices
        {
            [DebuggerHidden()]
            get
            {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }
    }
}
