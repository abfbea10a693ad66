using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace DrasaRex.ASN1
{

   /// <summary>
   /// Represents the ASN.1 length field. 
   /// Has definate or indefinate lengths.
   /// </summary>
   [Serializable]
   public class ASN1Length
   {
      private long fLength;
      private bool fIndefinite;

      /// <summary>
      /// Gets the length of the value data.
      /// </summary>
      public long Length
      {
         get
         {
            return fLength;
         }
         internal set
         {
            fLength = value;
         }
      }

      /// <summary>
      /// Gets a value indicating whether the lengeth is indefinate.
      /// </summary>
      public bool Indefinite
      {
         get
         {
            return fIndefinite;
         }
         internal set
         {
            fIndefinite = value;
         }
      }

      /// <summary>
      /// Default constructor.
      /// </summary>
      public ASN1Length()
      {
      }

      /// <summary>
      /// Constructor used to create an ASN1Length from a stream.
      /// </summary>
      /// <param name="reader">Reader contained the stream.</param>
      public ASN1Length(BinaryReader reader)
      {
         fLength = reader.ReadByte() ;   
   
         if (fLength == 0x80)
         {
            fIndefinite = true;
            return;
         }

         if (fLength > 127)
         {
            long i = fLength - 128;
            fLength = 0;

            for (int j = 0; j < i; j++)
            {
               if (fLength > (long.MaxValue >> 8))
               {
                  throw new System.FormatException("Definate length too large.");
               }

               fLength *= 256;
               fLength += reader.ReadByte();
            }

         }
      }

      /// <summary>
      /// Encodes this length as an array of bytes.
      /// </summary>
      /// <returns>byte[].</returns>
      public byte[] GetBytes()
      {
         MemoryStream stream = new MemoryStream();
         BinaryWriter writer = new BinaryWriter(stream);

         if (fIndefinite)
         {
            writer.Write((byte)0x80);
         }
         else if (fLength < 128)
         {
            writer.Write((byte)fLength);
         }
         else
         {
            Stack<byte> tempList = new Stack<byte>();

            for (long i = fLength; i > 0; i /= 256 )
            {
               tempList.Push((byte)(i & 0xFF));
            }

            writer.Write((byte)(128 + tempList.Count));
            writer.Write(tempList.ToArray());
         }

         return stream.ToArray();
      }

   }

   /// <summary>
   /// Represents the ASN.1 Type field data structure.
   /// </summary>
   [Serializable]
   public class ASN1Type
   {

      private ASN1ClassType fClass;
      private bool fConstructed;
      private long fNumber;

      private void Init(byte typebyte)
      {
         fClass = (ASN1ClassType)(typebyte & 0xC0);

         fNumber = typebyte & 0x1F;

        fConstructed = !((typebyte & 0x20) == 0);

      }

      /// <summary>
      /// Creates a type from its components.
      /// </summary>
      /// <param name="asn">Class type.</param>
      /// <param name="constructed">Indicates a contsructed type (true) or primative type (false).</param>
      /// <param name="number">The numer implied by this type.</param>
      public ASN1Type(ASN1ClassType asn, bool constructed, long number)
      {
         fClass = asn;
         fConstructed = constructed;
         fNumber = number;
      }
		
      /// <summary>
      /// Creates a default ASN.1 Type.
      /// </summary>
      public ASN1Type()
      {
         fClass = ASN1ClassType.Universal;
      }

      /// <summary>
      /// Reads a ASN.1 Type data structure from the stram in a reader.
      /// </summary>
      /// <param name="reader">Source of the type data structure.</param>
      public ASN1Type(BinaryReader reader)
      {
         Init(reader.ReadByte());   

         if (fNumber == 0x1F)
         {
            fNumber = 0;

            byte tempByte;

            do
            {
               tempByte = reader.ReadByte();
               fNumber *= 128;
               fNumber += tempByte & 0x7F;
            }
            while (tempByte > 127);
         
         }

		}

      /// <summary>
      /// Converts an ASN.1 type into an array of bytes for output.
      /// </summary>
      /// <returns>A byte[].</returns>
      public byte[] GetBytes()
      {
         List<byte> bytes = new List<byte>();

         bytes.Add((byte)fClass);

         if (fConstructed)
         {
            bytes[0] += 0x20;
         }

         if (fNumber < 31)
         {
            bytes[0] += (byte)fNumber;
         }
         else
         {
            bytes[0] += 0x1F;

            Stack<byte> tempList = new Stack<byte>();
            long temp = fNumber;
            tempList.Push((byte)(temp & 0x7F));

            while (temp > 127)
            {
               temp /= 128;
               tempList.Push((byte)(temp & 0x7F | 0x80));
            }

            bytes.AddRange(tempList.ToArray());
         }

         return bytes.ToArray();
      }

      /// <summary>
      /// Writes tyes t the stream stored on the writer.
      /// </summary>
      /// <param name="writer">Destination stream.</param>
      public void WriteByte(BinaryWriter writer)
      {
         writer.Write(this.GetBytes());
      }

      /// <summary>
      /// Gets/sets the class type for this ASN.1 Type.
      /// </summary>
      public ASN1ClassType Class
      {
         get
         {
            return fClass;
         }
         set
         {
            fClass = value;
         }
      }

      /// <summary>
      /// Gets/sets a value indicating whether the type is constructed (true) or primative (false).
      /// </summary>
      public bool Constructed
      {
         get
         {
            return fConstructed;
         }
         set
         {
            fConstructed = value;
         }
      }


      /// <summary>
      /// Gets/sets a value indicating whether the type is primative 
      /// </summary>
      public bool Primitive
      {
         get
         {
            return !fConstructed;
         }
         set
         {
            fConstructed = !value;
         }
      }

      /// <summary>
      /// Gets/sets the number that the type implies
      /// </summary>
      public long Number
      {
         get
         {
            return fNumber;
         }
         set
         {
            fNumber = value;
         }
      }

      /// <summary>
      /// Creates a string representation of the object.
      /// </summary>
      /// <returns>A string.</returns>
      public override string ToString()
      {
         StringBuilder builder = new StringBuilder(fClass.ToString());

         if (fConstructed)
         {
            builder.Append(" Constructed (");
         }
         else
         {
            builder.Append(" Primitive (");
         }

         builder.Append(fNumber.ToString(CultureInfo.CurrentCulture));
         builder.Append(")");

         return builder.ToString();
      }

   }

   /// <summary>
   /// Represents the components of an ASN.1 value data structure.
   /// </summary>
   [Serializable]
   public class ASN1Value : List<ASN1Value>
   {
      private ASN1Type fType;
      private ASN1Length fLength;
      private byte[] fData;

      /// <summary>
      /// Gets the type.
      /// </summary>
      public ASN1Type Type
      {
         get
         {
            return fType;
         }
      }

      /// <summary>
      /// Default constructor.
      /// </summary>
      public ASN1Value()
      {
         fType = new ASN1Type();
         fLength = new ASN1Length();
      }

      /// <summary>
      /// Constructs a Universal value of number tagNumber.
      /// </summary>
      /// <param name="tagNumber">The numeric type of this value.</param>
      public ASN1Value(long tagNumber)
      {
         fType = new ASN1Type();
         fType.Number = tagNumber;
         fLength = new ASN1Length();
      }

      /// <summary>
      /// Constructs a value with class appcontext, constructed (true) or primitve (false) and number tagNumber.
      /// </summary>
      /// <param name="appType">The application type of this value.</param>
      /// <param name="constructed">Indicates whether the value is constructed from data (true) or is a primitive (false).</param>
      /// <param name="tagNumber">The type of this object.</param>
      public ASN1Value(int appType, bool constructed, int tagNumber)
      {
         fType = new ASN1Type((ASN1ClassType)appType, constructed, tagNumber);
         fLength = new ASN1Length();
      }

      /// <summary>
      /// Constructor for reading a stream in a BinaryReader into an ASN.1 Value.
      /// If the type indicates a constructed value, this method is called recursively for each constructed object.
      /// </summary>
      /// <param name="reader"></param>
      public ASN1Value(BinaryReader reader)
      {
         try
         {
            RuntimeHelpers.EnsureSufficientExecutionStack();

            fType = new ASN1Type(reader);

            fLength = new ASN1Length(reader);

            if (fLength.Indefinite)
            {
               if (fType.Primitive)
               {
                  throw new System.FormatException("A primative type cannot have an indefinate length");
               }

               bool eoc = false;

               while (!eoc)
               {
                  ASN1Value v = new ASN1Value(reader);

                  if (v.EndOfContents)
                  {
                     eoc = true;
                  }
                  
                  else
                  {
                     this.Add(v);
                  }
               }
            }
            else
            {
               if (fLength.Length > int.MaxValue)
               {
                  throw new System.FormatException("Definate length too large.");
               }

               if (reader.BaseStream.CanSeek && fLength.Length > reader.BaseStream.Length - reader.BaseStream.Position)
               {
                  throw new System.FormatException("Stream shorter than definate length.");
               }

               fData = reader.ReadBytes((int)fLength.Length);

               if (fData.Length < fLength.Length)
               {
                  throw new System.FormatException("Stream shorter than definate length.");
               }
               else
               {
                  if (fType.Constructed)
                  {
                     BinaryReader stemp = new BinaryReader(new MemoryStream(fData));

                     while (stemp.BaseStream.Position < stemp.BaseStream.Length)
                     {
                        this.Add(new ASN1Value(stemp));
                     }
                  }
               }
            }
         }
         catch (EndOfStreamException e)
         {
            throw new FormatException(e.Message); 
         }
         catch (InsufficientExecutionStackException e)
         {
            throw new FormatException(e.Message);
         }
      }

      /// <summary>
      /// Writes this Value (by encoding it to a list of bytes and setting the type and length correctly).
      /// </summary>
      /// <returns>List of Bytes</returns>
      public List<byte> Write()
      {
         List<byte> bytes = new List<byte>() ;

         bytes.AddRange(fType.GetBytes()) ;

         int index = bytes.Count;

         if (fType.Constructed)
         {
            List<byte> dataBytes = new List<byte>();

            foreach (ASN1Value value in this)
            {
               List<byte> lb = value.Write();

               bytes.AddRange(lb);
               dataBytes.AddRange(lb);
            }

            fData = dataBytes.ToArray();
            fLength.Indefinite = false;
            fLength.Length = dataBytes.Count;

            bytes.InsertRange(index, fLength.GetBytes());
         }
         else
         {
            bytes.AddRange(fLength.GetBytes());
            if (fData != null)
            {
               bytes.AddRange(fData);
            }
         }

         return bytes;
      }

      private bool EndOfContents
      {
         get
         {
            return ((byte)fType.Class == 0) && fType.Primitive && (fType.Number == 0) && (fLength.Length == 0);
         }
      }


      private string StringBuilder(int indent)
      {
         StringBuilder builder = new StringBuilder();

         // Add indent based on recursion level (to show tree structure)
         builder.Append('\t', indent);

         if (fType.Constructed) // Add recursion of constructed object
         {
            builder.AppendLine(fType.ToString());

            foreach (ASN1Value value in this)
            {
               builder.Append(value.StringBuilder(indent + 1));
            }
         }
         else // Add hex encoding of octets
         {
            builder.Append(fType.ToString());
            builder.Append(" =");

            if (fData == null)
            {
               builder.Append(" Null");
            }
            else
            {
               foreach (byte b in fData)
               {
                  builder.Append(" ");
                  builder.Append(b.ToString("x2", CultureInfo.InvariantCulture));
               }
            }

            builder.AppendLine();
         }

         return builder.ToString();
      }

      /// <summary>
      /// Creates a string representation of this Value.
      /// </summary>
      /// <returns>A string.</returns>
      public override string ToString()
      {
         return StringBuilder(0);
      }

      #region ASN.1 Simple Types as Properties
      /// <summary>
      /// Get/Sets the Boolean value of this value.
      /// </summary>
      public bool AsBoolean
      {
         get
         {
            return !(fData[0] == 0);
         }

         set
         {
            if (value)
            {
               fData = new byte[]{(byte)0x01};
            }
            else
            {
               fData = new byte[]{(byte)0x00};
            }

            fType.Primitive = true;
            fLength.Length = fData.Length;
            fLength.Indefinite = false;
         }
      }

      /// <summary>
      /// Gets/Sets the Int64 representation of this value.
      /// </summary>
      public Int64 AsInt64
      {
         get
         {
            return DecodeBytesAsInt64(fData);
         }
         set
         {
            fData = Encode(value);

            fType.Primitive = true;
            fLength.Length = fData.Length;
            fLength.Indefinite = false;
         }
      }

      private static byte[] Encode(long val)
      {
         byte[] curByte;

         if (val == 0)
         {
            curByte = new byte[] { 0x00 };
            return curByte;
         }

         long t = val;
         Stack<byte> stack = new Stack<byte>();

         for (int i = 0; i < 8; i++)
         {
            stack.Push((byte)(t & 0xFF));
            t >>= 8;
         }

         while (stack.Count > 1)
         {
            byte b = stack.Pop();

            if (b == 0xFF)
            {
               if ((stack.Peek() & 0x80) == 0x80)
               {
                  continue;
               }
            }
            else if (b == 0)
            {
               if ((stack.Peek() & 0x80) != 0x80)
               {
                  continue;
               }
            }

            stack.Push(b);
            break;
         }

         curByte = stack.ToArray();

         return curByte;
      }

      private static Int64 DecodeBytesAsInt64(byte[] data)
      {
         long retVal = 0;

         if (data.Length > 0)
         {
            if ((data[0] & 0x80) != 0)
            {
               retVal = -1;
            }

            foreach (byte b in data)
            {
               retVal *= 256;
               retVal += b;
            }
         }

         return retVal;
      }

      /// <summary>
      /// Gets the enumerated value.
      /// </summary>
      public Int64 AsEnumerated
      {
         get
         {
            return AsInt64;
         }
      }

      /// <summary>
      /// Gets the double representation of this object.
      /// </summary>
      public double AsReal
      {
         get
         {
            double ret = 0;

            if (fData.Length == 0)
            {
               return ret;
            }

            if ((fData[0] & 0x80) == 0x80)
            {
               return BinaryReal();
            }

            if ((fData[0] & 0x40) == 0)
            {
               return DecimalReal();
            }

            return SpecialReal();
         }
      }

      private double SpecialReal()
      {
         switch (fData[0])
         {
            case 0x40: return double.PositiveInfinity;
            case 0x41: return double.NegativeInfinity;
            default: throw new System.FormatException("ITU-T Rec. X.690 (07/2002) 8.5.8 Special real encoding format not defined.");
         }
      }

      private double DecimalReal()
      {
         switch (fData[0] & 0x03)
         {
            case 0x01: // NR 1
            case 0x02: // NR 2
            case 0x03: // NR 3
               string szTemp = System.Text.Encoding.UTF8.GetString(fData, 1, fData.Length - 1);
               return double.Parse(szTemp, CultureInfo.InvariantCulture);
            default:
               throw new System.FormatException("ITU-T Rec. X.690 (07/2002) 8.5.7 Decimal real encoding format not defined.");
         }
      }

      private double BinaryReal()
      {
         int S = 1, b = 2, F = 0;
         long E = 0, N = 0;

         if ((fData[0] & 0x40) != 0)
         {
            S = -1;
         }

         int temp = fData[0] & 0x30;

         switch (temp)
         {
            case 0x00: b = 2;
               break;

            case 0x10: b = 8;
               break;

            case 0x20: b = 16;
               break;

            default:
               throw new System.FormatException("ITU-T Rec. X.690 (07/2002) 8.5.6.2 11 Reserved for further editions of this Recommendation | International Standard.");
         }

         F = fData[0] & 0x0C;
         F /= 4;

         int NumOctetsExponent = 1, start = 1;

         switch (fData[0] & 0x03)
         {
            case 0x00:
               NumOctetsExponent = 1;
               start = 1;
               break;

            case 0x01:
               NumOctetsExponent = 2;
               start = 1;
               break;

            case 0x2:
               NumOctetsExponent = 3;
               start = 1;
               break;

            case 0x03:
               start = 2;
               NumOctetsExponent = fData[1];
               break;
         }

         byte[] NumBytes = new byte[NumOctetsExponent];

         Array.Copy(fData, start, NumBytes, 0, NumBytes.Length);
         E = DecodeBytesAsInt64(NumBytes);

         N = 0;

         for (int i = start + NumOctetsExponent; i < this.fData.Length; i++)
         {
            N *= 256;
            N += fData[i];
         }

         double NF = S * N * Math.Pow(2, F);
         return NF * Math.Pow(b, E);
      }

      /// <summary>
      /// Gets/Sets the octet string value of this Value..
      /// </summary>
      public byte[] AsOctetString
      {
         get
         {
            if (fType.Constructed)
            {
               return ConstructedOctetString();
            }
            else
            {
               return PrimativeOctetString();
            }
         }

         set
         {
            fData = value;

            fType.Primitive = true;
            fLength.Indefinite = false;
            fLength.Length = fData.Length;
         }
      }

      private byte[] PrimativeOctetString()
      {
         return fData;
      }

      private byte[] ConstructedOctetString()
      {
         MemoryStream mem = new MemoryStream();
         BinaryWriter writer = new BinaryWriter(mem);

         foreach (ASN1Value item in this)
         {
            writer.Write(item.AsOctetString);
         }

         return mem.ToArray();
      }

      /// <summary>
      /// Gets a value indicating whether this value is null.
      /// </summary>
      public bool IsNull
      {
         get
         {
            return (((byte)fType.Class == 0) && (fType.Number == 5) && fType.Primitive && (fLength.Length == 0));
         }
      }

      /// <summary>
      /// Gets the contained values as a sequence.
      /// </summary>
      public ASN1Value[] AsSequence
      {
         get
         {
            return ToArray();
         }
      }

      /// <summary>
      /// Gets the contained values as a sequence (of the same type).
      /// </summary>
      public ASN1Value[] AsSequenceOfValue
      {
         get
         {
            return ToArray();
         }
      }

      /// <summary>
      /// Gets the contained values as a set.
      /// </summary>
      public ASN1Value[] AsSet
      {
         get
         {
            return ToArray();
         }
      }

      /// <summary>
      /// Gets the contained values as a set (of the same type).
      /// </summary>
      public ASN1Value[] AsSetOfValue
      {
         get
         {
            return ToArray();
         }
      }

      /// <summary>
      /// Gets/Sets a string of printable characters to be stored as ASCII per IA5.
      /// </summary>
      public string AsIA5String
      {
         get
         {
            return System.Text.Encoding.ASCII.GetString(fData);
         }
         set
         {
            fData = System.Text.Encoding.ASCII.GetBytes(value);

            fLength.Indefinite = false;
            fLength.Length = fData.Length;
            fType.Primitive = true;
         }
      }
      #endregion

   }


}
