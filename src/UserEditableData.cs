/*
 * Holds user-entered settings as raw strings, with mul and offset arrays sized by the constructor,
 * and is marked serializable.
 */
using System;

namespace adc_monitor_gui
{
    [Serializable]
    public struct UserEditableData
    {
        public string vref;
        public string adc_res;
        public string[] mul;
        public string[] offset;
        

        /// <summary>
        /// Only vref and adc_res start empty; every mul and offset element starts null.
        /// </summary>
        public UserEditableData(int length)
        {
            vref = String.Empty;
            adc_res = String.Empty;
            mul = new string[length];
            offset = new string[length];            
        }
    }
}
