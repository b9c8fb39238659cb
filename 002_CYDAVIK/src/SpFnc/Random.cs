using System;

namespace CYDAVIK.SpFnc
{
    public static class Random
    {
        public static int GenerateRandomNumber(int MinNumber, int MaxNumber)
        {
            System.Random RandomClass = new System.Random();
            int number = RandomClass.Next(MaxNumber - MinNumber);
            return number + MinNumber;
        }
    }

}
