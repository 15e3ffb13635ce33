/*
 * Declares plain data holders: a SexType enum with Male as 0 and Female as 1, two structs of
 * public fields, and ROAtype, a pair whose read-only key and value properties return the public
 * fields set by its constructor.
 */
using System.Data.Linq;
using SybeTia.Data;
using SybeTia.Data.MwPharm;

namespace SybeTia.WinForms.MwPharm
{
    public enum SexType
    {
        Male=0,
        Female=1
    }

    public struct Tabulkovadata1
    {
        public string data1;
        public string data2;
        public string data3;
        public string data4;
        public string data5;
    }

    public struct Tabulkovadata2
    {
        public HistoryList data1;
        public int data2;        
    }

}


namespace SybeTia.Core.MwPharm
{
    public class ROAtype
    {
        public string mykey;
        public int myvalue;

        /// <summary>
        /// The fields stay public and writable, so the properties report whatever was last assigned
        /// to them.
        /// </summary>
        public ROAtype(string strkey, int intvalue)
        {
            mykey = strkey;
            myvalue = intvalue;
        }

        public string key
        {
            get
            {
                return mykey;
            }
        }
        public int value
        {
            get
            {
                return myvalue;
            }
        }

    }
}
