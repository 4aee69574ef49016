 

namespace SuperQr.Lic.WinDevice
{
    /// <summary>
    /// One processor record. ProcessorId is kept as a string, so it holds whatever text the system
    /// reports; it may be the same on several machines of one model, so it is not a unique key by
    /// itself. Name is the label the system gives the processor.
    /// </summary>
    public class Entity_Processor:Entity_Common
    {
         /// <summary>
         /// Processor information that describes the processor features. For an x86 class CPU, the field format depends on the processor support of the CPUID instruction. If the instruction is supported, the property is an array of 3 uint16 values. Element 0 is the processor's stepping information (refer to the processor manual for a detailed explanation of stepping), element 1 is the model number, and element 2 is family. I the instruction is not supported, the property is a uint16 value for the processor's stepping information. Refer to the Intel Processor Identification and CPUID Instruction Application Notes for information on identifying AMD and Cyrix processors. Each processor manufacturer has its own algorithm for summarizing processor identification information and, in some cases, for identifying specific processor features. For example, extended model information generally takes priority over information in the processor signature processor in instances where both the Family and Extended Family fields are interpreted together for Pentium 4 processors.
         /// </summary> 
         public string ProcessorId { get; set; }


        
         /// <summary>
         /// Label by which the object is known.
         /// </summary> 
         public string Name { get; set; }
           
    }
}
