/*
 * Holds a pair of field names, one internal and one external, set either through the two-argument
 * constructor or later through the properties.
 */
namespace Infragistics
{
    public sealed class DataMappingPair
    {
        // Methods
        public DataMappingPair()
        { 
        }

        public DataMappingPair(string internalName, string externalName)
        {
            this.InternalName = internalName;
            this.ExternalName = externalName;
        }

        // Properties
        public string InternalName { get; set; }

        public string ExternalName { get; set; }
    } // End of Class
} // End of Namespace
