/*
 * Stands in for OperatorArgumentException in tests: each overridable Exception member first
 * reports the call to an observer, if one is set, and then resolves it in a fixed order. That
 * order is the matching public delegate field if it is non-null, then the base implementation when
 * CallBase is true, and otherwise the configured instance behavior, keyed by the member name.
 * HelpLink and Source also get an attach step before that dispatch. It can give the property a
 * shared getter and setter pair, so a value set through the stub is read back later. Instance
 * behavior and observer fields stay null until assigned, and their getters then fall back to the
 * library's current defaults.
 */
using System;
using Freebase4net;
using System.Collections;
using System.Runtime.Serialization;

namespace Freebase4net.Fakes
{
    /// <summary>Stub type of Freebase4net.OperatorArgumentException </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [Microsoft.QualityTools.Testing.Fakes.Stubs.StubClass(typeof(Freebase4net.OperatorArgumentException))]
    [System.Diagnostics.DebuggerDisplay("Stub of OperatorArgumentException")]
    public class StubOperatorArgumentException : Freebase4net.OperatorArgumentException, Microsoft.QualityTools.Testing.Fakes.Stubs.IStub<Freebase4net.OperatorArgumentException>, Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable, Microsoft.QualityTools.Testing.Fakes.Stubs.IPartialStub, Microsoft.QualityTools.Testing.Fakes.Stubs.IStub
    {
        /// <summary>
        /// When non-null, the Data getter returns whatever this delegate returns, ahead of CallBase
        /// and the instance behavior.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Collections.IDictionary> DataGet;
        
        
        /// <summary>
        /// When non-null, GetBaseException returns this delegate's result instead of the base or
        /// behavior result.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Exception> GetBaseException01;
        
        
        /// <summary>
        /// When non-null, GetObjectData forwards info and context here and returns without calling
        /// the base or the behavior.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Runtime.Serialization.SerializationInfo, System.Runtime.Serialization.StreamingContext> GetObjectDataSerializationInfoStreamingContext;
        
        
        /// <summary>
        /// Read by the HelpLink getter; AttachBackingFieldToHelpLink may fill it together with
        /// HelpLinkSetString.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> HelpLinkGet;
        
        
        /// <summary>
        /// Receives every value assigned to HelpLink while non-null; the setter returns right after
        /// calling it.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> HelpLinkSetString;
        
        
        /// <summary>
        /// When non-null, the Message getter returns this delegate's result.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> MessageGet;
        
        
        /// <summary>
        /// Read by the Source getter; AttachBackingFieldToSource may fill it together with
        /// SourceSetString.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> SourceGet;
        
        
        /// <summary>
        /// Receives every value assigned to Source while non-null.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> SourceSetString;
        
        
        /// <summary>
        /// When non-null, the StackTrace getter returns this delegate's result.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> StackTraceGet;
        
        
        /// <summary>
        /// When non-null, ToString returns this delegate's result.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> ToString01;
        
        /// <summary>
        /// Checked only after the member's own delegate field, so a set delegate still wins when
        /// this is true; it also stops either backing field from being attached.
        /// </summary>
        private bool ___callBase;
        
        public bool CallBase
        {
            get
            {
                return this.___callBase;
            }
            set
            {
                this.___callBase = value;
            }
        }
        
        /// <summary>Initializes a new instance of type <see cref="StubOperatorArgumentException" />.</summary>
        /// <param name="type">The value passed to the base exception constructor.</param>
        public StubOperatorArgumentException(string type) : 
                base(type)
        {
            // The type argument has already gone to the OperatorArgumentException constructor
            // before this runs; the empty InitializeStub adds nothing further.
            this.InitializeStub();
        }
        
        private void InitializeStub()
        {
        }
        
