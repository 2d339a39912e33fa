/*
 * Holds eight personality trait values, each starting at 1, and derives two weighted totals from
 * them: the sum of the positive traits and the sum of the magnitudes of the negative traits, each
 * multiplied by valWeight. The constructor computes both totals once. Changing a trait afterwards
 * leaves MaxValue and MaxNegValue as they were until calcMax or calcMaxNeg is called again and its
 * result stored.
 */
namespace NORVATEC.GameClasses
{
    public class ScoutPersonalityAttributes
    {
        public short Adaptability
        {
            get { return _Adaptability; }
            set { _Adaptability = value; }
        }
        public short Ambition
        {
            get { return _Ambition; }
            set { _Ambition = value; }
        }
        public short Loyalty
        {
            get { return _Loyalty; }
            set { _Loyalty = value; }
        }
        public short Pressure
        {
            get { return _Pressure; }
            set { _Pressure = value; }
        }
        public short Professional
        {
            get { return _Professional; }
            set { _Professional = value; }
        }
        public short Sportsmanship
        {
            get { return _Sportmanship; }
            set { _Sportmanship = value; }
        }
        public short Temperament
        {
            get { return _Temperament; }
            set { _Temperament = value; }
        }
        public short Controversy
        {
            get { return _Controversy; }
            set { _Controversy = value; }
        }        
                

        private short _Adaptability = 1;
        private short _Ambition = 1;
        private short _Loyalty = 1;
        private short _Pressure = 1;
        private short _Professional = 1;
        private short _Sportmanship = 1;
        private short _Temperament = 1;
        private short _Controversy = 1;

        //byte representando os valores de Força  para os atributos de cada personalidade
        public byte valWeight = 100;
        /// <summary>
        /// Computed at construction from the default traits: eight traits of 1 times a weight of
        /// 100 gives 800.
        /// </summary>
        public double MaxValue;
        /// <summary>
        /// Zero after construction, since no default trait is negative.
        /// </summary>
        public double MaxNegValue;

        public ScoutPersonalityAttributes()
        {
            MaxValue = calcMax();
            MaxNegValue = calcMaxNeg();
        }

        public double calcMax()
        {
            double val = 0;

            var props = this.GetType();
            
            // Reflection picks up only public properties, so valWeight, MaxValue and MaxNegValue
            // take no part because they are fields; every public property here is a short, which
            // the cast depends on.
            foreach (var pinfo in props.GetProperties())
            {
                short sval = (short)pinfo.GetValue(this, null);

                if (sval > 0)
                    val += (valWeight * sval);
            }

            return val;

        }

        public double calcMaxNeg()
        {
            double val = 0;

            var props = this.GetType();

            foreach (var pinfo in props.GetProperties())
            {
                short sval = (short)pinfo.GetValue(this, null);

                // A trait of -3 adds -100 * -3 = 300, so this total grows with the size of each
                // negative trait.
                if (sval < 0)
                    val += (-valWeight * sval);
            }

            return val;

        }

        

    }
}
