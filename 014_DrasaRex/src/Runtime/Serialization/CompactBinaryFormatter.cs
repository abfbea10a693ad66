namespace DrasaRex.Runtime.Serialization
{
  // A compact version of the BinaryFormatter, that allows data to be compressed by using the share
  // of more code between the serializer and the deserializer. The only objects that can be de-serialized
  // are those that are know to the deserializer already, by the same type handle.
  // The CompactbinaryFormatter only provides limited set of supporting serializable-classes
  // More helper' classes for standard types can be implementing using the
  // CompactBinaryFormatterHelper class
  
  using System;
  using System.Runtime.Serialization;
  using System.Runtime.Serialization.Formatters.Binary;
  using System.Reflection;
  using System.IO;
  using System.Collections;
    public class CompactBinaryFormatter : IFormatter
    {
      BinaryFormatter fInner;
      FormatterConverter fConverter;
      ArrayList fTypeList;
      Hashtable fTypeHash;
      ObjectIDGenerator fWritten;   // ids of the objects of the graph being written field by field
      ArrayList fRead;              // the objects of the graph being read field by field, in the order of their ids
      int fDepth;                   // how deep the current call is nested within its graph
      // never a helper's typeid: marks an object that its graph holds already, written as its id
      const byte ReferenceTypeId = 255;
      
      // The AddType interface can be used to add a
      // CompactBinaryFormatterHelper as a proxy for data type specific
      // (de-)serialization
      // The method returns the number of helper-objects still can be added
      public int AddType(CompactBinaryFormatterHelper helper)
      {
        if (fTypeList.Count<255) 
        {
          if (fTypeHash[helper.FullName() ]==null)
          {
            fTypeHash[helper.FullName() ]= fTypeList.Count;
            fTypeList.Add(helper);
          }
          return 255 - fTypeList.Count;
        }
        return -1;
      }

      // The AddType interface can be used to add a
      // CompactBinaryFormatterHelper reflecting the passed type as a proxy for type-specific 
      // (de-)serialization
      // The method returns the number of helper-objects still can be added
      public int AddType(System.Type type)
      {
        if (fTypeList.Count<255) 
        {
          CompactBinaryFormatterHelper helper = new CompactBinaryFormatterHelper(type) ;
          if (fTypeHash[helper.FullName() ]==null)
          {
            fTypeHash[helper.FullName() ]= fTypeList.Count;
            fTypeList.Add(helper);
          }
          return 255 - fTypeList.Count;
        }
        return -1;
      }

      // The AddType interface can be used to add a array of
      // CompactBinaryFormatterHelper's as proxy for data type specific
      // (de-)serialization
      public int AddType(CompactBinaryFormatterHelper[] helpers)
      {
        int ct = 255 - fTypeList.Count;
        
        // just call the sscalar AddType() interface
        foreach (CompactBinaryFormatterHelper helper in helpers)
        {
          ct = AddType(helper);
        }
        return ct;
      }
      
      // init the CompactBinaryFormatter
      void Init()
      {
        fConverter = new FormatterConverter() ;
        fTypeList = new ArrayList() ;
        fTypeHash = new Hashtable() ;
        
        // reserve typeid 0 for the 'null' class
        fTypeList.Add(null);
        AddType((CompactBinaryFormatterHelper) new NullCompactBinaryFormatterHelper()) ;
      }
      
      // standard constructor
      // create a filter that uses BinaryFormatter as the default helper
      public CompactBinaryFormatter()
      {
        Init();
        
        // and add an default consructor
        fInner = new BinaryFormatter() ;
      }
      
      // constructor specifying selector and context
      // create a filter that uses BinaryFormatter as the default helper
      public CompactBinaryFormatter(ISurrogateSelector selector,
                     StreamingContext context) 
      {
        Init();
        fInner = new BinaryFormatter(selector,context);
      }
      
      // private function that provides data type specific
      // implementation of the IFilter interface
      // dumps the object into the filter level by level until it reached a Object 
      internal void WriteObjectData(System.IO.Stream serializationStream, object graph)
      {
        System.Type type = graph.GetType();
        
        SerializationInfo info; 
        // check if the object supports ISerializable
        if(type.GetInterface( "System.Runtime.Serialization.ISerializable") != null)
        {
          info = new SerializationInfo(type,fConverter);
          ((ISerializable) graph).GetObjectData(info, this.Context);
          // since we know that this is an ISerializable we also know that 
          //the constructor will have been called
          WriteSerializationInfo(serializationStream,info) ;
          return;
        }
      
        // from here on, the graph refers to this object by its id
        bool firstTime;
        if (!type.IsValueType)
          fWritten.GetId(graph, out firstTime);

        // dump the object and all its base classes level by level
        while (type.FullName != "System.Object")
        {
          // check if the object is serializable
          if(type.IsSerializable == false)
          {
            throw new System.Runtime.Serialization.SerializationException("Base class not marked as serializable " +type.FullName ) ;
          }
          info = new SerializationInfo(type,fConverter);
        
          FieldInfo[] fields = type.GetFields(BindingFlags.NonPublic | BindingFlags.Public |
                              BindingFlags.Instance | BindingFlags.DeclaredOnly);
                                
          foreach (FieldInfo field in fields)
          {
            // check if the field is not NotSerializable, if so just dont add it
            if ((field.Attributes  & FieldAttributes.NotSerialized ) == 0)
            {
              info.AddValue(field.Name,field.GetValue(graph));
            }
          }
        
          // now write the object into the output level
          WriteSerializationInfo(serializationStream,info);
          
          // and continue with the base
          type = type.BaseType ;
        }
      }
      
      internal object CreateObject(Stream serializationStream,System.Type ptype)
      {
        System.Type type = ptype ;
        
        // check if this object supports ISerializeable
        if(type.GetInterface( "System.Runtime.Serialization.ISerializable") != null)
        {
          SerializationInfo info = new SerializationInfo(type,fConverter);
          ReadSerializationInfo(serializationStream,info) ;
          Type[] s = {info.GetType(),Context.GetType()};
      
          // since this object is ISerializable we know that
          // the object does have an appropriate constructor
          ConstructorInfo o = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, s, null);
          return(o.Invoke(new Object[] { info,Context}));
        }
      
        // since the obj is not ISerializeable
        // just create it using its default constructor, or uninitialized if it has none
        ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
        Object obj = (ctor != null) ? ctor.Invoke(null) : FormatterServices.GetUninitializedObject(type);
        // in the order the writer gave the ids, before the fields that may refer back to it
        if (!type.IsValueType)
          fRead.Add(obj);

        // loop through all base classes and assign them
        while (type.FullName != "System.Object")
        {
          SerializationInfo info = new SerializationInfo(type,fConverter);
          ReadSerializationInfo(serializationStream,info) ;
          foreach (SerializationEntry entry in info )
          {
            FieldInfo oField = type.GetField(entry.Name,(BindingFlags.NonPublic | 
                            BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly));
            oField.SetValue(obj,entry.Value);
          }
          type = type.BaseType ;
        }
        return(obj);
      }
      
      // check if graph object is serializable
      bool IsSerializable(object graph)
      {
        // check if it's a null object (which is serializable)
        if(graph == null ) {
          return(true);
        }
      
        // get its type from type oject and check if its marked to be serializable
        Type type = graph.GetType() ;
      
        if(type.IsSerializable) {
          return(true);
        }
      
        return(false);
      }
      
      // write serialization info to output level
      void WriteSerializationInfo(System.IO.Stream stream,SerializationInfo info)
      {
        Serialize(stream,info.MemberCount);
        foreach (SerializationEntry entry in info )
        {
          Serialize(stream,entry.Name);
          Serialize(stream,entry.Value);
        }
      }
      
      // read serialization info from output level
      void ReadSerializationInfo(Stream stream,SerializationInfo info)
      {
        int cnt = (int) Deserialize(stream);
        for (int i = 0; i < cnt; i++)
        {
          string name = (string) Deserialize(stream);
          object val = Deserialize(stream);
          info.AddValue(name,val);
        }
      }
      
      // Binder property getter 
      public SerializationBinder Binder
      {
        set { fInner.Binder = value; }
        get { return(fInner.Binder); }
      }
      
      // The IFilter deserialization function
      public object Deserialize(System.IO.Stream serializationStream)
      {
      
        BinaryReader rd = new BinaryReader(serializationStream) ;
        if (fDepth == 0)
          fRead = new ArrayList();
      
        // read the type, or the id of an object read before
        byte typeid = rd.ReadByte();
        if (typeid == ReferenceTypeId)
          return(fRead[rd.ReadInt32() - 1]);
        CompactBinaryFormatterHelper type =(CompactBinaryFormatterHelper) fTypeList[typeid] ;
        
        if (type == null)
        {
          return(fInner.Deserialize(serializationStream));
        }
        fDepth++;
        try { return(type.Read(serializationStream,this)); }
        finally { fDepth--; }
      }
      
      // the IFilter interface
      public void Serialize(System.IO.Stream serializationStream, object graph)
      {
        if (!IsSerializable(graph))
        {
          throw new SerializationException(graph.GetType().FullName + " Object is not marked as serializable");
        }
      
        BinaryWriter wt = new BinaryWriter(serializationStream) ;
        int  typeid = 0;
        if (graph == null)
        {
          typeid = (int) fTypeHash["null"];
        }
        else
        {
          string typeName = graph.GetType().FullName;
          if (fTypeHash.Contains(typeName) == true)
          {
            typeid = (int) fTypeHash[typeName];
          }
        }
      
        CompactBinaryFormatterHelper type = (CompactBinaryFormatterHelper) fTypeList[typeid] ;
      
        // an object that this graph has written already is written as its id
        if (fDepth == 0)
          fWritten = new ObjectIDGenerator();
        bool firstTime = true;
        long id = (graph != null) ? fWritten.HasId(graph, out firstTime) : 0;
        if (!firstTime)
        {
          wt.Write(ReferenceTypeId);
          wt.Write((int) id);
          return;
        }
      
        // store the type-id in the front
        wt.Write((byte) typeid);
        
        // and dispatch the IFilter to the inner filter or let the datatype specific
        // helper class take over
        if (type == null )
        {
          fInner.Serialize(serializationStream,graph);
          return;
        }
        fDepth++;
        try { type.Write(serializationStream,graph,this); }
        finally { fDepth--; }
      }
      
      public ISurrogateSelector SurrogateSelector
      {
        set { fInner.SurrogateSelector = value; }
        get { return(fInner.SurrogateSelector); }
      }
      
      public StreamingContext Context
      {
        set { fInner.Context = value; }
        get { return(fInner.Context); }
      }
    }

    // a standard CompactBinaryFormatterHelper for generic types
    // just proved to serializalize/deserialize the type based on its type
    // info using reflection
    public class CompactBinaryFormatterHelper
    {
      System.Type fType;
      
      // default constructor
      public CompactBinaryFormatterHelper()
      {
      }
      
      // construct in alternative way using the 
      // the passed type
      public CompactBinaryFormatterHelper(System.Type type)
      {
        fType = type;
      }
      
      // returns the full name of the handled type, used as the lookup key
      public virtual string FullName()
      {
        return(Type().FullName) ;
      }
      
      // returns the handled type
      public virtual System.Type Type()
      {
        return(fType) ;
      }
      
      // function to be called by the controlling CompactBinaryFormatter
      // to write this object's stream chunk
      public virtual void Write(System.IO.Stream stream,object graph, CompactBinaryFormatter cbf)
      {
        // just let the CompactBinaryFormatter take over
        cbf.WriteObjectData(stream,graph);
      }
      
      // function to be called by the controlling CompactBinaryFormatter
      // to read this object's stream chunk
      public virtual object Read(System.IO.Stream stream,CompactBinaryFormatter cbf)
      {
        // just let the CompactBinaryFormatter take over
        return(cbf.CreateObject(stream,Type()));
      }
    }
    
    // the null object
    class NullCompactBinaryFormatterHelper : CompactBinaryFormatterHelper
    {
      public override string FullName()
      {
        return("null");
      }
      public override void Write(System.IO.Stream stream,object graph, CompactBinaryFormatter cbf) 
      {
      }
      public override object Read(System.IO.Stream stream,CompactBinaryFormatter cbf)
      {
        return(null);
      }
      public override System.Type Type()
      {
        return(null);
      }
    }
    
    // a data type specific CompactBinaryFormatterHelper for
    // typed bool objects
    public class BooleanCompactBinaryFormatterHelper : CompactBinaryFormatterHelper
    {
      public override System.Type Type()
      {
        bool o=false;
        return(o.GetType()) ;
      }
      
      public override void Write(System.IO.Stream stream,object graph, CompactBinaryFormatter cbf) 
      {
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write((Boolean)graph);
      }
      public override object Read(System.IO.Stream stream,CompactBinaryFormatter cbf)
      {
        BinaryReader reader = new BinaryReader(stream);
        return(reader.ReadBoolean());

      }
    }
    
    // a data type specific CompactBinaryFormatterHelper for
    // typed byte objects
    public class ByteCompactBinaryFormatterHelper : CompactBinaryFormatterHelper
    {
      public override System.Type Type()
      {
        byte o=0;
        return(o.GetType()) ;
      }
      
      public override void Write(System.IO.Stream stream,object graph, CompactBinaryFormatter cbf) 
      {
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write((byte)graph);
      }
      public override object Read(System.IO.Stream stream,CompactBinaryFormatter cbf)
      {
        BinaryReader reader = new BinaryReader(stream);
        return(reader.ReadByte());
      }
    }

    // a data type specific CompactBinaryFormatterHelper for
    // typed byte-array objects
    public class ByteArrayCompactBinaryFormatterHelper : CompactBinaryFormatterHelper
    {
      public override System.Type Type()
      {
        byte [] o=new byte[1];
        return(o.GetType()) ;
      }
      
      public override void Write(System.IO.Stream stream,object graph, CompactBinaryFormatter cbf) 
      {
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write(((byte[])graph).Length);
        writer.Write((byte[])graph);
      }
      public override object Read(System.IO.Stream stream,CompactBinaryFormatter cbf)
      {
        BinaryReader reader = new BinaryReader(stream);
        return(reader.ReadBytes( reader.ReadInt32()));
      }
    }

    // a data type specific CompactBinaryFormatterHelper for
    // typed char objects
    public class CharCompactBinaryFormatterHelper : CompactBinaryFormatterHelper
    {
      public override System.Type Type()
      {
        char o = 'a';
        return(o.GetType()) ;
      }

      public override void Write(System.IO.Stream stream,object graph, CompactBinaryFormatter cbf) 
      {
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write((char)graph);
      }
      public override object Read(System.IO.Stream stream,CompactBinaryFormatter cbf)
      {
        BinaryReader reader = new BinaryReader(stream);
        return(reader.ReadChar());
      }
    }
    
    // a data type specific CompactBinaryFormatterHelper for
    // typed char-array objects
    public class CharArrayCompactBinaryFormatterHelper : CompactBinaryFormatterHelper
    {
      public override System.Type Type()
      {
        char[] o = new char[0];
        return(o.GetType()) ;
      }

      public override void Write(System.IO.Stream stream,object graph, CompactBinaryFormatter cbf) 
      {
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write(((char[]) graph).Length);
        writer.Write((char[])graph);
      }
      public override object Read(System.IO.Stream stream,CompactBinaryFormatter cbf)
      {
        BinaryReader reader = new BinaryReader(stream);
        return(reader.ReadChars( reader.ReadInt32()));
      }
    }


    // a data type specific CompactBinaryFormatterHelper for
    // typed decimal objects
    public class DecimalCompactBinaryFormatterHelper : CompactBinaryFormatterHelper
    {
      public override System.Type Type()
      {
        decimal o = 0;
        return(o.GetType()) ;
      }

      public override void Write(System.IO.Stream stream,object graph, CompactBinaryFormatter cbf) 
      {
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write((decimal)graph);
      }
      public override object Read(System.IO.Stream stream,CompactBinaryFormatter cbf)
      {
        BinaryReader reader = new BinaryReader(stream);
        return(reader.ReadDecimal());
      }
    }

       // a data type specific CompactBinaryFormatterHelper for
    // typed double objects
    public class DoubleCompactBinaryFormatterHelper : CompactBinaryFormatterHelper
    {
      public override System.Type Type()
      {
        double o = 0;
        return(o.GetType()) ;
      }

      public override void Write(System.IO.Stream stream,object graph, CompactBinaryFormatter cbf) 
      {
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write((double)graph);
      }
      public override object Read(System.IO.Stream stream,CompactBinaryFormatter cbf)
      {
        BinaryReader reader = new BinaryReader(stream);
        return(reader.ReadDouble());
      }
    }

    // a data type specific CompactBinaryFormatterHelper for
    // typed Int16 objects
    public class Int16CompactBinaryFormatterHelper : CompactBinaryFormatterHelper
    {
      public override System.Type Type()
      {
        Int16 o = 0;
        return(o.GetType()) ;
      }

      public override void Write(System.IO.Stream stream,object graph, CompactBinaryFormatter cbf) 
      {
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write((Int16)graph);
      }
      public override object Read(System.IO.Stream stream,CompactBinaryFormatter cbf)
      {
        BinaryReader reader = new BinaryReader(stream);
        return(reader.ReadInt16());
      }
    }
    
    // a data type specific CompactBinaryFormatterHelper for
    // typed Int32 objects
    public class Int32CompactBinaryFormatterHelper : CompactBinaryFormatterHelper
    {
      public override System.Type Type()
      {
        Int32 o=0;
        return(o.GetType()) ;
      }

      public override void Write(System.IO.Stream stream,object graph, CompactBinaryFormatter cbf) 
      {
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write((Int32)graph);
      }
      public override object Read(System.IO.Stream stream,CompactBinaryFormatter cbf)
      {
        BinaryReader reader = new BinaryReader(stream);
        return(reader.ReadInt32());
      }
    }
    
    // a data type specific CompactBinaryFormatterHelper for
    // typed Int64 objects
    public class Int64CompactBinaryFormatterHelper : CompactBinaryFormatterHelper
    {
      public override System.Type Type()
      {
        Int64 o=0;
        return(o.GetType()) ;
      }
      
      public override void Write(System.IO.Stream stream,object graph, CompactBinaryFormatter cbf) 
      {
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write((Int64)graph);
      }
      public override object Read(System.IO.Stream stream,CompactBinaryFormatter cbf)
      {
        BinaryReader reader = new BinaryReader(stream);
        return(reader.ReadInt64());

      }
    }

    // a data type specific CompactBinaryFormatterHelper for
    // typed SByte objects
    public class SByteCompactBinaryFormatterHelper : CompactBinaryFormatterHelper
    {
      public override System.Type Type()
      {
        SByte o=0;
        return(o.GetType()) ;
      }
      
      public override void Write(System.IO.Stream stream,object graph, CompactBinaryFormatter cbf) 
      {
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write((SByte)graph);
      }
      public override object Read(System.IO.Stream stream,CompactBinaryFormatter cbf)
      {
        BinaryReader reader = new BinaryReader(stream);
        return(reader.ReadSByte());

      }
    }
    
    // a data type specific CompactBinaryFormatterHelper for
    // typed Single objects
    public class SingleCompactBinaryFormatterHelper : CompactBinaryFormatterHelper
    {
      public override System.Type Type()
      {
        Single o=0;
        return(o.GetType()) ;
      }

      public override void Write(System.IO.Stream stream,object graph, CompactBinaryFormatter cbf) 
      {
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write((Single)graph);
      }
      public override object Read(System.IO.Stream stream,CompactBinaryFormatter cbf)
      {
        BinaryReader reader = new BinaryReader(stream);
        return(reader.ReadSingle());
      }
    }
    
    // a data type specific CompactBinaryFormatterHelper for
    // typed str objects
    public class StringCompactBinaryFormatterHelper : CompactBinaryFormatterHelper
    {
      public override System.Type Type()
      {
        string o="s";
        return(o.GetType()) ;
      }

      public override void Write(System.IO.Stream stream,object graph, CompactBinaryFormatter cbf) 
      {
        BinaryWriter writer = new BinaryWriter(stream);
        
        writer.Write((string)graph);
      }
      public override object Read(System.IO.Stream stream,CompactBinaryFormatter cbf)
      {
        BinaryReader reader = new BinaryReader(stream);
        return(reader.ReadString());
      }
    }

    // a data type specific CompactBinaryFormatterHelper for
    // typed UInt16 objects
    public class UInt16CompactBinaryFormatterHelper : CompactBinaryFormatterHelper
    {
      public override System.Type Type()
      {
        UInt16 o=0;
        return(o.GetType()) ;
      }
      
      public override void Write(System.IO.Stream stream,object graph, CompactBinaryFormatter cbf) 
      {
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write((UInt16)graph);
      }
      public override object Read(System.IO.Stream stream,CompactBinaryFormatter cbf)
      {
        BinaryReader reader = new BinaryReader(stream);
        return(reader.ReadUInt16());

      }
    }
    
    // a data type specific CompactBinaryFormatterHelper for
    // typed UInt32 objects
    public class UInt32CompactBinaryFormatterHelper : CompactBinaryFormatterHelper
    {
      public override System.Type Type()
      {
        UInt32 o=0;
        return(o.GetType()) ;
      }

      public override void Write(System.IO.Stream stream,object graph, CompactBinaryFormatter cbf) 
      {
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write((UInt32)graph);
      }
      public override object Read(System.IO.Stream stream,CompactBinaryFormatter cbf)
      {
        BinaryReader reader = new BinaryReader(stream);
        return(reader.ReadUInt32());
      }
    }
    
    // a data type specific CompactBinaryFormatterHelper for
    // typed UInt64 objects
    public class UInt64CompactBinaryFormatterHelper : CompactBinaryFormatterHelper
    {
      public override System.Type Type()
      {
        UInt64 o=0;
        return(o.GetType()) ;
      }
      
      public override void Write(System.IO.Stream stream,object graph, CompactBinaryFormatter cbf) 
      {
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write((UInt64)graph);
      }
      public override object Read(System.IO.Stream stream,CompactBinaryFormatter cbf)
      {
        BinaryReader reader = new BinaryReader(stream);
        return(reader.ReadUInt64());

      }
    }
}