        /// <summary>
        /// Can give HelpLink a shared backing value, so a value set through the stub is returned by
        /// later gets. After the delegates are filled, the null checks fail on every later call, so
        /// the attach happens at most once unless both delegates are reset to null.
        /// </summary>
        public void AttachBackingFieldToHelpLink()
        {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = this.InstanceBehavior;
            string instancePropertyValue;
            // Attachment is considered only when no HelpLink delegate is set and CallBase is
            // false. For example, with HelpLinkGet set, or with CallBase true, nothing changes and
            // dispatch goes on as before.
            if (((this.HelpLinkGet == null) 
                        && ((this.HelpLinkSetString == null) 
                        && (this.___callBase == false))))
            {
                // The behavior decides whether this instance gets a backing value and supplies its
                // starting value; if it declines, the delegates stay null and the getter falls
                // through to the behavior result.
                if (behavior.TryGetValue(this, out instancePropertyValue))
                {
                    Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<string> valueholder = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<string>(instancePropertyValue);
                    // Getter and setter come from the same holder, so a later set through
                    // HelpLinkSetString changes what HelpLinkGet returns.
                    this.HelpLinkGet = valueholder.GetGetter();
                    this.HelpLinkSetString = valueholder.GetSetter();
                }
            }
        }
        
        /// <summary>Gets a URL (link) to the help file associated with the exception, and sets a URL (link) to the help file associated with the exception.</summary>
        /// <returns>This property returns <see cref="string" /> value.</returns>
        public override string HelpLink
        {
            get
            {
                // Runs before the delegate check so that, on the first access, freshly attached
                // delegates are the ones used.
                this.AttachBackingFieldToHelpLink();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
                if ((observer != null))
                {
                    // The true argument binds the getter of System.Exception.HelpLink on this
                    // instance, and that delegate is what the observer receives.
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> changeValue = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>)(Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>), this, typeof(System.Exception), "HelpLink", true, typeof(string))));
                    observer.Enter(typeof(System.Exception), changeValue);
                }
                if ((this.HelpLinkGet != null))
                {
                    return this.HelpLinkGet();
                }
                // Reached only when HelpLinkGet is null.
                if (this.___callBase)
                {
                    return base.HelpLink;
                }
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = this.InstanceBehavior;
                // Reached with no delegate and CallBase false; the behavior produces the value for
                // the member named "get_HelpLink".
                return behavior.Result<StubOperatorArgumentException, string>(this, "get_HelpLink");
            }
            set
            {
                // Same attach step as the getter, so a set that comes before any get can also
                // switch to the backing value.
                this.AttachBackingFieldToHelpLink();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
                if ((observer != null))
                {
                    // The false argument binds the setter, and the observer receives it along with
                    // the value being assigned.
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> changeValue = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string>)(Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string>), this, typeof(System.Exception), "HelpLink", false, typeof(string))));
                    observer.Enter(typeof(System.Exception), changeValue, value);
                }
                if ((this.HelpLinkSetString != null))
                {
                    this.HelpLinkSetString(value);
                    return;
                }
                if (this.___callBase)
                {
                    base.HelpLink = value;
                    return;
                }
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = this.InstanceBehavior;
                // No delegate and no CallBase: the behavior handles "set_HelpLink" and the value
                // is not stored by the stub.
                behavior.VoidResult<StubOperatorArgumentException>(this, "set_HelpLink");
            }
        }
        
        /// <summary>Gets a collection of key/value pairs that provide additional user-defined information about the exception.</summary>
        /// <returns>This property returns <see cref="System.Collections.IDictionary" /> value.</returns>
        public override System.Collections.IDictionary Data
        {
            get
            {
                // Data has no setter and no backing-field step, so it goes straight to the
                // observer and then the usual dispatch order.
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
                if ((observer != null))
                {
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Collections.IDictionary> changeValue = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Collections.IDictionary>)(Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Collections.IDictionary>), this, typeof(System.Exception), "Data", true, typeof(System.Collections.IDictionary))));
                    observer.Enter(typeof(System.Exception), changeValue);
                }
                if ((this.DataGet != null))
                {
                    return this.DataGet();
                }
                if (this.___callBase)
                {
                    return base.Data;
                }
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = this.InstanceBehavior;
                // Fallback for Data when neither DataGet nor CallBase applies.
                return behavior.Result<StubOperatorArgumentException, System.Collections.IDictionary>(this, "get_Data");
            }
        }
        
        /// <summary>Retrieves the <see cref="Exception" /> that is the root cause of one or more subsequent exceptions.</summary>
        /// <returns>This method returns <see cref="System.Exception" /> value.</returns>
        public override System.Exception GetBaseException()
        {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
            if ((observer != null))
            {
                // The observer is handed a delegate to this stub's own GetBaseException override.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Exception> changeValue = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Exception>(this.GetBaseException);
                observer.Enter(typeof(System.Exception), changeValue);
            }
            if ((this.GetBaseException01 != null))
            {
                return this.GetBaseException01();
            }
            if (this.___callBase)
            {
                return base.GetBaseException();
            }
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = this.InstanceBehavior;
            // Fallback when neither GetBaseException01 nor CallBase applies.
            return behavior.Result<StubOperatorArgumentException, System.Exception>(this, "GetBaseException");
        }
        
        /// <summary>When overridden in a derived class, sets the <see cref="SerializationInfo" /> with information about the exception.</summary>
        /// <param name="info">The <see cref="SerializationInfo" /> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="StreamingContext" /> that contains contextual information about the source or destination.</param>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
            if ((observer != null))
            {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Runtime.Serialization.SerializationInfo, System.Runtime.Serialization.StreamingContext> changeValue = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Runtime.Serialization.SerializationInfo, System.Runtime.Serialization.StreamingContext>(this.GetObjectData);
                // The observer receives both the serialization info and the context passed in.
                observer.Enter(typeof(System.Exception), changeValue, info, context);
            }
            if ((this.GetObjectDataSerializationInfoStreamingContext != null))
            {
                this.GetObjectDataSerializationInfoStreamingContext(info, context);
                return;
            }
            if (this.___callBase)
            {
                base.GetObjectData(info, context);
                return;
            }
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = this.InstanceBehavior;
            // Fallback: the behavior handles "GetObjectData" as a void call.
            behavior.VoidResult<StubOperatorArgumentException>(this, "GetObjectData");
        }
        
        /// <summary>Gets or sets source or location of the exception.</summary>
        /// <returns>This property returns <see cref="string" /> value.</returns>
        public override string Source
        {
            get
            {
                // Same attach step as HelpLink, using the Source delegates.
                this.AttachBackingFieldToSource();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
                if ((observer != null))
                {
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> changeValue = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>)(Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>), this, typeof(System.Exception), "Source", true, typeof(string))));
                    observer.Enter(typeof(System.Exception), changeValue);
                }
                if ((this.SourceGet != null))
                {
                    return this.SourceGet();
                }
                if (this.___callBase)
                {
                    return base.Source;
                }
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = this.InstanceBehavior;
                // Fallback for the Source getter, keyed "get_Source".
                return behavior.Result<StubOperatorArgumentException, string>(this, "get_Source");
            }
            set
            {
                this.AttachBackingFieldToSource();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
                if ((observer != null))
                {
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> changeValue = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string>)(Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string>), this, typeof(System.Exception), "Source", false, typeof(string))));
                    observer.Enter(typeof(System.Exception), changeValue, value);
                }
                if ((this.SourceSetString != null))
                {
                    this.SourceSetString(value);
                    return;
                }
                if (this.___callBase)
                {
                    base.Source = value;
                    return;
                }
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = this.InstanceBehavior;
                // Fallback for the Source setter, keyed "set_Source"; the value is not stored by
                // the stub.
                behavior.VoidResult<StubOperatorArgumentException>(this, "set_Source");
            }
        }
        
        /// <summary>Gets a string representation of the immediate frames on the call stack.</summary>
        /// <returns>This property returns <see cref="string" /> value.</returns>
        public override string StackTrace
        {
            get
            {
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
                if ((observer != null))
                {
                    // StackTrace is read-only here, so only a getter is bound and there is no
                    // backing-field step.
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> changeValue = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>)(Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>), this, typeof(System.Exception), "StackTrace", true, typeof(string))));
                    observer.Enter(typeof(System.Exception), changeValue);
                }
                if ((this.StackTraceGet != null))
                {
                    return this.StackTraceGet();
                }
                if (this.___callBase)
                {
                    return base.StackTrace;
                }
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = this.InstanceBehavior;
                return behavior.Result<StubOperatorArgumentException, string>(this, "get_StackTrace");
            }
        }
        
        /// <summary>Gets a message that describes the current exception.</summary>
        /// <returns>This property returns <see cref="string" /> value.</returns>
        public override string Message
        {
            get
            {
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
                if ((observer != null))
                {
                    // Unlike the other members, Message reports OperatorArgumentException rather
                    // than System.Exception as the declaring type, both to BindProperty and to
                    // observer.Enter.
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> changeValue = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>)(Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>), this, typeof(Freebase4net.OperatorArgumentException), "Message", true, typeof(string))));
                    observer.Enter(typeof(Freebase4net.OperatorArgumentException), changeValue);
                }
                if ((this.MessageGet != null))
                {
                    return this.MessageGet();
                }
                if (this.___callBase)
                {
                    return base.Message;
                }
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = this.InstanceBehavior;
                return behavior.Result<StubOperatorArgumentException, string>(this, "get_Message");
            }
        }
        
        /// <summary>
        /// Same rules as AttachBackingFieldToHelpLink, applied to SourceGet and SourceSetString.
        /// </summary>
        public void AttachBackingFieldToSource()
        {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = this.InstanceBehavior;
            string instancePropertyValue;
            if (((this.SourceGet == null) 
                        && ((this.SourceSetString == null) 
                        && (this.___callBase == false))))
            {
                if (behavior.TryGetValue(this, out instancePropertyValue))
                {
                    Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<string> valueholder = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<string>(instancePropertyValue);
                    this.SourceGet = valueholder.GetGetter();
                    this.SourceSetString = valueholder.GetSetter();
                }
            }
        }
        
        /// <summary>Creates and returns a <see cref="string" /> representation of the current exception.</summary>
        /// <returns>This method returns <see cref="System.String" /> value.</returns>
        public override string ToString()
        {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
            if ((observer != null))
            {
                // The observer receives a delegate bound to this stub's own ToString.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> changeValue = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>(this.ToString);
                observer.Enter(typeof(System.Exception), changeValue);
            }
            if ((this.ToString01 != null))
            {
                return this.ToString01();
            }
            if (this.___callBase)
            {
                return base.ToString();
            }
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = this.InstanceBehavior;
            // Fallback for ToString when neither ToString01 nor CallBase applies.
            return behavior.Result<StubOperatorArgumentException, string>(this, "ToString");
        }
        
        /// <summary>
        /// Stays null until InstanceBehavior is assigned.
        /// </summary>
        private Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior;
        
        /// <summary>Gets or sets the instance behavior.</summary>
        /// <returns>Instance behavior.</returns>
        public Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior InstanceBehavior
        {
            get
            {
                // Returns the assigned behavior, or the current default when none was assigned, so
                // every dispatch and attach step has a behavior to ask.
                return Microsoft.QualityTools.Testing.Fakes.Stubs.StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set
            {
                this.___instanceBehavior = value;
            }
        }
        
        /// <summary>
        /// Stays null until InstanceObserver is assigned.
        /// </summary>
        private Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___instanceObserver;
        
        /// <summary>Gets or sets the instance observer.</summary>
        /// <returns>Instance observer.</returns>
        public Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver InstanceObserver
        {
            get
            {
                // Returns the assigned observer, or the current default when none was assigned;
                // the members notify it only when the result is non-null.
                return Microsoft.QualityTools.Testing.Fakes.Stubs.StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
    }
}
