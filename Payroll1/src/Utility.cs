using System;
using System.Collections.Generic;
using System.Linq;

namespace Payroll1
{
    public class Utility
    {
        public string SqlString(string s)
        {
            s = s.Trim();
            s = s.Replace("'", "`");
            return s;
        }
        public string UiString(string s)
        {
            s=s.Replace("`", "'");
            return s;
        }
        public double ToDouble(object val)
        {
            string s = Uncomma(Convert.ToString(val));
            double d = 0d;
            try
            {
               d = Convert.ToDouble(s);
            }
            catch { }
            return d;
        }
        public string Comma(string s)
        {
            // The value is rounded to two places and the fraction padded to two digits. Commas
            // then go in from the right every three digits, using the original length: "1234567.5"
            // becomes "1234,567" and then "1,234,567.50".
            double d = Convert.ToDouble(s);
            d = Math.Round(d, 2);
            s = d.ToString();
            string[] ss = new string[2];
            if (!s.Contains(".")) s += ".00";
            
            ss = s.Split(".".ToCharArray());
            if(ss[1].Length == 1) ss[1] = ss[1].PadRight(2, '0');
            if (ss[0].Length > 3)
            {
                int ln = ss[0].Length;
                int dd = ln / 3;
                int nx = 0;
                if (dd > 0)
                {
                    for (int i = 0; i < dd; i++)
                    {
                        nx = ln - (((i * 3) + 3));
                        ss[0] = ss[0].Insert(nx, ",");            
                    }
                }
            }
            // For "123456" the commas go at positions 3 and then 0, giving ",123,456", so the
            // leading comma is dropped here.
            if (ss[0][0] == ',')//only 3, 6, 9
            {
                ss[0] = ss[0].Remove(0, 1);
            }
            if (ss[0].Length > 1)
            {
                // The minus sign counts as a digit: "-123456" becomes "-,123,456", and this step
                // removes the comma after the sign.
                if (ss[0][0] == '-' & ss[0][1] == ',') //incase negative
                    ss[0] = ss[0].Remove(1, 1);
            }
            
            return ss[0] + "." + ss[1];
        }
        public string Comma2(string ss)
        {
            string s = string.Empty;
            string[] d = ss.Split(".".ToCharArray());
            ss = d[0];
            int ln = ss.Length % 3;
            int dd = ss.Length / 3;
            if (dd != 0)
            {
                for (int i = 0; i < dd; i++)
                {
                    // There is no rounding here, and each ", " adds two characters, so the next
                    // insert point moves by 5. "1234567" becomes "1, 234, 567".
                    s = ss.Insert((ln + (i * 5)), ", ");
                    ss = s;
                }
                if (ln == 0) ss = ss.Remove(0, 1);
            } 
            if (ss.Length > 2)
            {
                char[] mm = ss.ToCharArray();
                if (mm[0] == '-' & mm[1] == ',') ss = ss.Remove(1, 1);
            
            }
            if (d.Length > 1)
                if (d[1].Length > 1)
                    return ss + "." + d[1];
                else
                    return ss + "." + d[1] + "0";

            else
                return ss + ".00";
        }
        public string Uncomma(string s)
        {
            char[] c = s.ToCharArray();
            s = string.Empty;
            for (int i = 0; i < c.Length; i++)
            {
                // Spaces are dropped too, which also removes the ", " separators that Comma2 adds.
                if (c[i] == ',' | c[i] == ' ') { continue; }
                else
                    s += c[i].ToString();
            }
            return s;
        }
        public string MyDateTime(DateTime dt)
        {
            return dt.ToString();
        }
        public double ConvertTo(double valFrom, int unitFrom, double valTo, int unitTo)
        {
            return 0;
        }
    }
}
