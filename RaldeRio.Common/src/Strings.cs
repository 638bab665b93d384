/*
 * Static string helpers. One replaces accented characters using paired lookup tables, two detect
 * and pretty-print XML, and two encrypt and decrypt text with RSA using a key built into the
 * class. Long text is cut into fixed-length pieces. Each piece is encrypted on its own, and the
 * Base64 results are joined. DecryptRSA reverses this by cutting at the fixed Base64 length of one
 * block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.Security.Cryptography;


namespace RaldeRio.Common
{
    public static class Strings
    {
        const string csDia = @"říšžťčýůňúěďáéó";
        const string csDiaRemoved = @"risztcyunuedaeo";
        
        const string skDia = @"áäčďéíĺľňóôŕšťúýž";
        const string skDiaRemoved = @"aacdeillnoorstuyz";


        /// <summary>
        /// Uses the csDia and csDiaRemoved tables.
        /// </summary>
        public static string RemoveDia(string s)
        {
            return RemoveDia(s, csDia, csDiaRemoved);
        }

        /// <summary>
        /// Each character found in sDia is replaced by the character at the same index in
        /// sDiaRemoved. Both tables are checked in lower case first and then in upper case, so one
        /// lower-case table also covers capitals. sDiaRemoved must be at least as long as sDia, or
        /// a match past its end throws.
        /// </summary>
        public static string RemoveDia(string s, string sDia, string sDiaRemoved)
        {
            //s - input string
            //sDia - contains chars we want remove
            //sDiaRemoved - contains replace chars

            string loweredSDia = sDia.ToLowerInvariant();
            string loweredSDiaRemoved = sDiaRemoved.ToLowerInvariant();
            string upperedSDia = sDia.ToUpperInvariant();
            string upperedSDiaRemoved = sDiaRemoved.ToUpperInvariant();

            string result = "";

            foreach (char c in s.ToCharArray())
            {
                // Example with the default tables: in "Žluť", 'Ž' is not found in the lower-case
                // table but is found at index 3 of the upper-case one, so it becomes 'Z'. 'ť' is
                // found at index 4 and becomes 't'. The result is "Zlut".
                int index = loweredSDia.IndexOf(c);

                if (index >= 0)
                {
                    result += loweredSDiaRemoved[index];
                }
                else
                {
                    index = upperedSDia.IndexOf(c);
                    if (index >= 0)
                    {
                        result += upperedSDiaRemoved[index];
                    }
                    else
                    {
                        result += c;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Exact matches are looked up first. Otherwise the lower-case form is looked up and the
        /// result is made upper case, so a dictionary holding only lower-case keys also handles
        /// capitals.
        /// </summary>
        [Obsolete("je mnohem pomalejsi nez string RemoveDia(string s, string sDia, string sDiaRemoved)")]
        private static string RemoveDia(string s, Dictionary<char, char> dict)
        {
            char changeValue;

            char[] charArray = s.ToCharArray();
            for (int i = 0; i < s.Length; i++)
            {
                if (dict.TryGetValue(charArray[i], out changeValue))
                {
                    charArray[i] = changeValue;
                }
                else if (dict.TryGetValue(char.ToLower(charArray[i]), out changeValue))
                {
                    charArray[i] = char.ToUpper(changeValue);
                }
            }
            return new string(charArray);
        }


        /// <summary>
        /// The trimmed input is wrapped in a Root element so that fragments with several top-level
        /// elements, such as "&lt;a/&gt;&lt;b/&gt;", still parse. On success xmlString receives the
        /// re-serialized content. On any rejection it stays empty.
        /// </summary>
        public static bool IsXmlString(string inputString, out string xmlString)
        {
            xmlString = "";
            if (string.IsNullOrEmpty(inputString)) return false;

            string trimmedString = inputString.Trim();
            if (!trimmedString.StartsWith("<") || !trimmedString.EndsWith(">")) return false;

            XmlDocument doc = new XmlDocument();
            try
            {
                // Text that starts and ends with angle brackets but is badly formed, such as
                // "<a>", makes LoadXml throw, and the method returns false.
                doc.LoadXml(string.Format("<Root>{0}</Root>", trimmedString));
                xmlString = doc.DocumentElement.InnerXml;
                return true;
            }
            catch
            {
                return false;
            }
        }




        /// <summary>
        /// Format the XML string to be more readable.
        /// </summary>
        /// <param name="sUnformattedXML">The string containing the unformatted XML</param>
        /// <returns>A string containing the XML formatted for readability</returns>
        public static string FormatXMLString(string sUnformattedXML)
        {
            // Null, empty and whitespace-only input all return an empty string without trying to
            // parse.
            if (string.IsNullOrEmpty(sUnformattedXML))
                return string.Empty;
            else if (string.IsNullOrEmpty(sUnformattedXML.Trim()))
                return string.Empty;

            try
            {
                XmlDocument xd = new XmlDocument();
                xd.LoadXml(sUnformattedXML);

                StringBuilder sb = new StringBuilder();
                StringWriter sw = new StringWriter(sb);
                XmlTextWriter xtw = null;
                try
                {
                    xtw = new XmlTextWriter(sw);
                    xtw.Formatting = Formatting.Indented;
                    xd.WriteTo(xtw);
                }
                finally
                {
                    if (xtw != null)
                        xtw.Close();
                }
                return sb.ToString();
            }
            catch
            {
                // Input that does not parse is returned unchanged, so callers always get something
                // they can display.
                return sUnformattedXML;
            }

        }




        //512bit certifikat - textSize<53
        private const string c512Key = @"<RSAKeyValue>
            <Modulus>MODULUS_PLACEHOLDER</Modulus>
            <Exponent>EXPONENT_PLACEHOLDER</Exponent>
            <P>P_PLACEHOLDER</P>
            <Q>Q_PLACEHOLDER</Q>
            <DP>DP_PLACEHOLDER</DP>
            <DQ>DQ_PLACEHOLDER</DQ>
            <InverseQ>INVERSEQ_PLACEHOLDER</InverseQ>
            <D>D_PLACEHOLDER</D>
          </RSAKeyValue>";


        //512bit - jen krátký text<53
        //textLen = 16, resultLen = 88
        private static string EncryptRSAShort(string txt)
        {
            // This encrypts a single block only, so the text must fit in one RSA block. Its
            // counterpart reverses it with the same key.
            RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
            provider.FromXmlString(c512Key);

            byte[] data = Encoding.Unicode.GetBytes(txt);
            byte[] encryptdata = provider.Encrypt(data, false);
            txt = Convert.ToBase64String(encryptdata);
            return txt;
        }

        private static string DecryptRSAShort(string txt)
        {
            RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
            provider.FromXmlString(c512Key);

            byte[] encryptdata = Convert.FromBase64String(txt);
            byte[] data = provider.Decrypt(encryptdata, false);
            return Encoding.Unicode.GetString(data);
        }

        /// <summary>
        /// A 16-character piece is 32 bytes in UTF-16. A 512-bit modulus gives 64-byte blocks, and
        /// with PKCS#1 v1.5 padding, selected by the false flag, a block can carry at most 53
        /// bytes. The 64 encrypted bytes become 88 Base64 characters, which is the length
        /// DecryptRSA cuts on.
        /// </summary>
        private const int EncryptLen = 16;
        private const int DecryptLen = 88;

        public static string EncryptRSA(string txt)
        {
            RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
            provider.FromXmlString(c512Key);
            byte[] data, encryptdata;
            string result = "";

            // Example: a 40-character text becomes pieces of 16, 16 and 8 characters. Each piece
            // gives one 88-character block, so the result is 264 characters long.
            foreach (string s in ToStringArray(txt, EncryptLen))
            {
                data = Encoding.Unicode.GetBytes(s);
                encryptdata = provider.Encrypt(data, false);
                result += Convert.ToBase64String(encryptdata);
            }
            return result;
        }

        public static string DecryptRSA(string txt)
        {
            RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
            provider.FromXmlString(c512Key);
            byte[] data, encryptdata;
            string result = "";

            // The input is expected to be whole 88-character blocks as produced by EncryptRSA. A
            // shorter final piece fails in Base64 decoding or in Decrypt.
            foreach (string s in ToStringArray(txt, DecryptLen))
            {
                encryptdata = Convert.FromBase64String(s);
                data = provider.Decrypt(encryptdata, false);
                result += System.Text.Encoding.Unicode.GetString(data);
            }
            return result;
        }

        /// <summary>
        /// Cuts txt into pieces of the given length, with a shorter last piece. The last piece is
        /// found when Substring throws because fewer characters remain. Example: length 40 with
        /// pieces of 16 runs Substring(32, 16), which throws, and the remaining 8 characters become
        /// the last piece. Empty text gives an empty array. Null text throws before the loop,
        /// because Length is read outside the try.
        /// </summary>
        private static string[] ToStringArray(string txt, int lenght)
        {
            List<string> ls = new List<string>();
            int i = 0, j = txt.Length;

            while (i < j)
            {
                try
                {
                    ls.Add(txt.Substring(i, lenght));
                    i += lenght;
                }
                catch (ArgumentOutOfRangeException)
                {
                    ls.Add(txt.Substring(i));
                    i = j;
                }
                catch
                {
                    return null;
                }
            }
            return ls.ToArray();
        }
    }
}
