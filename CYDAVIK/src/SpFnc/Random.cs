using System;

namespace CYDAVIK.SpFnc
{
    public static class Random
    {
        // jeden generator pro vsechna volani; novy generator ze stejneho casu by dal stejna cisla
        private static System.Random RandomClass = new System.Random();

        public static int GenerateRandomNumber(int MinNumber, int MaxNumber)
        {
            int number = RandomClass.Next(MaxNumber - MinNumber);
            return number + MinNumber;
        }
    }

}
