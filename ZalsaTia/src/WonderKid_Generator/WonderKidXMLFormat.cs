/*
 * Holds a generator's settings as an object that XmlSerializer reads and writes under a
 * WonderKidGenerator root element. Three GeneratorProbability objects sit beside twelve pairs of
 * string lists, one key list and one additional list for each two-letter prefix from GK to WM.
 * Each public property passes straight through to its private field. XmlSerializer works only
 * through those public read/write properties, so the field names never appear in the XML. Every
 * field starts as a new empty object, so members missing from the XML stay empty rather than null
 * after deserialization.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace ZalsaTia.WonderKid_Generator
{
    /// <summary>
    /// The root name makes the document element WonderKidGenerator instead of the class name, and
    /// XmlSerializer rejects a file whose root element has any other name when deserializing into
    /// this type.
    /// </summary>
    [XmlRoot("WonderKidGenerator")]
    [Serializable]

    public class WonderKidXMLFormat
    {
        /// <summary>
        /// Serialized as a nested element named NormalAttributesProbabilities; what it contains is
        /// decided by GeneratorProbability, not here.
        /// </summary>
        GeneratorProbability normalAttributesProbabilities = new GeneratorProbability();

        GeneratorProbability keyAttributesProbabilities = new GeneratorProbability();

        /// <summary>
        /// The three probability objects are separate instances, so replacing one through its
        /// setter leaves the other two unchanged.
        /// </summary>
        GeneratorProbability additionalKeyAttributesProbabilities = new GeneratorProbability();

        /// <summary>
        /// Entries are attribute names stored exactly as given, and nothing in this class checks
        /// that they name real attributes or that they are unique.
        /// </summary>
        List<String> gk_KeyAttributes = new List<String>();

        List <String> gk_AdditionalAttributes = new List<String>();

        List<String> sw_KeyAttributes = new List<String>();

        List<String> sw_AdditionalAttributes = new List<String>();

        List<String> fb_KeyAttributes = new List<String>();

        List<String> fb_AdditionalAttributes = new List<String>();

        List<String> dc_KeyAttributes = new List<String>();

        List<String> dc_AdditionalAttributes = new List<String>();

        List<String> wb_KeyAttributes = new List<String>();

        List<String> wb_AdditionalAttributes = new List<String>();

        List<String> dm_KeyAttributes = new List<String>();

        List<String> dm_AdditionalAttributes = new List<String>();

        List<String> mc_KeyAttributes = new List<String>();

        List<String> mc_AdditionalAttributes = new List<String>();

        List<String> wg_KeyAttributes = new List<String>();

        List<String> wg_AdditionalAttributes = new List<String>();

        List<String> am_KeyAttributes = new List<String>();

        List<String> am_AdditionalAttributes = new List<String>();

        List<String> fs_KeyAttributes = new List<String>();

        List<String> fs_AdditionalAttributes = new List<String>();

        List<String> ts_KeyAttributes = new List<String>();

        List<String> ts_AdditionalAttributes = new List<String>();

        List<String> wm_KeyAttributes = new List<String>();

        List<String> wm_AdditionalAttributes = new List<String>();
      
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the object before it
        /// fills the properties, so this one must stay even though it is empty; the field
        /// initializers run before its body.
        /// </summary>
        public WonderKidXMLFormat()
        {
        }

        /// <summary>
        /// Getter and setter pass the reference through unchanged, so a caller that changes the
        /// returned object changes this instance, and a null passed to the setter is stored as is.
        /// </summary>
        public GeneratorProbability NormalAttributesProbabilities
        {
            get { return normalAttributesProbabilities; }
            set { normalAttributesProbabilities = value; }
        }

        public GeneratorProbability KeyAttributesProbabilities
        {
            get { return keyAttributesProbabilities; }
            set { keyAttributesProbabilities = value; }
        }

        public GeneratorProbability AdditionalKeyAttributesProbabilities
        {
            get { return additionalKeyAttributesProbabilities; }
            set { additionalKeyAttributesProbabilities = value; }
        }

        /// <summary>
        /// A List&lt;String&gt; property with a setter serializes as an element named after the
        /// property, with one string element per entry, and the list's order is kept in the XML.
        /// </summary>
        public List<String> GK_KeyAttributes
        {
            get { return gk_KeyAttributes; }
            set { gk_KeyAttributes = value; }
        }

        public List<String> GK_AdditionalAttributes
        {
            get { return gk_AdditionalAttributes; }
            set { gk_AdditionalAttributes = value; }
        }

        public List<String> SW_KeyAttributes
        {
            get { return sw_KeyAttributes; }
            set { sw_KeyAttributes = value; }
        }

        public List<String> SW_AdditionalAttributes
        {
            get { return sw_AdditionalAttributes; }
            set { sw_AdditionalAttributes = value; }
        }

        public List<String> FB_KeyAttributes
        {
            get { return fb_KeyAttributes; }
            set { fb_KeyAttributes = value; }
        }

        public List<String> FB_AdditionalAttributes
        {
            get { return fb_AdditionalAttributes; }
            set { fb_AdditionalAttributes = value; }
        }

        public List<String> DC_KeyAttributes
        {
            get { return dc_KeyAttributes; }
            set { dc_KeyAttributes = value; }
        }

        public List<String> DC_AdditionalAttributes
        {
            get { return dc_AdditionalAttributes; }
            set { dc_AdditionalAttributes = value; }
        }

        public List<String> WB_KeyAttributes
        {
            get { return wb_KeyAttributes; }
            set { wb_KeyAttributes = value; }
        }

        public List<String> WB_AdditionalAttributes
        {
            get { return wb_AdditionalAttributes; }
            set { wb_AdditionalAttributes = value; }
        }

        public List<String> DM_KeyAttributes
        {
            get { return dm_KeyAttributes; }
            set { dm_KeyAttributes = value; }
        }

        public List<String> DM_AdditionalAttributes
        {
            get { return dm_AdditionalAttributes; }
            set { dm_AdditionalAttributes = value; }
        }

        public List<String> MC_KeyAttributes
        {
            get { return mc_KeyAttributes; }
            set { mc_KeyAttributes = value; }
        }

        public List<String> MC_AdditionalAttributes
        {
            get { return mc_AdditionalAttributes; }
            set { mc_AdditionalAttributes = value; }
        }

        /// <summary>
        /// The WM pair is declared here, after MC, while its fields are declared last; the two
        /// orders need not match, since only the properties are serialized and element names come
        /// from the property names.
        /// </summary>
        public List<String> WM_KeyAttributes
        {
            get { return wm_KeyAttributes; }
            set { wm_KeyAttributes = value; }
        }

        public List<String> WM_AdditionalAttributes
        {
            get { return wm_AdditionalAttributes; }
            set { wm_AdditionalAttributes = value; }
        }

        public List<String> WG_KeyAttributes
        {
            get { return wg_KeyAttributes; }
            set { wg_KeyAttributes = value; }
        }

        public List<String> WG_AdditionalAttributes
        {
            get { return wg_AdditionalAttributes; }
            set { wg_AdditionalAttributes = value; }
        }

        public List<String> AM_KeyAttributes
        {
            get { return am_KeyAttributes; }
            set { am_KeyAttributes = value; }
        }

        public List<String> AM_AdditionalAttributes
        {
            get { return am_AdditionalAttributes; }
            set { am_AdditionalAttributes = value; }
        }

        public List<String> FS_KeyAttributes
        {
            get { return fs_KeyAttributes; }
            set { fs_KeyAttributes = value; }
        }

        public List<String> FS_AdditionalAttributes
        {
            get { return fs_AdditionalAttributes; }
            set { fs_AdditionalAttributes = value; }
        }

        /// <summary>
        /// Adding another prefix needs both a field and a public read/write property like this one,
        /// because a private field with no property is not written to or read from the XML.
        /// </summary>
        public List<String> TS_KeyAttributes
        {
            get { return ts_KeyAttributes; }
            set { ts_KeyAttributes = value; }
        }

        /// <summary>
        /// This list is separate from TS_KeyAttributes, and nothing here stops the same name from
        /// appearing in both.
        /// </summary>
        public List<String> TS_AdditionalAttributes
        {
            get { return ts_AdditionalAttributes; }
            set { ts_AdditionalAttributes = value; }
        }
    }
}
