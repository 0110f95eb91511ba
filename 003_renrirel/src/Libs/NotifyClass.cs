using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace renrirel.Libs
{
    /// <summary>Base of the bindable models: raises PropertyChanged for the named (or calling) property.</summary>
    [Serializable]
    public class NotifyClass : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Mono's Binding follows a data source only through {Property}Changed events, not PropertyChanged:
        /// there each property gets one (on .NET Framework the property descriptors already follow PropertyChanged).</summary>
        static NotifyClass()
        {
            if (Type.GetType("Mono.Runtime") != null)
                TypeDescriptor.AddProvider(new ChangedEvents(TypeDescriptor.GetProvider(typeof(NotifyClass))), typeof(NotifyClass));
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        class ChangedEvents : TypeDescriptionProvider
        {
            public ChangedEvents(TypeDescriptionProvider parent) : base(parent) { }

            public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance) => new Descriptor(base.GetTypeDescriptor(objectType, instance));

            class Descriptor : CustomTypeDescriptor
            {
                public Descriptor(ICustomTypeDescriptor parent) : base(parent) { }

                public override EventDescriptorCollection GetEvents() => WithChanged(base.GetEvents());

                public override EventDescriptorCollection GetEvents(Attribute[] attributes) => WithChanged(base.GetEvents(attributes));

                EventDescriptorCollection WithChanged(EventDescriptorCollection events) => new EventDescriptorCollection(events.Cast<EventDescriptor>()
                    .Concat(GetProperties().Cast<PropertyDescriptor>().Where(p => events.Find(p.Name + "Changed", false) == null).Select(p => new Changed(p.Name))).ToArray(), true);
            }
        }

        /// <summary>{Property}Changed: raised on PropertyChanged of the property; a Binding's update is queued to its
        /// control's thread (the models change on pool threads, and a page handler that sets the model back from the
        /// control's change event would otherwise bounce between the two values without end).</summary>
        class Changed : EventDescriptor
        {
            readonly string property;

            public Changed(string property) : base(property + "Changed", null) { this.property = property; }

            public override Type ComponentType => typeof(NotifyClass);
            public override Type EventType => typeof(EventHandler);
            public override bool IsMulticast => true;

            public override void AddEventHandler(object component, Delegate value) => ((NotifyClass)component).PropertyChanged += new Relay { Property = property, Handler = (EventHandler)value }.On;

            public override void RemoveEventHandler(object component, Delegate value)
            {
                var n = (NotifyClass)component;
                n.PropertyChanged -= n.PropertyChanged?.GetInvocationList().LastOrDefault(d => d.Target is Relay r && r.Property == property && r.Handler.Equals(value)) as PropertyChangedEventHandler;
            }
        }

        class Relay
        {
            public string Property;
            public EventHandler Handler;

            public void On(object sender, PropertyChangedEventArgs e)
            {
                if (!string.IsNullOrEmpty(e.PropertyName) && e.PropertyName != Property) return;
                var control = (Handler.Target as Binding)?.Control;
                if (control == null) Handler(sender, EventArgs.Empty);
                else if (control.IsHandleCreated) try { control.BeginInvoke(Handler, sender, EventArgs.Empty); } catch (InvalidOperationException) { } // the window went meanwhile
                // (a control with no window yet takes the value from its Binding when the window is made)
            }
        }
    }
}
