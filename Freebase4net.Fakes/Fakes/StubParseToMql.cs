namespace Freebase4net.Fakes
{
    /// <summary>Stub type of Freebase4net.ParseToMql </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [Microsoft.QualityTools.Testing.Fakes.Stubs.StubClass(typeof(Freebase4net.MqlParser))]
    [System.Diagnostics.DebuggerDisplay("Stub of ParseToMql")]
    public class StubParseToMql : Freebase4net.MqlParser, Microsoft.QualityTools.Testing.Fakes.Stubs.IStub<Freebase4net.MqlParser>, Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable, Microsoft.QualityTools.Testing.Fakes.Stubs.IPartialStub, Microsoft.QualityTools.Testing.Fakes.Stubs.IStub
    {
        private bool ___callBase;
        
        /// <summary>
        /// This stub overrides no ParseToMql members, so no code in this class consults CallBase,
        /// InstanceBehavior or InstanceObserver.
        /// </summary>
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
        
        /// <summary>Initializes a new instance of type <see cref="StubParseToMql" /> with a specified object.</summary>
        /// <param name="query">The object passed to the base constructor.</param>
        public StubParseToMql(object query) : 
                base(query)
        {
            // query is handed unchanged to the ParseToMql constructor before the stub does anything.
            this.InitializeStub();
        }
        
        private void InitializeStub()
        {
        }
        
        private Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior;
        
        /// <summary>Gets or sets the instance behavior.</summary>
        /// <returns>Instance behavior.</returns>
        public Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior InstanceBehavior
        {
            get
            {
                // While the field is null, each call uses the current global behavior.
                return Microsoft.QualityTools.Testing.Fakes.Stubs.StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set
            {
                this.___instanceBehavior = value;
            }
        }
        
        private Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___instanceObserver;
        
        /// <summary>Gets or sets the instance observer.</summary>
        /// <returns>Instance observer.</returns>
        public Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver InstanceObserver
        {
            get
            {
                return Microsoft.QualityTools.Testing.Fakes.Stubs.StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
    }
}
