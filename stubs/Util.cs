/*
 * Stand-in for the utility part (Ixlelin.Framework.Util) of the framework that the screen was
 * written on: request values, Base64 keys, conversions, traces, named values and exceptions.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Text;
using System.Web;
using Dot.StreamObject;

namespace Ixlelin.Framework.Util
{
    public static class ZZGeneral
    {
        public static string Base64Encoder(string cText)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(cText));
        }

        public static string DbName()
        {
            return ConfigurationManager.AppSettings["DbName"];
        }

        /// <summary>The current request's value (query string, else form), or "".</summary>
        public static string XRequest(string cName)
        {
            return XRequest(HttpContext.Current, cName);
        }

        internal static string XRequest(HttpContext objHttpContext, string cName)
        {
            if (objHttpContext == null)
            {
                return "";
            }
            return objHttpContext.Request.QueryString[cName] ?? objHttpContext.Request.Form[cName] ?? "";
        }
    }

    public static class ZZTrace
    {
        public static bool IXLELIN_DEBUG_LOG;

        public static void Debug(string cFile, string cText)
        {
            if (IXLELIN_DEBUG_LOG)
            {
                Console.Error.WriteLine("DEBUG " + cFile + ": " + cText);
            }
        }

        public static void Error(string cFile, object oError)
        {
            Console.Error.WriteLine("ERROR " + cFile + ": " + oError);
        }
    }

    public static class Util
    {
        public static bool IsNullOrEmpty(string cText)
        {
            return string.IsNullOrEmpty(cText);
        }
    }

    public class XConvert
    {
        public string ZZLiveBlock { get; set; }
        public StreamContext Trans { get; set; }

        internal static string Text(object oValue)
        {
            return oValue == null ? "" : Convert.ToString(oValue, CultureInfo.InvariantCulture);
        }

        public string ToString(object oValue)
        {
            return Text(oValue);
        }

        /// <summary>0 for blank or not a number.</summary>
        public decimal ToDecimal(string cText)
        {
            decimal nValue;
            return decimal.TryParse(cText, NumberStyles.Float, CultureInfo.InvariantCulture, out nValue) ? nValue : 0;
        }

        public string ToDateTimeString(DateTime dValue)
        {
            return dValue == DateTime.MinValue ? "" : dValue.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Splits "k=v" pieces on Separator, each Base64-encoded when DecodeBase64.</summary>
    public class Spliter
    {
        private string _Text;
        private Dictionary<string, string> _Values = new Dictionary<string, string>();

        public Spliter(string cText) { _Text = cText ?? ""; }

        public char Separator { get; set; }
        public char Separatorb { get; set; }
        public bool DecodeBase64 { get; set; }

        public void Split()
        {
            foreach (string cPiece in _Text.Split(Separator))
            {
                if (cPiece == "")
                {
                    continue;
                }
                string cPair = DecodeBase64 ? Encoding.UTF8.GetString(Convert.FromBase64String(cPiece)) : cPiece;
                int i = cPair.IndexOf(Separatorb);
                if (i >= 0)
                {
                    _Values[cPair.Substring(0, i)] = cPair.Substring(i + 1);
                }
            }
        }

        public string this[string cKey]
        {
            get { string cValue; return _Values.TryGetValue(cKey, out cValue) ? cValue : ""; }
        }
    }

    public class LogisticException : Exception
    {
        public LogisticException(string cName, string cLogistic, string cRefx)
            : base(cName + ": " + cLogistic + " " + cRefx)
        {
            Name = cName;
            Logistic = cLogistic;
            Refx = cRefx;
        }

        public string Name { get; private set; }
        public string Logistic { get; private set; }
        public string Refx { get; private set; }
    }

    /// <summary>Named values; a missing one reads as "".</summary>
    public class VContexts
    {
        private Dictionary<string, string> _Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string this[string cKey]
        {
            get { return getValue(cKey); }
            set { _Values[cKey] = value ?? ""; }
        }

        public string getValue(string cKey)
        {
            string cValue;
            return _Values.TryGetValue(cKey, out cValue) ? cValue : "";
        }

        public int getInteger(string cKey)
        {
            decimal nValue;
            return decimal.TryParse(getValue(cKey), NumberStyles.Float, CultureInfo.InvariantCulture, out nValue) ? (int)nValue : 0;
        }

        public bool getBoolean(string cKey)
        {
            string cValue = getValue(cKey).ToUpperInvariant();
            return cValue == "Y" || cValue == "YES" || cValue == "TRUE" || cValue == "1";
        }
    }
}
