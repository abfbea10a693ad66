/*
 * Defines ASN.1 type codes: one enum for the tag class and one numbering the built-in types
 * sequentially from zero.
 */
using System;
 
namespace DrasaRex.ASN1
{
    /// <summary>
    /// Values are the top two bits of a BER identifier octet, so ContextSpecific 0x80 combined with
    /// tag 3 gives 0x83.
    /// </summary>
    public enum ASN1ClassType:byte
    {
            Universal = 0x00,
            Application = 0x40,
            ContextSpecific = 0x80,
            Private = 0xC0
    }

    public enum ASN1Primitive
    {
        Boolean = 0x00,    
        Integer = 0x01,   
        Enumerated = 0x02,   
        Real = 0x03,  
        BitString = 0x04,    
        OctetString = 0x05,  
        Null = 0x06, 
        Sequence = 0x07,   
        SequenceOf = 0x08, 
        Set = 0x09,  
        SetOf = 0x0A,    
        Choice = 0x0B,   
        Tagged = 0x0C, 
        Open = 0x0D, 
        InstanceOf = 0x0E,   
        EmbeddedPdv = 0x0F,  
        External = 0x10, 
        Identifier = 0x11,   
        String = 0x12, 
        UnrestrictedCharacterString = 0x13
    }
}
