/*
 * Stores six byte weights, one for each band of attribute values, and derives running totals from
 * them for a weighted draw. Range1 to Range6 are the serialized weights under the
 * AttributesProbabilities root, while the getLevel_ properties are marked XmlIgnore and only
 * computed. WonderKidGenerator.generateValue draws from 0 to 99 and picks the first band whose
 * running total is above the draw.
 */
using System;
using System.Xml.Serialization;
using ZalsaTia.GameObjects;

namespace ZalsaTia.WonderKid_Generator
{
    [Serializable()]
    [System.Xml.Serialization.XmlRoot("AttributesProbabilities")]
    public class GeneratorProbability
    {
        /// <summary>
        /// The defaults sum to 100, so getLevel_6 is 100 and every draw from 0 to 99 lands in a
        /// band; weights that sum lower leave the top draws without a band.
        /// </summary>
        private byte Val_0_5 = 2;
        private byte Val_6_8 = 3;
        private byte Val_9_11 = 28;
        private byte Val_12_14 = 40;
        private byte Val_15_18 = 22;
        private byte Val_19_20 = 5;

        public GeneratorProbability()
        { }

        public byte Range1
        {
            get { return Val_0_5; }
            set { Val_0_5 = value; }
        }

        public byte Range2
        {
            get { return Val_6_8; }
            set { Val_6_8 = value; }
        }


        public byte Range3
        {
            get { return Val_9_11; }
            set { Val_9_11 = value; }
        }


        public byte Range4
        {
            get { return Val_12_14; }
            set { Val_12_14 = value; }
        }

        public byte Range5
        {
            get { return Val_15_18; }
            set { Val_15_18 = value; }
        }
        public byte Range6
        {
            get { return Val_19_20; }
            set { Val_19_20 = value; }
        }

        /// <summary>
        /// Each level adds one more weight to the one before, so the defaults give 2, 5, 33, 73, 95
        /// and 100; the sums are computed as int and returned as double, so they cannot wrap past
        /// 255.
        /// </summary>
        [XmlIgnore()]
        public double getLevel_1
        {
            get { return Val_0_5; }
        }
        [XmlIgnore()]
        public double getLevel_2
        {
            get { return getLevel_1 + Val_6_8; }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public double getLevel_3
        {
            get { return getLevel_2 + Val_9_11; }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public double getLevel_4
        {
            get { return getLevel_3 + Val_12_14; }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public double getLevel_5
        {
            get { return getLevel_4 + Val_15_18; }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public double getLevel_6
        {
            get { return getLevel_5 + Val_19_20; }
        }
    }
}
