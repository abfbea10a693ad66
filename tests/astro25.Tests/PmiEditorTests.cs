/*
 * Checks the pmi.xsd wrapper classes without any UI. One test round-trips a Talkgroup wrapper
 * through XmlSerializer inside a field typed as the base pmiObject, then wires it up and reads the
 * record values. The other test asks ObjectConverter for the nested Group property descriptors
 * under each edit mode returned by the wrapper's GetEditMode delegate.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using pmi.xsd;
using Xunit;

namespace astro25.Tests
{
    // The pmi.xsd wrappers as a host edits them in a PropertyGrid and as 008 serializes them.
    public class PmiEditorTests
    {
        // As 008's PmiRequestDTD holds a wrapper.
        public class Holder
        {
            /// <summary>
            /// The field is typed as the base class, so the serializer must be told the concrete
            /// subclasses to write and read a Talkgroup through it.
            /// </summary>
            public pmiObject Object;
        }

        [Fact]
        public void Wrapper_SerializesWithTheExtraTypes_AndWiresUpItsRecord()
        {
            // Every pmiObject subclass in the wrapper assembly is passed as an extra type, so the
            // derived type of any wrapper is known to the serializer.
            Type[] extra = typeof(pmiObject).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(pmiObject))).ToArray();
            XmlSerializer xs = new XmlSerializer(typeof(Holder), extra);
            Talkgroup tg = new Talkgroup();
            tg.Group.GroupId = 4711;
            tg.Group.GroupAlias = "Ops";
            StringWriter w = new StringWriter();

            xs.Serialize(w, new Holder { Object = tg });
            Holder back = (Holder)xs.Deserialize(new StringReader(w.ToString()));
            // WireUp is called on the deserialized wrapper before the values are read back through
            // its AstroObject record.
            back.Object.WireUp();

            Talkgroup read = Assert.IsType<Talkgroup>(back.Object);
            Assert.Equal(4711, read.AstroObject.group.groupId);
            Assert.Equal("Ops", read.AstroObject.group.groupAlias);
        }

        /// <summary>
        /// This context supplies only Instance; its service lookups and descriptor members return
        /// null.
        /// </summary>
        class Context : ITypeDescriptorContext
        {
            public object Instance { get; set; }
            public IContainer Container => null;
            public PropertyDescriptor PropertyDescriptor => null;
            public void OnComponentChanged() { }
            public bool OnComponentChanging() => true;
            public object GetService(Type serviceType) => null;
        }

        static PropertyDescriptorCollection NestedProperties(Talkgroup tg)
        {
            // The descriptors are those of the Group value, with the Talkgroup itself given as the
            // context instance.
            return new ObjectConverter().GetProperties(new Context { Instance = tg }, tg.Group, null);
        }

        [Theory]
        [InlineData(1, false, false)]  // create
        [InlineData(2, true, false)]   // update: the create-only group id is read-only
        [InlineData(0, true, true)]    // view
        public void CreateOnlyField_FollowsTheHostsEditMode(int editMode, bool idReadOnly, bool aliasReadOnly)
        {
            // The edit mode reaches the converter only through this delegate; GroupId keeps the
            // display name Talkgroup ID in every mode.
            Talkgroup tg = new Talkgroup { GetEditMode = () => editMode };

            PropertyDescriptorCollection props = NestedProperties(tg);

            Assert.Equal(idReadOnly, props["GroupId"].IsReadOnly);
            Assert.Equal(aliasReadOnly, props["GroupAlias"].IsReadOnly);
            Assert.Equal("Talkgroup ID", props["GroupId"].DisplayName);
        }
    }
}
