/*
 * Holds one frame of ADC readings with a stored checksum; ChecksumCalc sums the readings so the
 * result can be compared against Checksum.
 */
using System;

namespace adc_monitor_gui
{
    struct Datapack
    {
        public UInt32 Checksum;
        public UInt16[] ADC;

        public Datapack(int length)
        {
            Checksum = 0;
            ADC = new UInt16[length];
        }

        /// <summary>
        /// Zeroes the readings in place and keeps the array length; a default instance has a null
        /// array, so use the length constructor first.
        /// </summary>
        public void Clear()
        {
            Checksum = 0;
            for (int i = 0; i < ADC.Length; i++)
            {
                ADC[i] = 0;
            }
        }

        public UInt32 ChecksumCalc()
        {
            UInt32 checksum = 0;
            for (int i = 0; i < ADC.Length; i++)
            {
                checksum += ADC[i];
            }
            return checksum;
        }
    }
}
