namespace CYDAVIK.SpFnc
{
    /// <summary>
    /// Závovat na 5Ků nebo 1Kč nebo 50hal, 10hal
    /// </summary>
    public static class RoundNumber
    {
        /// <param name="KoefZaokr">Koeficinet zaokrouhlení</param>
        public static double UP(double Number, double KoefZaokr)
        {
            return Round(Number, KoefZaokr, 5);
        }

        public static double DOWN(double Number, double KoefZaokr)
        {
            return Round(Number, KoefZaokr, 0);
        }

        public static double Round(double Number, double Koef, int zaokrouhlit_na)
        {
            double result;

            if (Number / Koef / 5 == (int)(Number / Koef / 5))
            {    // Není třeba zaokrouhlovat
                return Number;
            }
            result = (Number / Koef);
            result = ((int)(result / 5)) * 5 + zaokrouhlit_na; //Zaokrouhlení na nasobek 5, nahoru pricte 5
            return result * Koef;
        }
    }

}
